/*
 * Shows one row per employee with a checkbox column for each active team type, checked where an
 * active link exists in SPMedewerkerTypes. VulDGVAsync builds this table in memory and adds a bool
 * column named "Type" plus TypeID for each type. A checkbox edit is committed at once, and
 * CellValueChanged then saves it through BewaarType. BewaarType updates the link or, when none
 * exists, inserts it. The Vullen flag keeps value changes during the fill from being saved.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPTypes;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Team types per medewerker: per medewerker een vinkje voor elk actief type (MA..SPTypes). Een vinkje
    /// zetten of weghalen wordt direct bewaard in MA..SPMedewerkerTypes (MWTypeActief).
    /// </summary>
    public class FrmMedewerkerTypes : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Alleen deze medewerker tonen; "" toont alle medewerkers.
        /// </summary>
        public string pubEmp_Nr = "";

        /// <summary>
        /// True while VulDGVAsync builds and binds the grid, so CellValueChanged events raised by
        /// the filling are not saved.
        /// </summary>
        private bool Vullen;

        public FrmMedewerkerTypes()
        {
            Name = "FrmMedewerkerTypes";
            tbFormulierNaam.Text = "Team types per medewerker";
            knScriptaNieuw.Visible = false;
            pubGebruikDGVAsync = true;
            dgvSelect.CurrentCellDirtyStateChanged += new EventHandler(DgvSelect_CurrentCellDirtyStateChanged);
            dgvSelect.CellValueChanged += new DataGridViewCellEventHandler(DgvSelect_CellValueChanged);
        }

        protected override async Task VulDGVAsync()
        {
            Vullen = true;
            // Only active types get a column, ordered by TypeVolgorde and then TypeCode.
            DataRow[] drTypes = (await SPTypes.pubdtSPTypes(true)).Select("TypeActief = true", "TypeVolgorde, TypeCode");
            // An empty pubEmp_Nr lists every employee. The active option adds the Actief filter.
            DataTable dtMedewerkers = await ScriptaMySql.dtParameterAsync("Select Emp_Nr, Ad_Name from MA" + Program.VestigingString + "Employee where (@Emp_Nr = '' or Emp_Nr = @Emp_Nr)" +
                (rbActief.Checked ? " and Actief = true" : "") + " order by Emp_Nr", true, new MySqlParameter("@Emp_Nr", pubEmp_Nr));
            // Only active links count, so a link set to inactive shows as unchecked.
            DataTable dtGekoppeld = await clMisaData.dtAlgemeenAsync("Select MWTypeEmp_Nr, MWTypeTypeID from MA" + Program.VestigingString + "SPMedewerkerTypes where MWTypeActief = true");

            foreach (DataRow drType in drTypes)
            {
                // The column name is "Type" plus the ID, for example TypeID 7 gives "Type7". The
                // change handler reads the ID back from this name.
                dtMedewerkers.Columns.Add("Type" + drType["TypeID"], typeof(bool));
            }
            foreach (DataRow drMedewerker in dtMedewerkers.Rows)
            {
                foreach (DataRow drType in drTypes)
                {
                    // The links are searched for each employee and type, comparing the employee
                    // number and type ID as strings; true when a matching link exists.
                    drMedewerker["Type" + drType["TypeID"]] = dtGekoppeld.Rows.Cast<DataRow>().Any(dr =>
                        dr["MWTypeEmp_Nr"].ToString() == drMedewerker["Emp_Nr"].ToString() && dr["MWTypeTypeID"].ToString() == drType["TypeID"].ToString());
                }
            }

            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            // The grid is made editable so the checkboxes can be toggled.
            dgvSelect.pubColumnsReadOnly = false;
            dgvSelect.DataSource = dtMedewerkers;
            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Code", "Emp_Nr", 8, 0, "", "L", true);
            Formulieren.AddTekstKolom(dgvSelect, "Ad_Name", "Naam", "Ad_Name", 25, 0, "", "L", true);
            foreach (DataRow drType in drTypes)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "Type" + drType["TypeID"], drType["TypeCode"].ToString(), "Type" + drType["TypeID"], 8, drType["TypeDescription"].ToString());
            }

            await base.VulDGVAsync();
            // Vullen is reset only after the base fill, so changes raised while binding are still
            // ignored.
            Vullen = false;
        }

        private void DgvSelect_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Een vinkje telt meteen, niet pas bij het verlaten van de cel.
            if (dgvSelect.IsCurrentCellDirty && dgvSelect.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Committing the checkbox edit raises CellValueChanged at once, so the change is
                // saved straight away.
                dgvSelect.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private async void DgvSelect_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes during filling, header cells and columns that do not start with "Type", such
            // as Emp_Nr and Ad_Name, are ignored.
            if (Vullen || e.RowIndex < 0 || e.ColumnIndex < 0 || !dgvSelect.Columns[e.ColumnIndex].Name.StartsWith("Type"))
            {
                return;
            }
            // Substring(4) removes "Type" from the column name, so "Type7" gives TypeID 7. The new
            // checkbox value gives the active state.
            await BewaarType(dgvSelect.Rows[e.RowIndex].Cells["Emp_Nr"].Value.ToString(),
                Convert.ToInt32(dgvSelect.Columns[e.ColumnIndex].Name.Substring(4)),
                Convert.ToBoolean(dgvSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
        }

        /// <summary>
        /// Zet type TypeID voor medewerker Emp_Nr aan of uit; de eerste keer wordt de koppeling aangemaakt.
        /// </summary>
        public async Task BewaarType(string Emp_Nr, int TypeID, bool Actief)
        {
            // Builds a new parameter set for each statement, so the insert does not reuse the
            // update's parameter objects.
            MySqlParameter[] Parameters()
            {
                return new MySqlParameter[] { new MySqlParameter("@Emp_Nr", Emp_Nr), new MySqlParameter("@TypeID", TypeID),
                    new MySqlParameter("@Actief", Actief), new MySqlParameter("@Gebruiker", Program.Gebruiker) };
            }
            string Tabel = "MA" + Program.VestigingString + "SPMedewerkerTypes";
            // The update runs first and returns the number of affected rows. It also records the
            // user and the current time on the link.
            int Aantal = await ScriptaMySql.RunSQLParameterAsync("Update " + Tabel + " set MWTypeActief = @Actief, MWTypeLogGebruiker = @Gebruiker, MWTypeLogDatum = now() " +
                "where MWTypeEmp_Nr = @Emp_Nr and MWTypeTypeID = @TypeID", true, Parameters());
            // No row was affected, so no link exists yet. The link is inserted, even when the box
            // was unchecked, in which case it is stored as inactive.
            if (Aantal == 0)
            {
                await ScriptaMySql.RunSQLParameterAsync("Insert into " + Tabel + " (MWTypeEmp_Nr, MWTypeTypeID, MWTypeActief, MWTypeLogGebruiker, MWTypeLogDatum) " +
                    "values (@Emp_Nr, @TypeID, @Actief, @Gebruiker, now())", true, Parameters());
            }
        }
    }
}
