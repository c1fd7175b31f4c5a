/*
 * Lists the purchase transactions of one administration in the inherited grid and lets the user
 * act on a single row. Loading the form creates the administration combo box, and each change of
 * its selection rebuilds the grid through VulDGVAsync. VulDGVAsync reads the combo box's value and
 * the rbActief radio button, queries the transaction and project tables, and adds the columns.
 * Clicking a button cell marks the invoice as passed on, opens the scanned invoice, or opens the
 * project details. CellClick and VulDGVAsync share the inherited scroll position and highlighted
 * row, so a refill keeps the view where the user was.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexInkoopFacturen : BelvoBex.FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Placeholder only; the load handler replaces it with the combo box that
        /// clDrameviaMCB.mcbAdministratiesCreate adds to Controls under the name "mcbAdministraties".
        /// </summary>
        Edneeis.Controls.MultiColumnComboBox mcbAdministraties = new Edneeis.Controls.MultiColumnComboBox();

        public FrmBelvoBexInkoopFacturen()
        {
            InitializeComponent();
            // These tooltips match the captions set on load: rbActief shows every row and rbAlles
            // shows only rows not yet passed on.
            ttScripta.SetToolTip(this.rbActief, "Doorbelast en niet doorbelast");
            ttScripta.SetToolTip(this.rbAlles, "Nog door te belasten");
        }

        private async void FrmBelvoBexInkoopFacturen_Load(object sender, EventArgs e)
        {
            string Administratie = await clMisaMCB.mcbAdministratiesCreate(this, tbFormulierNaam, ttScripta, "mcbAdministraties", false, -1);
            mcbAdministraties = (Edneeis.Controls.MultiColumnComboBox)Controls["mcbAdministraties"];
            // The handler is attached only after this reset, so the reset does not start a query
            // without a selection. The SelectedValue assignment below can reach the handler and
            // fill the grid.
            mcbAdministraties.SelectedIndex = -1;
            mcbAdministraties.SelectedIndexChanged += new System.EventHandler(this.McbAdministraties_SelectedIndexChanged);
            // An empty result leaves the grid empty until the user picks an administration.
            if (Administratie != "")
            {
                mcbAdministraties.SelectedValue = Administratie;
            }
            rbActief.Text = "Alles";
            rbAlles.Text = "Nog doorbelasten";
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling backslashes and quotes, so
        /// O'Neil\b becomes O''Neil\\b. Backslashes are replaced first so the quote escaping is not
        /// doubled again.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return waarde.Replace("\\", "\\\\").Replace("'", "''");
        }

        protected override async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();
            // The derived table keeps only the selected administration's transactions. The table
            // names include Program.VestigingString, so each branch reads its own tables.
            string sqlTabel = "Select * from ( Select * from MA" + Program.VestigingString + "Transact  where Adm_Code = '" + SqlTekst(mcbAdministraties.SelectedValue.ToString().Trim()) + "'  ";
            // When rbActief is not checked (the "Nog doorbelasten" filter), only rows with
            // Doorbelast false are kept.
            if (rbActief.Checked != true)
            {
                sqlTabel += " and Doorbelast = false ";
            }
            // The inner join adds Proj_Nummer by matching project codes within the same
            // administration. Transactions without a matching project are left out.
            sqlTabel += ") as Transact Inner join ( Select Proj_Nummer, Proj_Code as ProjCode from MA" + Program.VestigingString + "Projects where Adm_Code = '" + SqlTekst(mcbAdministraties.SelectedValue.ToString().Trim()) + "') as Projects "
                    + " on Transact.Proj_Code = Projects.ProjCode ";
            sqlTabel += " order by Trn_Date DESC ";
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, "", "Terug");
            // The columns are cleared again after the await so a refill that finishes in the
            // meantime cannot leave extra columns.
            dgvSelect.pubSQLDGV = sqlTabel;
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "Acct_Nr", "Grootboek", "Acct_Nr", 10, 0);
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Code", "Project", "Proj_Code", 10, 0);
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Nummer", "Project", "Proj_Nummer", Program.ScriptaBreedte, 0);
            Formulieren.AddTekstKolom(dgvSelect, "Sub_Nr", "Crediteur", "Sub_Nr", 10, 0);
            Formulieren.AddTekstKolom(dgvSelect, "Amount", "Bedrag", "Amount", 10, 2, "", "R");
            // The Doorbelast checkbox and remark are shown only in the "Alles" view, because the
            // other view contains only rows still false.
            if (rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "Doorbelast", "Doorbelast", "Doorbelast", 5, "Doorbelast");
                Formulieren.AddTekstKolom(dgvSelect, "DoorbelastOpmerking", "Opmerking", "DoorbelastOpmerking", 20, 0, "Opmerking bij (niet) doorbelasten");
            }
            Formulieren.AddTekstKolom(dgvSelect, "Inv_Nr", "Factuur", "Inv_Nr", 10, 0, "", "R");
            Formulieren.AddTekstKolom(dgvSelect, "Trn_Date", "Datum", "Trn_Date", 10, -1, "", "R");
            Formulieren.AddTekstKolom(dgvSelect, "Trn_Desc", "Omschrijving", "Trn_Desc", 30, 0);
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            Formulieren.AddButtonKolom(dgvSelect, "knDetails", "Details", 5, "Bekijk de projectdetails");
            Formulieren.AddButtonKolom(dgvSelect, "knDoorbelast", "Doorbelast", 5, "Markeer deze factuur als doorbelast");
            Formulieren.AddButtonKolom(dgvSelect, "knToon", "Toon", 5, "Toon deze factuur");

            Formulieren.AddTekstKolom(dgvSelect, "TransactNummer", "TransactNummer", "TransactNummer", Program.ScriptaBreedte, 0);
            Formulieren.AddTekstKolom(dgvSelect, "DJ_CODE", "Dag", "DJ_CODE", Program.ScriptaBreedte, 0, "Dagboek");
            Formulieren.AddTekstKolom(dgvSelect, "PAGE_NR", "Blz", "PAGE_NR", Program.ScriptaBreedte, 0, "Dagboekbladzijde");
            // Restores the scroll position saved by the last cell click. The bounds check covers a
            // refill that returned fewer rows, such as after marking a row in the filtered view.
            if (pubFirstDisplayScrollingRowIndex > -1 &&
                pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }
            await base.VulDGVAsync();
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // A value of -1 means a header was clicked, which has no row to act on.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string KolomNaam = dgvSelect.Columns[e.ColumnIndex].Name;
            int i = -1;
            i = e.RowIndex;


            // Saved before any refill so VulDGVAsync can scroll back to the same place.
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = i;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);

            if (KolomNaam == "knDoorbelast")
            {
                // The row is identified by TransactNummer and marked with an empty remark. The
                // refill then drops it from the filtered view or shows it as checked in the
                // "Alles" view.
                await BelvoBex.Factureren.clFactuurUtil.MarkeerInkoopFactuurAlsDoorbelast(dgvSelect.Rows[i].Cells["TransactNummer"].Value.ToString(), "");
                await VulDGVAsync();
            }
            if (KolomNaam == "knToon")
            {
                // PAGE_NR is parsed as an invariant integer so it can be placed in the query
                // unquoted. Text that does not parse is reported as not found.
                if (!long.TryParse(dgvSelect.Rows[e.RowIndex].Cells["PAGE_NR"].Value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long dagboekBladzijde))
                {
                    ScriptaMessageBoxNew.Show("Inkoopfactuur niet gevonden, kan niet getoond worden");
                    return;
                }
                // The invoice is looked up by administration, journal code and journal page. Only
                // the first match is used.
                DataTable dt = await clMisaData.dtAlgemeenAsync("Select BIFFactuurNummmer from MA" + Program.VestigingString + "BIFFacturen" +
                    " where BIFAdministratie = '" + SqlTekst(mcbAdministraties.SelectedValue.ToString()) + "'" +
                    " and BIFDagboekBladzijde = " + dagboekBladzijde.ToString(CultureInfo.InvariantCulture) +
                    " and BIFDagboek = '" + SqlTekst(dgvSelect.Rows[e.RowIndex].Cells["DJ_CODE"].Value.ToString().Trim()) + "'"
                    );
                if (dt.Rows.Count == 0)
                {
                    ScriptaMessageBoxNew.Show("Inkoopfactuur niet gevonden, kan niet getoond worden");
                    return;
                }


                BIFFacturen.FrmBIFFacturen frmBIFFacturen = new BIFFacturen.FrmBIFFacturen
                {
                    pubFactuurNummer = Convert.ToInt32(dt.Rows[0]["BIFFactuurNummmer"])
                };
                // Opened modally, so the list waits until the invoice form is closed.
                frmBIFFacturen.ShowDialog();
            }
            if (KolomNaam == "knDetails")
            {
                // Unlike the invoice view, the project details form is opened modelessly and works
                // beside the list.
                Factureren.FrmBelvoBexConceptFacturenMaint frmBelvoBexConceptFacturenMaint = new Factureren.FrmBelvoBexConceptFacturenMaint()
                {
                    pubProjectCode = dgvSelect.Rows[e.RowIndex].Cells["Proj_Code"].Value.ToString(),
                    pubProjectNummer = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["Proj_Nummer"].Value)
                };
                frmBelvoBexConceptFacturenMaint.Show();
            }
        }

        private async void McbAdministraties_SelectedIndexChanged(object sender, EventArgs e)
        {
            await VulDGVAsync();
        }
    }
}
