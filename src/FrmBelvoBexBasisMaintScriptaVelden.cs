/*
 * Fills the audit fields of the base maintenance form just before a save: when keys are not
 * auto-numbered it takes the next key from a named system table value, then stamps date, machine
 * and user, prepends a log line, and finally runs the base save.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;



namespace BelvoBex
{
    public partial class FrmBelvoBexBasisMaintScriptaVelden : FrmBelvoBexBasisMaint
    {
        public FrmBelvoBexBasisMaintScriptaVelden()
        {
            InitializeComponent();
        }

        /// <summary>
        /// de betreffende naam in SysteemTabel om de volgende KeyValue te bepalen (geen autonumber)
        /// </summary>
        public string pubNaamSysteemTabelWaarde = "";

        protected override async Task Bewaar()
        {
            if (pubPrimaryAutoNumber == false)
            {
                // This only shows a message; the save goes on.
                if (pubNaamSysteemTabelWaarde == "")
                    ScriptaMessageBoxNew.Show("Vul de waarde van pubNaamSysteemTabelWaarde nog in, zet de code op pauze", "",
                                             MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

                // A key is fetched only when the box is empty, so re-saving an existing record
                // keeps its key.
                if (tbKeyValue.Text == "")
                    tbKeyValue.Text = (await clMisaUtil.HaalSysteemTabelIntOpNaam(pubNaamSysteemTabelWaarde)).ToString();
            }
            tbScriptaDatum.Text = ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, false);
            tbScriptaComputer.Text = Environment.MachineName;
            tbScriptaGebruiker.Text = Program.Gebruiker;

            // The newest entry goes on top: "date, user, computer", a line break, then the earlier
            // log text.
            tbLogAantekening.Text = tbScriptaDatum.Text + ", " + tbScriptaGebruiker.Text + ", " + tbScriptaComputer.Text + "\r\n" + tbLogAantekening.Text;

            // Runs last, after every field above has been filled.
            await base.Bewaar();
        }

        private void scriptaLabel1_Click(object sender, EventArgs e)
        {
        }
    }
}
