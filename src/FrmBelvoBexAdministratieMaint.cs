/*
 * Edits one administration record against AccountView. When Shown runs with an empty pubAdminCode,
 * it fetches the AccountView administration list and builds a multi-column combo box over the code
 * box. Otherwise it loads the stored record and decodes its two location fields. With
 * pubMaakNieuweAdmin set, it also clears code and name, reloads the list and moves the year-based
 * fields one year forward. Bewaar checks code, year and name, clears the default flag table-wide
 * when this record is marked default, and re-encodes the visible path boxes into their stored
 * hidden boxes before the base save writes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Edneeis.Controls;

namespace BelvoBex
{
    public partial class FrmBelvoBexAdministratieMaint : BelvoBex.FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// Replaced by the control that Formulieren.MaakMcbAsync adds under the name
        /// "mcbAdministraties"; this initial instance is not added to the form.
        /// </summary>
        private MultiColumnComboBox mcbAdministraties = new MultiColumnComboBox();
        /// <summary>
        /// Empty means a new record: Shown then only builds the administration picker and loads
        /// nothing.
        /// </summary>
        public string pubAdminCode = "";
        /// <summary>
        /// Read only when pubAdminCode is set; the loaded record then serves as a template for the
        /// next year.
        /// </summary>
        public bool pubMaakNieuweAdmin;

        public FrmBelvoBexAdministratieMaint()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexAdministratieMaint_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (pubAdminCode == "")
            {
                if (!await LijstAdministratiesAV())
                {
                    knScriptaBewaar.Enabled = false;
                    ScriptaMessageBoxNew.Show("Geen lijst met administraties uit AccountView op kunnen halen, corrigeer dit en open dit formulier daarna opnieuw", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    return;
                }
            }
            else
            {
                // Fills the form's fields from the stored record, so the hidden location boxes
                // must be loaded before they are decoded below.
                await Formulieren.LaadStamgegevensAsync(this, -1, pubAdminCode, Program.Vestiging, "MA", 2, Program.ConnectStringMySQL, Name);
                if (tbLocatieKopieDocumenten.Text != "")
                {
                    // The stored copy-document location is encrypted; the visible Plain box holds
                    // the readable path, and Bewaar encrypts it back.
                    tbLocatieKopieDocumentenPlain.Text = Encryptie.Decrypt(tbLocatieKopieDocumenten.Text, true, Program.EncryptionString);
                }
                if (tbLocatieInkoopFacturen.Text != "")
                {
                    // Stored with forward slashes and shown with backslashes; Bewaar reverses
                    // this.
                    tbLocatieInkoopFacturenPlain.Text = tbLocatieInkoopFacturen.Text.Replace("/", "\\");
                }
                if (pubMaakNieuweAdmin)
                {
                    tbAdminCode.Text = "";
                    tbAdministratieNaam.Text = "";
                    Cursor = Cursors.WaitCursor;
                    if (!await LijstAdministratiesAV())
                    {
                        knScriptaBewaar.Enabled = false;
                        ScriptaMessageBoxNew.Show("Geen lijst met administraties uit AccountView op kunnen halen, corrigeer dit en open dit formulier daarna opnieuw", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "","n/a");
                        Cursor = Cursors.Default;
                        return;
                    }
                    Cursor = Cursors.Default;
                    // Despite its name, iOld is the next year. For example, with Jaar "2023", iOld
                    // is 2024, and every "2023" in the copy-document path becomes "2024".
                    int iOld = Convert.ToInt32(tbJaar.Text) + 1;
                    tbLocatieKopieDocumentenPlain.Text = tbLocatieKopieDocumentenPlain.Text.Replace(tbJaar.Text, iOld.ToString());
                    tbJaar.Text = iOld.ToString();
                    // Substring(3) keeps only the last digit of a four-digit year, so "2024" gives
                    // the filter "4".
                    tbProjectFilter.Text = iOld.ToString().Substring(3);
                    tbAdminCode.Enabled = true;
                }
                else
                {
                    // An existing record keeps its code fixed; only a new administration may pick
                    // one.
                    tbAdminCode.Enabled = false;
                }
            }
            Cursor = Cursors.Default;
        }

        private async Task<bool> LijstAdministratiesAV()
        {
            // If AccountView can't be instantiated, the form is closed and false is returned.
            if (!clBelvoBexUtil.AVInstantieer())
            {
                ScriptaMessageBoxNew.Show("Er had een lijst met administraties uit AccountView opgehaald moeten worden, dat is niet gelukt. Sluit dit formulier en probeer het opnieuw", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                Cursor = Cursors.Default;
                Close();
                return false;
            }
            DataTable dtAdministraties = new DataTable();
            try
            {
                 // Any exception, or a table without columns, counts as failure, and the caller
                 // disables saving.
                 dtAdministraties = Program.oAV.AdministratieLijst(Program.AV);
            }
            catch
            {
                return false;
            }
            if (dtAdministraties.Columns.Count == 0)
            {
                return false;
            }
            // Each row is field name, column header and column width.
            string[,] arAdmin = {
                                    { "ADM_CODE", "Code", "100" },
                                    { "ADM_DESC", "Naam", "400" }
                                };
            await Formulieren.MaakMcbAsync(this, tbAdminCode, dtAdministraties, "mcbAdministraties", arAdmin, "ADM_CODE", "ADM_CODE", ttScripta);
            mcbAdministraties = (MultiColumnComboBox)Controls["mcbAdministraties"];
            // Picking a row copies its code and description into the text boxes that Bewaar
            // checks.
            mcbAdministraties.SelectedIndexChanged += mcbAdministraties_SelectedIndexChanged;
            return true;
        }

        private void mcbAdministraties_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbAdminCode.Text = mcbAdministraties.SelectedValue.ToString();
            tbAdministratieNaam.Text = mcbAdministraties.GetSelectedColumn("ADM_DESC").ToString();
        }

        protected override async Task Bewaar()
        {
            //Logische velden controleren
            if (tbAdminCode.Text == "")
            {
                // Empty code, year or name aborts the save silently, with no message.
                return;
            }
            if (tbJaar.Text == "")
            {
                return;
            }
            if (tbAdministratieNaam.Text == "")
            {
                return;
            }

            try
            {
                int iTest = Convert.ToInt32(tbJaar.Text);
                // Accepts 2015 through 2100 inclusive, so a two-digit entry such as "24" is
                // rejected; a non-numeric entry makes the conversion throw and lands in the catch.
                if (iTest < 2015 || iTest > 2100)
                {
                    ScriptaMessageBoxNew.Show("Dit jaar valt buiten het bereik, vul het jaar in 4 cijfers in, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true,"","n/a");
                    tbJaar.Select();
                    return;
                }
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Vul het jaar in 4 cijfers in, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                tbJaar.Select();
                return;
            }

            knScriptaSluit.Select();
            // Saving stays disabled from here, so a second click can't start another save while
            // this one awaits.
            knScriptaBewaar.Enabled = false;

            //Eventueel standaardvlag reseten
            if (cbDefaultAdministratie.Checked)
            {
                // Clears the default flag on every row of this branch's table before the base save
                // writes this record, so only the record being saved can end up marked as default.
                string strSql = "Update MA" + Program.VestigingString + "Administraties set DefaultAdministratie = false;";
                await clMisaData.RunSQL(strSql);
            }
            //MCB administraties opnieuw opbouwen
            clMisaMCB.pubDtAdministraties = new DataTable();

            //37082 Kopielocaties encrypten
            if (tbLocatieKopieDocumentenPlain.Text != "")
            {
                // Only the encrypted form is written by the base save; an empty Plain box stores
                // an empty location.
                tbLocatieKopieDocumenten.Text = Encryptie.Encrypt(tbLocatieKopieDocumentenPlain.Text, true, Program.EncryptionString);
            }
            else
            {
                tbLocatieKopieDocumenten.Text = "";
            }

            if (tbLocatieInkoopFacturenPlain.Text != "")
            {
                tbLocatieInkoopFacturen.Text = tbLocatieInkoopFacturenPlain.Text.Replace("\\", "/");
            }
            else
            {
                tbLocatieInkoopFacturen.Text = "";
            }

            // Runs last, after the hidden boxes hold their stored forms.
            await base.Bewaar();
        }

        private void FrmBelvoBexAdministratieMaint_Load(object sender, EventArgs e)
        {

        }

        private void knZoekLocatieKopieDocumenten_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.ShowDialog();
            // A cancelled dialog leaves SelectedPath empty, so the current path is kept.
            if (browser.SelectedPath != "")
            {
                tbLocatieKopieDocumentenPlain.Text = browser.SelectedPath.ToString();
            }
        }

        private void knZoekDirectoryInkoopFacturen_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.ShowDialog();
            // Fills only the visible path box; Bewaar converts it into the stored slash form.
            if (browser.SelectedPath != "")
            {
                tbLocatieInkoopFacturenPlain.Text = browser.SelectedPath.ToString();
            }
        }
    }
}
