/*
 * Loads the Uursoorten table joined to ProductGroep and to the UursoortTarieven row valid on a
 * reference date into dgvSelect, then rebuilds the grid columns on every load. Load sets the date
 * box to today, creates the product-group combo box and hooks the combo and rbActief events. After
 * that, VulDGVAsync reruns when the combo selection changes, rbActief changes, the calendar
 * closes, or the form is activated while pubVervers is set. Clicking a knBewerk cell or the new
 * button opens the maintenance form with this form as pubSelectForm. The O button shows a one-item
 * menu that opens a tariff form for the selected product group.
 */
using Edneeis.Controls;
using ScriptaUtil;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexUursoortenSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// When true, the next Activated event reloads the grid and then sets the flag back to
        /// false, so each set causes one reload.
        /// </summary>
        public bool pubVervers;
        /// <summary>
        /// When false, Load hides the new button and VulDGVAsync leaves out the knBewerk column, so
        /// no row can be opened for editing from this form.
        /// </summary>
        public bool pubBewerk = true;

        /// <summary>
        /// This instance is replaced in Load by the control found under the name "mcbProductGroep",
        /// so handlers and the SQL filter use that control.
        /// </summary>
        private MultiColumnComboBox mcbProductGroep = new MultiColumnComboBox();

        public FrmBelvoBexUursoortenSelect()
        {
            InitializeComponent();
            tbFormulierNaam.Text = "Uursoorten";
        }
        protected override void Nieuw()
        {
            // Opens the maintenance form without a uursoort number, which is the path for entering
            // a new item.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexUursoortenMaint() { pubSelectForm = this }, "Uursoort");
        }
        protected async override Task VulDGVAsync()
        {
            // Today's date is the fallback: if tbPeildatum fails TestDatum, the query quietly uses
            // today instead of the typed text.
            string strSQLPeildatum = ScriptaMySql.MaakMySqlDatum(DateTime.Today);
            if (Formulieren.TestDatum(tbPeildatum, false))
            {
                strSQLPeildatum = ScriptaMySql.MaakMySqlDatum(tbPeildatum.Text);
            }

            //=========================== REMARKS ====================================================
            // SELECT "Uursoorten.*" betekent: selecteer alle velden uit de tabel Uursoorten
            //=========================== REMARKS ====================================================

            string strSQLUursoorten =
                "Select Uursoorten.*, ProductGroepCode, ProductGroepOmschrijving, UursoortTarief " +
                " from MA" + Program.VestigingString + "Uursoorten " +
                " as Uursoorten inner join " +
                " MA" + Program.VestigingString + "ProductGroep as ProductGroep " +
                " on Uursoorten.UursoortProductGroepNummer = ProductGroep.ProductGroepNummer " +
                " left outer join (" +
                "Select * from " +
                " MA" + Program.VestigingString + "UursoortTarieven where " +
                " (isnull(UursoortTariefEmployee) or UursoortTariefEmployee = '') and " +
                " if (isnull(UursoortTariefEindDatum), '" + "2099-12-31" + "', UursoortTariefEindDatum) >= " + strSQLPeildatum +
                " and UursoortTariefStartDatum <= " + strSQLPeildatum + ") as Tarieven " +
                " on Uursoorten.UursoortNummer = Tarieven.UursoortNummer ";

            // The left outer join keeps uursoorten that have no matching tariff, with
            // UursoortTarief as null. The subquery keeps only tariffs without an employee whose
            // start date is on or before the reference date and whose end date is on or after it.
            // A null end date counts as a far-future date, so an open tariff that has started is
            // always matched. The product-group filter is appended only when a combo row is
            // selected.
            if (mcbProductGroep.SelectedIndex != -1)
            {
                // Converting through Convert.ToInt32 puts a plain number into the SQL text.
                strSQLUursoorten = strSQLUursoorten + " where UursoortProductGroepNummer = " + Convert.ToInt32(mcbProductGroep.SelectedValue).ToString();
            }
            // The sort must come after the optional where clause, so it is appended last.
            strSQLUursoorten = strSQLUursoorten + " order by UursoortCode;";
            DataTable dtbl = await clMisaData.dtAlgemeenAsync(strSQLUursoorten, "", false);
            // Columns are cleared before rebinding so the Add calls below rebuild the layout each
            // time without duplicate columns.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dtbl;

            dgvSelect.pubSQLDGV = strSQLUursoorten;
            Formulieren.AddTekstKolom(dgvSelect, "ProductGroepCode", "Prod", "ProductGroepCode", 5, -1, "ProductgroepCode", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "UursoortCode", "Code", "UursoortCode", 10, -1, "UursoortCode", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "UursoortOmschrijving", "Omschrijving", "UursoortOmschrijving", 40, 0, "", "L", false, true, false, false, "");
            // The Actief column is added only when rbActief is not checked.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "cbUursoortActief", "Actief", "UursoortActief", 5, "Alleen actieve uursoorten kunnen gekozen worden", false);
            }
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbUursoortWerkuur", "Werk", "UursoortWerkuur", 5, "Uren gewerkt", false);
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbUursoortDeclarabel", "Declarabel", "UursoortDeclarabel", 5, "Wordt gebruikt voor berekening declarabele uren", false);
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbUursoortSaldo", "Saldo", "UursoortSaldo", Program.ScriptaBreedte, "Hou saldo van deze uursoort over de jaren bij", false);
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbUursoortVerlof", "Verlof", "UursoortVerlofuur", 5, "Deze uursoort ten laste van verlofsaldo", false);
            Formulieren.AddTekstKolom(dgvSelect, "UursoortTarief", "Tarief", "UursoortTarief", 5, 2, "Algemeen tarief voor deze uursoort", "L", false, true, false, false, "");

            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties voor dit formulier");
            // dgvSelect_CellClick reads this column by name to find the uursoort of a clicked row.
            Formulieren.AddTekstKolom(dgvSelect, "UursoortNummer", "Uursoort", "UursoortNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");

            if (pubBewerk)
            {
                Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze uursoort");
            }

            // Colouring runs last, after every column exists.
            await Formulieren.VulKleurtjesAlgemeen(dgvSelect);
        }
        private async void FrmBelvoBexUursoortenSelect_Activated(object sender, EventArgs e)
        {
            if (pubVervers)
            {
                await VulDGVAsync();
                pubVervers = false;
            }
        }
        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // invoegen van regel maakt nu in dit onderdeel niet uit
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                // A header click gives -1 as an index; returning here keeps Columns and Rows from
                // being indexed with it.
                return;
            }
            // eerst het aktiefveld bekijken; dat wordt reeds in de basisclass getest
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // Passes the clicked row's UursoortNummer so the maintenance form opens that
                // existing uursoort.
                clMisaUtil.FormulierOpTabblad(new FrmBelvoBexUursoortenMaint() { pubSelectForm = this, pubUursoortNummer = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["UursoortNummer"].Value) }, "Uursoort");
            }
        }

        private async void FrmBelvoBexUursoortenSelect_Load(object sender, EventArgs e)
        {
            if (!pubBewerk)
            {
                knScriptaNieuw.Visible = false;
            }
            // Starts the reference date at today, in the short date format that TestDatum checks
            // later.
            tbPeildatum.Text = DateTime.Today.ToShortDateString();
            await clMisaMCB.mcbProductGroepCreate(this, tbProductgroep, ttScripta);
            // Takes the combo box created by the call above from Controls by name, replacing the
            // field's placeholder instance.
            this.mcbProductGroep = (MultiColumnComboBox)this.Controls["mcbProductGroep"];
            // The selection is cleared before the handler is attached, so this reset does not
            // start a reload.
            mcbProductGroep.SelectedIndex = -1;
            mcbProductGroep.SelectedIndexChanged += new System.EventHandler(mcbProductGroep_SelectedIndexChanged);
            rbActief.CheckedChanged += new EventHandler(RbActief_CheckedChanged);

        }

        private async void RbActief_CheckedChanged(object sender, EventArgs e)
        {
            await VulDGVAsync();
        }

        private async void mcbProductGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            await VulDGVAsync();
        }

        private void knResetProductGroep_Click(object sender, EventArgs e)
        {
            // Clearing the selection fires SelectedIndexChanged when a row was selected, which
            // reloads the grid without the product-group filter.
            mcbProductGroep.SelectedIndex = -1;
        }

        private async void knKiesPeildatum_Click(object sender, EventArgs e)
        {
            clKalender clKalender = new clKalender();
            clKalender.pubTextboxReferentie = tbPeildatum;
            // The calendar opens on the typed date when it is valid and on today otherwise.
            if (Formulieren.TestDatum(tbPeildatum, false))
            {
                clKalender.pubDatumInitieel = Convert.ToDateTime(tbPeildatum.Text);
            }
            else
            {
                clKalender.pubDatumInitieel = DateTime.Today;
            }
            clKalender.ShowDialog();
            // Reloads after the dialog closes, whether or not the date was changed.
            await VulDGVAsync();
        }

        private void knOptiesUursoort_Click(object sender, EventArgs e)
        {
            // kies eerst een productgroep
            if (mcbProductGroep.SelectedIndex == -1)
            {
                // The tariff option needs a product group, so without one only a message is shown.
                ScriptaMessageBoxNew.Show("Kies eerst een productgroep om opties uit te voeren", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            // maak opties mogelijkheid
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem mnuTarief = new ToolStripMenuItem("Tarief", null, UurTariefToekennen);
            mnuTarief.ToolTipText = "Maak een uurtarief voor een complete productgroep";
            contextMenuStrip.Items.Add(mnuTarief);

            int intPosH = this.knOptiesUursoort.Left - 50;
            int intPosV = this.knOptiesUursoort.Top + 50;

            contextMenuStrip.Show(intPosH, intPosV);
        }

        private void UurTariefToekennen(object sender, EventArgs e)
        {
            // SelectedValue is set here because knOptiesUursoort_Click only shows this menu when a
            // combo row is selected.
            FrmBelvoBexProductGroepTariefAdd tarief = new FrmBelvoBexProductGroepTariefAdd() { pubProductgroep = Convert.ToInt32(mcbProductGroep.SelectedValue) };
            tarief.ShowDialog();
        }

        /// <summary>
        /// Sets the grid height to the parent's height minus 75 once the form is shown, after the
        /// base layout has already run.
        /// </summary>
        private void FrmBelvoBexUursoortenSelect_Shown(object sender, EventArgs e)
        {
            // de basis in ScriptaForms gooit de hoogte op 150 en dat bevalt me niet
            dgvSelect.Height = Parent.Height - 75;
        }
    }
}
