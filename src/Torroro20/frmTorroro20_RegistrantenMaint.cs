/*
 * Edits one registrant record. The constructor only builds the controls. The Load and Shown
 * handlers act on the key in pubKeyValueInt: Shown styles the fields and loads the record through
 * the shared TorroroRegistranten object, and Load fills the logbook grid. The two debtor buttons
 * open dialogs and copy the chosen debtor back into the form. Bewaar hands saving to the same data
 * layer object.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.TorroroRegistranten;
using ScriptaUtil;

namespace BelvoBex.Torroro20
{
    public partial class frmTorroro20_RegistrantenMaint : FrmBelvoBexBasisMaint
    {
        public frmTorroro20_RegistrantenMaint()
        {
            InitializeComponent();       
        }

        /// <summary>
        /// The one data layer instance both reads the record into the form and saves it back.
        /// </summary>
        TorroroRegistranten TorroroRegistranten = new TorroroRegistranten();

        private void tbRegCode_Leave(object sender, EventArgs e)
        {
            tbRegCode.Text = tbRegCode.Text.ToUpper();
        }

        private async void FrmTorroro20_RegistrantenMaint_Shown(object sender, EventArgs e)
        {
            Formulieren.ScriptaVelden(this, ScriptaUtil.Program.ScriptaColor);

            // A key of 0 still loads the record here, while Load only fills the logbook for keys
            // above 0.
            if (this.pubKeyValueInt > -1)
            {
                await TorroroRegistranten.LaadDataToForm(this, this.pubKeyValueInt);
            }
            
            // Focus lands on the debtor code after any load, so the first Leave uppercases
            // whatever is typed.
            tbRegCode.Select();
        }

        private async void frmTorroro20_RegistrantenMaint_Load(object sender, EventArgs e)
        {
            if (this.pubKeyValueInt > 0)
            {
                await VulDGVRegistrantenLogboek();
            }
        }

        private async Task VulDGVRegistrantenLogboek()
        {
            // The table name is prefixed with the branch string. The sort is on log ID descending,
            // so the newest entries come first.
            string sqlRegistrantenLogboek = "Select * from MA" + Program.VestigingString + "TorroroRegistrantenLogboek where TorroroLogRegistrant = " + this.pubKeyValueInt.ToString() + " order by TorroroLogID DESC";
            var dt = await clMisaData.dtAlgemeenAsync(sqlRegistrantenLogboek,"");
            dgvRegistrantenLogboek.DataSource = dt;
            dgvRegistrantenLogboek.Columns.Clear();
            dgvRegistrantenLogboek.pubSQLDGV = sqlRegistrantenLogboek;

            Formulieren.AddTekstKolom(dgvRegistrantenLogboek, "TorroroLogDatum", "Datum", "TorroroLogDatum", 10, -3, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvRegistrantenLogboek, "TorroroLogEvent", "Event", "TorroroLogEvent", 20, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvRegistrantenLogboek, "TorroroLogGebeurtenis", "Gebeurtenis", "TorroroLogGebeurtenis", 20, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvRegistrantenLogboek, "TorroroLogOrder", "Order", "TorroroLogOrder", 10, 0, "Ordernummer in AccountView (alleen intern gebruik) ", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvRegistrantenLogboek, "TorroroLogFactuur", "Factuur", "TorroroLogFactuur", 10, 0, "Factuurnummer vanuit AccountView", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvRegistrantenLogboek, "TorroroLogAantekening", "Aantekening", "TorroroLogAantekening", 50, 0, "", "L", false, true, false, false, "");
        }

        private async void knWijzigDebiteur_Click(object sender, EventArgs e)
        {            
            frmTorroro20DebiteurMaint frmDebiteurMaint = new frmTorroro20DebiteurMaint();
            
            BelvoBex.DataLayer.TorroroAVDebiteuren.TorroroAVDebiteuren pubDataLayerObject = new DataLayer.TorroroAVDebiteuren.TorroroAVDebiteuren();
            frmDebiteurMaint.pubDataLayerObject = pubDataLayerObject; 

            // Without a debtor code, the registrant row is read by ID and passed to the dialog.
            // Select()[0] needs a row with that ID to exist.
            if (tbRegCode.Text == "")
            {
                DataTable dtRegistrant = await clMisaData.dtAlgemeenAsync("select * from MA" + Program.VestigingString + "TorroroRegistranten where ID = " + tbRegID.Text,"");
                frmDebiteurMaint.drTorroroRegistrant = dtRegistrant.Select()[0];
            }
            else
            {
                frmDebiteurMaint.pubKeyValueIntString = tbRegCode.Text;
            }

            frmDebiteurMaint.ShowDialog();
            
            // The code is copied back however the dialog was closed, so it can overwrite the box
            // with an empty value.
            tbRegCode.Text = frmDebiteurMaint.pubDebiteurCode;

            // This writes to the database at once, apart from Bewaar. Quotes are doubled and a
            // null code is stored as an empty string.
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroRegistranten set DebiteurAV = '" + (frmDebiteurMaint.pubDebiteurCode ?? "").Replace("'", "''") + "', DebiteurStatus = " + frmDebiteurMaint.pubDebiteurStatus + " where ID = " + tbRegID.Text);
        }

        protected async override Task Bewaar()
        {
           // Saving goes to the data layer, which reads the values straight from this form's
           // controls.
           await TorroroRegistranten.SaveDataFromForm(this) ;
        }

        private async void knKiesDebiteur_Click(object sender, EventArgs e)
        {
            var frmKiesDebiteur = new frmTorroro20DebiteurSelect();
            frmKiesDebiteur.ShowDialog();

            // The box changes only when a debtor was chosen. The lookup below still runs, and if
            // nothing was chosen it searches for an empty code.
            if (!string.IsNullOrEmpty(frmKiesDebiteur.pubGekozenDebiteurCode)) { this.tbRegCode.Text = frmKiesDebiteur.pubGekozenDebiteurCode; }

            DataTable dtDebiteur = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroAVDebiteuren where AVDebSUB_Nr = '" + (frmKiesDebiteur.pubGekozenDebiteurCode ?? "").Replace("'", "''") + "'", "");
            if (dtDebiteur.Rows.Count > 0)
            {
                // The debtor's first address line is copied whole into the street box. House
                // number, addition and reference are blanked, and the message asks the user to
                // split them by hand and save again.
                this.tbBedrijfsKenmerk.Text = "";
                this.tbBedrijfsNaam.Text = dtDebiteur.Rows[0]["AVDebACCT_NAME"].ToString();
                string straat = dtDebiteur.Rows[0]["AVDebADDRESS1"].ToString();
                this.tbBedrijfsstraat.Text = straat;
                this.tbBedrijfsHuisnummer.Text = "";
                this.tbBedrijfsToevoeging.Text = "";
                this.tbBedrijfsPostcode.Text = dtDebiteur.Rows[0]["AVDebPOST_CODE"].ToString();
                this.tbBedrijfsplaats.Text = dtDebiteur.Rows[0]["AVDebCity"].ToString();
                this.tbBedrijfsMail.Text = dtDebiteur.Rows[0]["AVDebMAIL_BUS"].ToString();
                ScriptaMessageBoxNew.Show("Splits handmatig het huisnummer van de straatnaam\r\nFactuurkenmerk wordt bij de registrant bewaard, is dus leeggemaakt\r\nControleer de gegevens en bewaar de registrant opnieuw", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
            }
        }

        private void scriptaLabel15_Click(object sender, EventArgs e)
        {

        }

        private void knDatumNotitie_Click(object sender, EventArgs e)
        {
            // The stamp has the form "[date, user]" followed by two spaces and a line break, and
            // it goes on top of the existing note.
            string tekst = "[" + DateTime.Today.ToShortDateString() + ", " + Program.Gebruiker + "]  \r\n";
            tbRegNotitie.Text = tekst + tbRegNotitie.Text;
            tbRegNotitie.Select();
            // Length minus 2 puts the caret before the line break, after the two spaces, so typing
            // continues on the stamp line.
            tbRegNotitie.SelectionStart = tekst.Length - 2;
            tbRegNotitie.SelectionLength = 0;
        }
    }
}
