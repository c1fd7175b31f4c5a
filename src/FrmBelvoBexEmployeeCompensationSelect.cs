/*
 * Lists the compensation rows of the current branch's EmployeeCompensation table and lets the user
 * edit one of them. VulDGVAsync queries the table, binds the result to the grid, adds the columns
 * and restores the scroll position. A click in the Bewerk column loads that row, looks up the
 * worked and contract hours for its week and opens the maintenance form modally. If the user
 * saved, the count, description and log fields are written back and the grid is refilled.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using BelvoBex.DataLayer.EmployeeCompensation;


namespace BelvoBex
{
    public partial class FrmBelvoBexEmployeeCompensationSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexEmployeeCompensationSelect()
        {
            InitializeComponent();
           
        }

        private void FrmBelvoBexEmployeeCompensationSelect_Load(object sender, EventArgs e)
        {
            gbActief.Visible = false;

            pubGebruikDGVAsync = true;
            this.Name = "FrmBelvoBexEmployeeCompensationSelect";
            ((ScriptaTextBox)this.tbFormulierNaam).Text = "Medewerkers compensatie uren";

            // Verwijder nieuw, het is niet de bedoeling om zo'n nieuwe item met de hand in te vullen
            knScriptaNieuw.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {

            this.dgvSelect.Columns.Clear();

            // instellen basis query, meestal de gegevens uit een tabel
            string sqlTabel = "Select * from MA" + Program.VestigingString + "EmployeeCompensation as EmployeeCompensation";
            // The newest year comes first, then the rows are grouped by employee, with the latest
            // week first within each employee.
            sqlTabel += " order by CompensationYear DESC, CompensationEmployee, CompensationWeek DESC";
            var dtLocal = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, "", "Terug");

            dgvSelect.pubSQLDGV = sqlTabel;

            dgvSelect.Columns.Clear();
   
            dgvSelect.DataSource = dtLocal;

            // The DataSource is set before these columns are added, and each column is tied to a
            // query field by its data property name.
            Formulieren.AddTekstKolom(dgvSelect, "CompensationAantal", "Aantal", "CompensationAantal", 10, 2);
            Formulieren.AddCheckBoxKolom(dgvSelect, "CompensationBlocked", "Blocked", "CompensationBlocked", 5, "CompensationBlocked");
            Formulieren.AddTekstKolom(dgvSelect, "CompensationEmployee", "Employee", "CompensationEmployee", 30, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationOmschrijving", "Omschrijving", "CompensationOmschrijving", 30, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationWeek", "Week", "CompensationWeek", 10, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationYear", "Year", "CompensationYear", 10, 0);

            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");

            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze ");

            // Toon de kolommen met een nul in de breedte
            Formulieren.AddTekstKolom(dgvSelect, "CompensationID", "ID", "CompensationID", Program.ScriptaBreedte, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationLogComputer", "LogComputer", "CompensationLogComputer", Program.ScriptaBreedte, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationLogDate", "LogDate", "CompensationLogDate", Program.ScriptaBreedte, -1);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationLogNote", "LogNote", "CompensationLogNote", Program.ScriptaBreedte, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationLogUser", "LogUser", "CompensationLogUser", Program.ScriptaBreedte, 0);

            // Zorg ervoor dat het de positie wordt teruggezet, bereken eerst pubFirstDisplayScrollingRowIndex
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;

            }

            // The base fill runs only after the columns and scroll position are set.
            await base.VulDGVAsync();

            // These three flags are cleared only after a full fill has finished.
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;


        }

        /// <summary>
        /// Bewerk: de regel wordt via de datalaag geladen en in het meeruren-venster getoond met de ingevoerde uren
        /// (Uurweken) en de contracturen (EmployeeTime geldig bij de start van die week); na Bewaar worden aantal en
        /// omschrijving in dezelfde regel bewaard.
        /// </summary>
        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The base handler runs for every click. Header clicks (index -1) and clicks in
            // columns other than Bewerk stop here.
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
            {
                return;
            }
            // The key comes from the CompensationID column of the clicked row. If loading fails,
            // nothing is shown.
            EmployeeCompensation Compensatie = new EmployeeCompensation() { pubCompensationID = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["CompensationID"].Value) };
            if (!await Compensatie.LaadData())
            {
                return;
            }
            string v = Program.VestigingString;
            // The query returns one row with two subqueries. Gewerkt is the entered hours for this
            // employee, year and week. Contract is Con_Time from the latest EmployeeTime row
            // starting on or before the week's start date, or before today if no week definition
            // exists. If no row matches, the value is NULL.
            DataTable dtUren = await ScriptaMySql.dtParameterAsync(
                "Select (Select UurweekUrenIngevoerd from MA" + v + "Uurweken where UurweekEmployee = @Emp and UurweekJaar = @Jaar and UurweekWeek = @Week limit 1) as Gewerkt, " +
                " (Select Con_Time from MA" + v + "EmployeeTime where Emp_Nr = @Emp and Date_Start <= ifnull((Select UurweekDefinitieStartDatum from MA" + v + "UurwekenDefinitie " +
                "   where UurweekDefinitieJaar = @Jaar and UurweekDefinitieWeek = @Week limit 1), curdate()) order by Date_Start desc limit 1) as Contract", true,
                new MySqlParameter("@Emp", Compensatie.pubCompensationEmployee), new MySqlParameter("@Jaar", Compensatie.pubCompensationYear), new MySqlParameter("@Week", Compensatie.pubCompensationWeek));

            // A NULL or missing value becomes 0, and the maintenance form then warns on load
            // instead of filling its boxes.
            FrmBelvoBexEmployeeCompensationMaint frmCompensatie = new FrmBelvoBexEmployeeCompensationMaint()
            {
                pubMedewerker = Compensatie.pubCompensationEmployee,
                pubWeek = Compensatie.pubCompensationWeek,
                pubJaar = Compensatie.pubCompensationYear,
                pubUrenGewerkt = dtUren.Rows.Count > 0 && dtUren.Rows[0]["Gewerkt"] != DBNull.Value ? Convert.ToDouble(dtUren.Rows[0]["Gewerkt"]) : 0,
                pubUrenContract = dtUren.Rows.Count > 0 && dtUren.Rows[0]["Contract"] != DBNull.Value ? Convert.ToDouble(dtUren.Rows[0]["Contract"]) : 0
            };
            // The dialog blocks until the form closes, so its public fields can be read right
            // after.
            frmCompensatie.ShowDialog();
            // Sluiten zonder bewaren laat pubUrenOmschrijving leeg.
            if (frmCompensatie.pubUrenOmschrijving == null)
            {
                return;
            }
            // The log fields record the current user, the machine and the time of this edit.
            Compensatie.pubCompensationAantal = frmCompensatie.pubUrenCompensatie;
            Compensatie.pubCompensationOmschrijving = frmCompensatie.pubUrenOmschrijving;
            Compensatie.pubCompensationLogUser = Program.Gebruiker;
            Compensatie.pubCompensationLogComputer = Environment.MachineName;
            Compensatie.pubCompensationLogDate = DateTime.Now;
            await Compensatie.SaveData();
            // The grid is refilled so the saved count and description appear.
            await VulDGVAsync();
        }
    }
}
