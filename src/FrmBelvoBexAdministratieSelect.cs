/*
 * Shows the administration records from the current branch's table in a grid and handles the
 * user's actions on them. VulDGVAsync runs the query, binds the result and adds the text, checkbox
 * and button columns. dgvSelect_CellClick reacts to the two button columns and stores the clicked
 * row in RegelNummer. The two context-menu handlers read that field later, so they act on the row
 * whose Opties button opened the menu. Adding, editing and making a follow-up year all open
 * FrmBelvoBexAdministratieMaint in a tab, while toggling the active flag updates the table
 * directly and reloads the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexAdministratieSelect : BelvoBex.FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Row of the last grid click. It is -1 until a cell is clicked, and a header click sets it
        /// back to -1.
        /// </summary>
        private int RegelNummer = -1;

        public FrmBelvoBexAdministratieSelect() : base()
        {
            InitializeComponent();
            this.Name = "FrmBelvoBexAdministratieSelect";

            tbFormulierNaam.Text = "Administraties";

        }

        protected override void Nieuw()
        {
            FrmBelvoBexAdministratieMaint Frm = new FrmBelvoBexAdministratieMaint();

            // This flag is raised before each maintenance form is opened: here, for the Bewerk
            // button and for the new-year menu item alike.
            pubVerversDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(Frm, "Administraties");

            tbFormulierNaam.Text = "Administraties";
        }

        /// <summary>
        /// Rebuilds the grid's data and columns on every call, including the call made after a
        /// toggle.
        /// </summary>
        protected override async System.Threading.Tasks.Task VulDGVAsync()
        {
            // Program.VestigingString is placed between "MA" and "Administraties", so each value
            // of it reads its own table. With the Actief option checked, only active rows are
            // read, and rows come highest AdminCode first.
            string sqlAdmin = "Select * from MA" + Program.VestigingString + "Administraties ";
            if (rbActief.Checked)
            {
                sqlAdmin += " where AdminActief = true";
            }

            sqlAdmin += " order by AdminCode desc";

            DataTable Admin = await clMisaData.dtAlgemeenAsync(sqlAdmin, "",false);

            // Existing columns are cleared before the new table is bound, because all columns
            // below are added again on every call.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = Admin;
            // Stores the query text on the grid alongside the data it produced.
            dgvSelect.pubSQLDGV = sqlAdmin;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "AdminCode", "Code", "AdminCode", 10, 0, "", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "Jaar", "Jaar", "Jaar", 10, 0, "", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "AdministratieNaam", "Naam", "AdministratieNaam", 40, 0, "", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvSelect, "DefaultAdministratie", "Default", "DefaultAdministratie", 10, "Standaard geselecteerde administratie", false);
            // The Actief column is added only when inactive rows can appear; with the filter on,
            // every row would show the same checked value.
            if (!rbActief.Checked)
            {
                ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvSelect, "AdminActief", "Actief", "AdminActief", 10, "Alleen actieve administraties kunnen gekozen worden in MCB", false);
            }

            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "ProjectFilter", "Filter", "ProjectFilter", 10, 0, "Standaard filter voor projecten van deze administratie", "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "JPUrenDebet", "Debet", "JPUrenDebet", 10, 0, "Grootboekrekening waar de debitering van de urenjournaalboeking plaatsvindt", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "JPUrenCredit", "Credit", "JPUrenCredit", 10, 0, "Grootboekrekening waar de creditering van de urenjournaalboeking plaatsvindt", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "JPUrenDagboek", "Dagboek", "JPUrenDagboek", 10, 0, "Dagboek voor de urenjournaalboeking", "L", false, true, false, false, "");

            ScriptaUtil.Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", 5, "Opties inzake deze administratiecode");

            ScriptaUtil.Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 5, "Bewerk deze administratiecode");

            // The three change-date columns take their width from Program.ScriptaBreedte instead
            // of a fixed number.
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "CngDateProjects", "Projecten", "CngDateProjects", Program.ScriptaBreedte, -1, "Laatste wijzigingsdatum projecten", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "CngDateTransact", "Transact", "CngDateTransact", Program.ScriptaBreedte, -1, "Laatste wijzigingsdatum transacties", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "CngDateTraject", "Traject", "CngDateTraject", Program.ScriptaBreedte, -1, "Laatste wijzigingsdatum traject", "L", false, true, false, false, "");


            await VulKleurtjes();

        }

        protected override void dgvSelect_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // This is stored before the header check, so a header click leaves -1 here rather than
            // the previous row.
            RegelNummer = e.RowIndex; // voor de knOpties

            // An index of -1 in either direction means a header cell, which has no record behind
            // it.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            string KolomNaam = dgvSelect.Columns[e.ColumnIndex].Name;

            if (KolomNaam == "knOpties")
            {
                ContextMenuStrip ContextMenuPrincipal = new ContextMenuStrip();

                // Each menu item gets its click handler here. The handlers run after this method
                // has returned, so they read RegelNummer instead of e.RowIndex.
                ToolStripMenuItem ContextMenu_Maak_Nieuwe_Administratie = new System.Windows.Forms.ToolStripMenuItem("Nieuw jaar", null, this.MaakNieuweAdministratie);
                ContextMenu_Maak_Nieuwe_Administratie.ToolTipText = "Maak een vervolgjaar op administratie " + dgvSelect.Rows[e.RowIndex].Cells["AdminCode"].Value.ToString();
                ContextMenuPrincipal.Items.Add(ContextMenu_Maak_Nieuwe_Administratie);

                ToolStripMenuItem ContextMenu_Actief = new System.Windows.Forms.ToolStripMenuItem("Non-Actief", null, this.ToggleAdministratieNonActief);
                ContextMenu_Actief.ToolTipText = "Toggle de Actief waarde van deze administratie";
                ContextMenuPrincipal.Items.Add(ContextMenu_Actief);

                // The menu opens with its corner 25 pixels up and to the left of the pointer.
                ContextMenuPrincipal.Show(Cursor.Position.X - 25, Cursor.Position.Y - 25);
            }

            if (KolomNaam == "knBewerk")
            {
                FrmBelvoBexAdministratieMaint Frm = new FrmBelvoBexAdministratieMaint();

                // Only the AdminCode of the clicked row is passed to the maintenance form.
                Frm.pubAdminCode = dgvSelect.Rows[e.RowIndex].Cells["AdminCode"].Value.ToString();

                pubVerversDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(Frm, "Administraties");

            }

        }

        /// <summary>
        /// Opens the same maintenance form as Bewerk, for the row in RegelNummer, with
        /// pubMaakNieuweAdmin also set.
        /// </summary>
        private void MaakNieuweAdministratie(object sender, System.EventArgs e)
        {
            FrmBelvoBexAdministratieMaint Frm = new FrmBelvoBexAdministratieMaint();
            Frm.pubAdminCode = dgvSelect.Rows[this.RegelNummer].Cells["AdminCode"].Value.ToString();
            Frm.pubMaakNieuweAdmin = true;

            pubVerversDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(Frm, "Administraties");
        }

        private async void ToggleAdministratieNonActief(object sender, System.EventArgs e)
        {
            // Backslashes and single quotes are doubled so the code can sit inside the quoted SQL
            // literal; for example, A'B becomes A''B.
            string AdminCode = dgvSelect.Rows[this.RegelNummer].Cells["AdminCode"].Value.ToString()
                .Replace("\\", "\\\\").Replace("'", "''");

            // Negating AdminActief flips the flag whatever its current value, so this one menu
            // item switches a row both off and on.
            string SQL = "Update MA" + Program.VestigingString + "Administraties set AdminActief = !AdminActief " +
                "where AdminCode = '" + AdminCode + "'";

            await ScriptaUtil.ScriptaMySql.RunSQLAsync(SQL, "", true, true, "Aanroepende functie niet ingesteld");

            // Reloads after the update. With the Actief filter on, a row that was just switched
            // off drops out of the list.
            await VulDGVAsync();
        }

        private void FrmBelvoBexAdministratieSelect_Load(object sender, EventArgs e)
        {

        }
    }
}
