/*
 * Lists SharePoint tenant records in the shared select grid and opens the maintenance form for
 * editing or creating one. VulDGVAsync reloads the table on each call, optionally keeps only
 * active tenants and rebinds the grid. It then adds the columns, restores the saved scroll
 * position and hands over to the base class. dgvSelect_CellClick keeps exactly one row marked and
 * records the scroll position that the next reload uses. The knBewerk button and Nieuw both open
 * FrmTennantMaint on a tab; editing passes the row's TennantID as the key.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.SharePoint
{
    public partial class FrmTennantSelect : FrmBelvoBexBasisSelect
    {
        public FrmTennantSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is rebuilt from scratch on each call: load, filter, bind, add columns, restore
        /// scroll, run the base class, then clear the refresh flags.
        /// </summary>
        protected override async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();

            // The table name depends on the branch; for example, a VestigingString of "01" reads
            // from MA01SPTennants.
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "SPTennants");
            // When rbActief is checked, rows are filtered to TennantActief = true; otherwise all
            // rows are listed and the Actief checkbox column is added below, as on the other
            // select forms.
            if (rbActief.Checked)
            {
                try
                {
                    // An empty table is left as loaded. If the filter throws, the empty catch also
                    // keeps the full table, so the grid then lists every row.
                    if (dt.Rows.Count > 0)
                    {
                        dt = dt.Select(" TennantActief  = true").CopyToDataTable();
                    }
                }
                catch { }
            }
            dgvSelect.pubSQLDGV = "DataLayer";

            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            // The count shown is taken after filtering, so it matches the rows in the grid.
            tbScriptaAantal.Text = dt.Rows.Count.ToString();
            tbScriptaAantal.Visible = true;
            lblScriptaAantal.Visible = true;

            // The numbers are column widths. Audit columns use ScriptaUtil.Program.ScriptaBreedte
            // instead of a fixed width.
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantCode", "Code", "TennantCode", 10);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantNaam", "Naam", "TennantNaam", 30);
            if (!rbActief.Checked)
            {
                ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvSelect, "TennantActief", "Actief", "TennantActief", 5, "TennantActief");
            }

            // Columns given ZendatixUtil.Program.ZendatixBreedte as width are sized by that shared
            // value rather than a fixed number.
            ScriptaUtil.Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", ScriptaUtil.Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            ScriptaUtil.Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze Tennant");

            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantID", "ID", "TennantID", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantLogDatum", "LogDatum", "TennantLogDatum", ScriptaUtil.Program.ScriptaBreedte, -1);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantLogComputer", "LogComputer", "TennantLogComputer", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantLogGebruiker", "LogGebruiker", "TennantLogGebruiker", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantLogAantekening", "LogAantekening", "TennantLogAantekening", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantLogProgramVersion", "LogProgramVersion", "TennantLogProgramVersion", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TennantLastChangeDate", "LastChangeDate", "TennantLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1);

            // The index saved by the last cell click is restored only while it still falls inside
            // the reloaded row count, because the reload may return fewer rows.
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }
            await base.VulDGVAsync();
            // These flags are cleared only after the base call has finished, so the next
            // activation does not reload the grid unless something sets them again.
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header (row -1) or the row header (column -1) neither mark a
            // row nor open a form.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string naamKolom = dgvSelect.Columns[e.ColumnIndex].Name;
            int teMarkerenRegel = -1;
            teMarkerenRegel = e.RowIndex;
            // Saved so that the next VulDGVAsync can scroll back to the same place after
            // reloading.
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            // The earlier marking is removed first, so only the clicked row stays marked.
            if (RegelNummerGemarkeerd > -1)
            {
                ScriptaUtil.Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = teMarkerenRegel;
            ScriptaUtil.Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);
            switch (naamKolom)
            {
                case "knBewerk":
                    // The clicked row's TennantID becomes the key of the maintenance form, which
                    // opens on a tab titled "SP Tennant".
                    clMisaUtil.FormulierOpTabblad(new FrmTennantMaint{ pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[teMarkerenRegel].Cells["TennantID"].Value) }, "SP Tennant");
                    break;
            }
        }

        protected override void Nieuw()
        {
            // No key is set here, unlike the knBewerk path, so the maintenance form opens without
            // an existing tenant.
            clMisaUtil.FormulierOpTabblad(new FrmTennantMaint(), "SP Tennant");
        }
    }
}
