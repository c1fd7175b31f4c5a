/*
 * Shows the debtor list in a grid and works in one of two modes set by pubKiesDebiteur. In choose
 * mode each row gets a Kies button that stores the debtor code and status in public fields and
 * closes the form, so the caller reads them afterwards. In edit mode the rows get Opties and
 * Bewerk buttons, and Bewerk opens a maintenance form on a tab. VulDGVAsync builds the rows and
 * columns. Both click handlers share the highlighted row and the scroll position with the base
 * form. Typing in tbFormulierNaam jumps to the first debtor code that matches.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.TorroroAVDebiteuren;
using ScriptaUtil;

namespace BelvoBex.Torroro20
{
    public partial class frmTorroro20DebiteurSelect : FrmTorroroBasisSelect
    {

        /// <summary>
        /// Choose mode when true: it adds the Kies column, while false adds the Opties and Bewerk
        /// columns. Set it before the grid is filled, because the column layout is built only in
        /// VulDGVAsync.
        /// </summary>
        public bool pubKiesDebiteur = true;
        /// <summary>
        /// Filled by a Kies click just before the form closes; it stays empty if the user closes
        /// the form without choosing.
        /// </summary>
        public string pubGekozenDebiteurCode = "";
        /// <summary>
        /// Left at 1 unless the chosen row has AVDebVerzamel checked, which sets it to 3.
        /// </summary>
        public int pubGekozenDebiteurStatus = 1;

        public frmTorroro20DebiteurSelect()
        {
            InitializeComponent();
            Name = "frmTorroro20DebiteurSelect";
        }


        /// <summary>
        /// Opens an empty maintenance form for a new debtor on the Debiteuren tab. It gets a fresh
        /// data layer object that is not loaded, unlike the Bewerk path.
        /// </summary>
        protected override void Nieuw()
        {
            frmTorroro20DebiteurMaint f = new frmTorroro20DebiteurMaint();
            TorroroAVDebiteuren dl = new TorroroAVDebiteuren();

            f.pubDataLayerObject = dl;
            clMisaUtil.FormulierOpTabblad(f, "Debiteuren");
        }

        protected async override Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();
            DataTable dt = await TorroroAVDebiteuren.pubdtTorroroAVDebiteuren(true);

            // The filter runs only when rbActief is checked. CopyToDataTable throws when
            // Select finds no rows, and the catch then keeps the unfiltered table.
            if (rbActief.Checked)
            {
                try
                {
                    dt = dt.Select(" AVDebActief  = true").CopyToDataTable();
                }
                catch
                {
                    //geen resultaat==nog geen resultaat
                }
            }
            dgvSelect.pubSQLDGV = "DataLayer";
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            tbScriptaAantal.Text = dt.Rows.Count.ToString();
            tbScriptaAantal.Visible = true;
            lblScriptaAantal.Visible = true;

            // Columns are added in display order, so the Kies button sits right after the code
            // column when it exists.
            Formulieren.AddTekstKolom(dgvSelect, "AVDebSUB_NR", "CODE", "AVDebSUB_NR", 15, 0, "", "L", false, true, false, false);

            if (pubKiesDebiteur)
            {
                Formulieren.AddButtonKolom(dgvSelect, "knKies", "Kies", 10, "Kies deze debiteur");
            }
            Formulieren.AddTekstKolom(dgvSelect, "AVDebACCT_NAME", "Naam", "AVDebACCT_NAME", 40, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "AVDebST_STREET", "Adres", "AVDebST_STREET", 30, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "AVDebPOST_CODE", "Postcode", "AVDebPOST_CODE", 15, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "AVDebCITY", "Plaats", "AVDebCITY", 30, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "AVDebMAIL_BUS", "Email", "AVDebMAIL_BUS", 40, 0, "", "L", false, true, false, false);
            Formulieren.AddCheckBoxKolom(dgvSelect, "AVDebBLK_SP", "BLK", "AVDebBLK_SP", 5, "Geblokkeerd voor orders");
            Formulieren.AddTekstKolom(dgvSelect, "AVDebStatus", "Status", "AVDebStatus", Program.ScriptaBreedte, 0, "", "L", false, true, false, false);
            Formulieren.AddCheckBoxKolom(dgvSelect, "AVDebVerzamel", "Verzamel", "AVDebVerzamel", 5, "AVDebVerzamel");
            if (!rbActief.Checked)
            {
                // The Actief column is shown only when the row filter above does not run.
                Formulieren.AddCheckBoxKolom(dgvSelect, "AVDebActief", "Actief", "AVDebActief", 5, "AVDebActief");
            }


            if (!pubKiesDebiteur)
            {
                Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", ScriptaUtil.Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd"); 
                Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze debiteur"); 
            }
            Formulieren.AddTekstKolom(dgvSelect, "AVDebLastChangeDate", "LastChangeDate", "AVDebLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true, false, false);



            // Restores the scroll position saved by the click handlers, but only if that row still
            // exists. A reload can return fewer rows, for example after switching to active
            // debtors only.
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }




            await base.VulDGVAsync();
            // Clearing these flags after the load keeps a reload from being asked for again; the
            // Bewerk click sets pubVerversDGVonActivated to true.
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;
        }


        protected async override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a column or row header give index -1 and must not reach the row lookups
            // below.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string Field = dgvSelect.Columns[e.ColumnIndex].Name;
            int RegelNummer = -1;
            RegelNummer = e.RowIndex;


            // Saves the scroll position and moves the highlight from the previously marked row to
            // this one, so a later VulDGVAsync can scroll back to the same place.
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            if (RegelNummerGemarkeerd > -1)
            {
                dgvSelect.DGVMarkeerRegel(RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            dgvSelect.DGVMarkeerRegel(RegelNummerGemarkeerd, true);


            if (Field == "knKies")
            {
                // The code cell is read before Close, because the caller uses these fields once
                // the form is gone.
                pubGekozenDebiteurCode = dgvSelect.Rows[RegelNummer].Cells["AVDebSUB_NR"].Value.ToString();
                //20210914: nieuwe debiteur status
                if (Convert.ToBoolean(dgvSelect.Rows[RegelNummer].Cells["AVDebVerzamel"].Value) == true)
                {
                    pubGekozenDebiteurStatus = 3;
                }
                this.Close();
                return;
            }


            if (Field == "knBewerk")
            {
                // A modally opened selector refuses editing, because the maintenance form would
                // open on a tab behind the modal dialog.
                if (this.Modal)
                {
                    ScriptaMessageBoxNew.Show("Bewerken is via deze route niet mogelijk, kies Torroro-->Stam-->Debiteuren om te bewerken");
                    return;
                }
                frmTorroro20DebiteurMaint FrmDebiteurMaint = new frmTorroro20DebiteurMaint();
                FrmDebiteurMaint.pubKeyValueIntString = dgvSelect.Rows[e.RowIndex].Cells["AVDebSUB_NR"].Value.ToString();
                TorroroAVDebiteuren dlDebiteuren = new TorroroAVDebiteuren();
                // The data layer is loaded by the debtor code before it is handed to the form, so
                // the form opens with this debtor's record filled in.
                dlDebiteuren.pubAVDebSUB_NR = FrmDebiteurMaint.pubKeyValueIntString;
                await dlDebiteuren.LaadData();
                FrmDebiteurMaint.pubDataLayerObject = dlDebiteuren;
                clMisaUtil.FormulierOpTabblad(FrmDebiteurMaint, "Debiteuren");
                pubVerversDGVonActivated = true;
            }


        }


        /// <summary>
        /// Only updates the scroll position and the row highlight, in the same way as
        /// dgvSelect_CellClick; button actions are handled only there.
        /// </summary>
        protected override void DgvSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string Field = dgvSelect.Columns[e.ColumnIndex].Name;
            int RegelNummer = -1;
            RegelNummer = e.RowIndex;
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            if (RegelNummerGemarkeerd > -1)
            {
                dgvSelect.DGVMarkeerRegel(RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            dgvSelect.DGVMarkeerRegel(RegelNummerGemarkeerd, true);
        }




        //20200326 Selectcode in veld tekstbox tbFormulierNaam
        private void frmTorroro20DebiteurSelect_Load(object sender, EventArgs e)
        {
            tbFormulierNaam.Text = "";
            // The handler is attached after the text is cleared, so clearing it does not start a
            // search.
            tbFormulierNaam.TextChanged += TbFormulierNaam_TextChanged;
            tbFormulierNaam.Select();
            ttScripta.SetToolTip(tbFormulierNaam, "Type hier letters of cijfers om een debiteur te zoeken");
        }

        private void TbFormulierNaam_TextChanged(object sender, EventArgs e)
        {
            if (tbFormulierNaam.Text != "" && dgvSelect.Rows.Count > 0)
            {
                // The typed text is used as a regular expression pattern; an incomplete pattern
                // waits for more input.
                Regex re;
                // Both the pattern and the cell values are trimmed and lower-cased, so the match
                // ignores case. It matches anywhere in the code: with codes "3012" and then
                // "1200", typing "12" picks the first row.
                try { re = new Regex(tbFormulierNaam.Text.Trim().ToLower()); }
                catch (ArgumentException) { return; }
                for (int i = 0; i < dgvSelect.Rows.Count; i++)
                {
                    if (re.IsMatch(dgvSelect.Rows[i].Cells["AVDebSUB_NR"].Value.ToString().ToLower()))
                    {
                        dgvSelect.FirstDisplayedScrollingRowIndex = i;
                        // The grid gets focus while its current cell is set. Then focus and the
                        // caret return to the end of the search box, so the user can keep typing
                        // without clicking back.
                        dgvSelect.Select();
                        dgvSelect.CurrentCell = dgvSelect["AVDebSUB_NR", i];

                        tbFormulierNaam.Select();
                        tbFormulierNaam.SelectionStart = tbFormulierNaam.Text.Length;
                        return;
                    }
                }
            }

        }


    }
}
