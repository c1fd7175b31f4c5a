/*
 * Saves the text typed into the form as a new row in the branch-specific HighFive table, stamped
 * with today's date, the user and the machine name, and then closes the form.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using MySql.Data.MySqlClient;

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
         
            // Double quotes are turned into single quotes in the text box itself, before the
            // insert reads its text.
            tbHighFive.Text = tbHighFive.Text.Replace("\"", "'");

            await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "HighFive (HighFiveDatum, HighFiveInhoud, HighFiveGebruiker, HighFiveComputer)  values  (@Datum, @Inhoud, @Gebruiker, @Computer)", true,
                new MySqlParameter("@Datum", DateTime.Today), new MySqlParameter("@Inhoud", tbHighFive.Text), new MySqlParameter("@Gebruiker", Program.Gebruiker), new MySqlParameter("@Computer", Environment.MachineName));
            this.Close();

        }
    }
}
