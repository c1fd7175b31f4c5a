using ScriptaUtil;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;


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
            // The active/inactive filter is hidden on this list.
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
            // Newest year first, then by employee, then newest week first within each employee.
            sqlTabel += " order by CompensationYear DESC, CompensationEmployee, CompensationWeek DESC";
            var dtLocal = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, "", "Terug");

            // The grid keeps the query text so it can be run again later.
            dgvSelect.pubSQLDGV = sqlTabel;

            dgvSelect.Columns.Clear();
   
            // The data is bound before the columns are added, so each column added below maps onto
            // a field of this result.
            dgvSelect.DataSource = dtLocal;

            Formulieren.AddTekstKolom(dgvSelect, "CompensationAantal", "Aantal", "CompensationAantal", 10, 2);
            Formulieren.AddCheckBoxKolom(dgvSelect, "CompensationBlocked", "Blocked", "CompensationBlocked", 5, "CompensationBlocked");
            Formulieren.AddTekstKolom(dgvSelect, "CompensationEmployee", "Employee", "CompensationEmployee", 30, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationOmschrijving", "Omschrijving", "CompensationOmschrijving", 30, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationWeek", "Week", "CompensationWeek", 10, 0);
            Formulieren.AddTekstKolom(dgvSelect, "CompensationYear", "Year", "CompensationYear", 10, 0);

            // This column uses Program.ScriptaBreedte, the same width as the hidden columns below.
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

            // The base fill runs after the columns and scroll position are set.
            await base.VulDGVAsync();

            // These flags are cleared after a fill so that activating the form does not fill or
            // refresh the grid again.
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;


        }
    }
}
