/*
 * Edits one advice-type record. When pubAdviesSoortNummer holds a number, the record is loaded
 * once the form is shown; otherwise the form starts empty. Bewaar checks the required fields,
 * assigns a number to a new record, stamps the user, machine and date, saves through
 * clBelvoBexUtil, sets pubVervers on the select form and closes.
 */
using MisaRelatieBeheer;
using ScriptaUtil;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexAdviesSoortenMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// -1 stands for a new record; any higher value is loaded on Shown.
        /// </summary>
        public int pubAdviesSoortNummer = -1;

        public FrmBelvoBexAdviesSoortenMaint()
        {
            InitializeComponent();
        }

        protected override async Task Bewaar()
        {
            if (tbAdviesSoortCode.Text == "")
            {
                ScriptaMessageBoxNew.Show("Vul een code voor de adviessoort in, bewaren afgebroken"); 
                return;
            }

            if (tbAdviesSoortOmschrijving.Text == "")
            {
                ScriptaMessageBoxNew.Show("Vul een omschrijving voor de adviessoort in, bewaren afgebroken"); 
                return;
            }

            // An empty number marks a new record, and the next number is fetched from the
            // system-table entry AdviesSoortNummer.
            if (tbAdviesSoortNummer.Text == "")
            {
                int AdviesSoortNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("AdviesSoortNummer");
                tbAdviesSoortNummer.Text = AdviesSoortNummer.ToString();
            }

            tbAdviesSoortGebruiker.Text = Program.Gebruiker;
            tbAdviesSoortComputer.Text = System.Environment.MachineName;
            tbAdviesSoortDatum.Text = DateTime.Today.ToShortDateString();

            // pubFrmAdviesSoortenSelect must be set to a FrmBelvoBexAdviesSoortenSelect before
            // saving, because the cast after the save relies on it.
            await clBelvoBexUtil.SaveStamgegevens(this);

            ((FrmBelvoBexAdviesSoortenSelect)pubFrmAdviesSoortenSelect).pubVervers = true;


            this.Close();
        }

        private async void FrmBelvoBexAdviesSoortenMaint_Shown(object sender, EventArgs e)
        {
            if (pubAdviesSoortNummer > -1)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubAdviesSoortNummer);
            }
        }
    }
}
