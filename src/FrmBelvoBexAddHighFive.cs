using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    public partial class FrmBelvoBexAddHighFive : FrmBelvoBexBasisMaint
    {
        public FrmBelvoBexAddHighFive()
        {
            InitializeComponent();
        }

        ScriptaTextBox tbHighFive;
        protected override async Task Bewaar()
        {
         
            // The text is placed inside a double-quoted SQL literal below, so double quotes become
            // single quotes; the text box also shows this change.
            tbHighFive.Text = tbHighFive.Text.Replace("\"", "'");

            // Backslashes are doubled so that MySQL stores them as they were typed.
            await ScriptaMySql.RunSQLAutonummer("Insert into MA" + Program.VestigingString + "HighFive (HighFiveDatum, HighFiveInhoud, HighFiveGebruiker, HighFiveComputer)  values  ("
                + ScriptaMySql.MaakMySqlDatum(DateTime.Today) + ", \"" + tbHighFive.Text.Replace("\\", "\\\\") + "\",'" + Program.Gebruiker + "', '" + Environment.MachineName + "')");
            this.Close();

        }
    }
}
