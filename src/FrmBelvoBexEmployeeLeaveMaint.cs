/*
 * Lets the user enter or edit one employee's leave-year record (employee, year, opening balance
 * and accrual hours) and saves it through an EmployeeLeave data-layer object. On load it fills in
 * the employee passed by the caller and the last collectively created leave year from the first
 * branch row, then loads a stored record over these defaults when a key is set. Bewaar checks that
 * both hour fields are filled, parses the year and rejects years below 2018 or above the last
 * created year. It asks for confirmation on earlier years and refuses a duplicate employee/year
 * for a new record before saving.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using ScriptaUtil;
using BelvoBex.DataLayer.EmployeeLeave;


namespace BelvoBex
{
    public partial class FrmBelvoBexEmployeeLeaveMaint : FrmBelvoBexBasisMaintScriptaVelden
    {
        /// <summary>
        /// Shared by load and save: LaadDataToForm fills this form from a stored record, and
        /// SaveDataFromForm writes the form back.
        /// </summary>
        BelvoBex.DataLayer.EmployeeLeave.EmployeeLeave EmployeeLeaveDossier = new BelvoBex.DataLayer.EmployeeLeave.EmployeeLeave(); 
        /// <summary>
        /// Set by the caller before the form loads; Load copies it into tbMedewerker.
        /// </summary>
        public string pubEmployee = "";

        public FrmBelvoBexEmployeeLeaveMaint()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexEmployeeLeaveMaint_Load(object sender, EventArgs e)
        {
            tbMedewerker.Text = pubEmployee;
            tbVerlofJaar.Text = Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"].ToString();
            tbBeginSaldo.Text = "0";
            tbBeginSaldo.Select();
            pubNaamSysteemTabelWaarde = "EmployeeLeaveID";
            // A key of -1 or lower means a new record, so the defaults above stay in place.
            if (pubKeyValueInt > -1)
            {
                await EmployeeLeaveDossier.LaadDataToForm(this, pubKeyValueInt);
            }
        }

        protected override async Task Bewaar()
        {
            if (tbBeginSaldo.Text == "")
            {
                ScriptaMessageBoxNew.Show("Vul het beginsaldo uren van het verlofjaar in, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                tbBeginSaldo.Select();
                return;
            }

            if (tbOpbouw.Text == "")
            {
                ScriptaMessageBoxNew.Show("Vul het aantal uren opbouw dit verlofjaar in, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                tbOpbouw.Select();
                return;
            }


            // Convert.ToInt32 throws on empty or non-numeric text such as "20a9"; the catch shows
            // a message and aborts the save.
            int Jaar = 0;

            try
            {
                Jaar = Convert.ToInt32(tbVerlofJaar.Text);
            }
            catch
            {
                MessageBox.Show("Jaar niet kunnen converteren naar een geldig jaar");
                return;
            }

            if (Jaar < 2018)
            {
                MessageBox.Show("Verlofadministratie bestaat pas vanaf 2019");
                return;
            }



            // Example: with 2024 as the last created year, 2025 is refused, 2024 saves directly,
            // and 2022 saves only after a Yes answer.
            int JaarLaatstAangemaakt = Convert.ToInt32(Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"]);

            if (Jaar > JaarLaatstAangemaakt)
            {
                MessageBox.Show("Verlofjaar mag niet groter zijn dan laatst aangemaakt verlofjaar " + JaarLaatstAangemaakt.ToString());
                return;
            }


            if (Jaar < JaarLaatstAangemaakt)
            {
                if (ScriptaMessageBoxNew.Show("Het laatst collectief aangemaakte verlofjaar is " + JaarLaatstAangemaakt.ToString()
                    + "\r\nWeet u zeker dat u voor deze medewerker " + Jaar.ToString() + " wilt aanmaken?", "Verlofjaar", MessageBoxButtons.YesNo,
                    MessageBoxIcon.None, true, "", "FrmBelvoBexEmployeeLeaveMaint") != DialogResult.Yes)
                {
                    return;
                }
            }

            // An empty key box marks a new record, and only then is an existing row for the same
            // employee and year looked up; single quotes in the name are doubled inside the query
            // text.
            if (tbKeyValue.Text == "")
            {
                DataTable dtEmployeeCk = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "EmployeeLeave where EmployeeLeaveEmployee = '" + tbMedewerker.Text.Replace("'", "''")
                    + "' and EmployeeLeaveYear = " + Jaar.ToString(), "", false);

                if (dtEmployeeCk.Rows.Count > 0)
                {
                    MessageBox.Show("Verlofdefinitie voor medewerker " + tbMedewerker.Text + " bestaat al, bewaren afgebroken");
                    return;
                }

            }

            // When the save returns false the form stays open with its input.
            if (await EmployeeLeaveDossier.SaveDataFromForm(this) == true)
            {
                this.Close();
            }

        }
    }
}
