/*
 * Shows one leave year's records for active employees, with hours used and the balance worked out
 * per row, and creates new leave years either for all listed employees or for one. The year in
 * tbJaar drives everything: Load and tbJaar_Leave set it and call VulDGVAsync, which rebuilds the
 * grid from scratch. Nieuw is a two-press flow. The first press adds editable Begin, Recht and
 * cbGeen columns to the current grid. The second saves one record per unticked row for the next
 * year. Program.dtVestiging row 0 is shared state holding the last created leave year, read by
 * every handler and refreshed after a collective run.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;

using ScriptaUtil;

using BelvoBex.Properties;
using BelvoBex.DataLayer;
using BelvoBex.DataLayer.EmployeeLeave;



namespace BelvoBex
{
    public partial class FrmBelvoBexEmployeeLeaveSelect : BelvoBex.FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Sets the caption field and hides the gbActief group box, which this list does not use.
        /// </summary>
        public FrmBelvoBexEmployeeLeaveSelect()
        {
            InitializeComponent();

            tbFormulierNaam.Text = "Verlofadministratie";
            gbActief.Visible = false;
            UseDefaultBackColor = false;

        }

        /// <summary>
        /// The Nieuw button is made taller so its two-line caption fits. The year box starts at the
        /// branch's last created leave year.
        /// </summary>
        private async void FrmBelvoBexEmployeeLeaveSelect_Load(object sender, EventArgs e)
        {
            knScriptaNieuw.Height = 50;
            knScriptaNieuw.Text = "Nieuw\r\nVerlofjaar";
            ttScripta.SetToolTip(knScriptaNieuw, "Maak een nieuw verlofjaar aan");
            tbJaar.Text = Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"].ToString();
            // The base fills the list on its own Load, before the year is known.
            await VulDGVAsync();
        }




        /// <summary>
        /// Runs in two phases, chosen by the button's caption. The first press prepares the grid
        /// and sets the caption to "Verwerk". The second press saves the new year and closes the
        /// form.
        /// </summary>
        protected override async void Nieuw()
        {
            if (knScriptaNieuw.Text != "Verwerk")
            {
                int LaatstTotEnMetVerlofJaar = Convert.ToInt32(Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"]);
                // A new year may only follow a year before the current calendar year. For example,
                // a last year of 2024 in 2024 aborts, while a last year of 2023 in 2024 goes on to
                // create 2024.
                if (LaatstTotEnMetVerlofJaar >= DateTime.Today.Year)
                {
                    MessageBox.Show("Laatst aangemaakt verlofjaar is " + LaatstTotEnMetVerlofJaar.ToString() + "\r\nBewerking afgebroken");
                    return;
                }
                // The new year's start values come from the balances of the last created year, so
                // the grid is reloaded on that year if another year is shown.
                if (tbJaar.Text != LaatstTotEnMetVerlofJaar.ToString())
                {
                    tbJaar.Text = LaatstTotEnMetVerlofJaar.ToString();
                    await VulDGVAsync();
                }
                Formulieren.AddButtonKolom(dgvSelect, "knGeenVerlofJaar", "NonActief", 10, "Maak voor deze medewerker geen nieuw verlofjaar aan");
                Formulieren.AddTekstKolom(dgvSelect, "Begin", "Begin", "Begin", 10, 2, "Beginsaldo nieuwe jaar", "R", false, true, false, false, "");
                Formulieren.AddTekstKolom(dgvSelect, "Recht", "Opbouw", "Recht", 10, 2, "Verlofrecht nieuwe jaar", "R", false, true, false, false, "");
                Formulieren.AddCheckBoxKolom(dgvSelect, "cbGeen", "Geen", "Geen", Program.ScriptaBreedte , "Geen nieuw verlofjaar", false);

                // Each Begin is seeded with the row's computed balance and each Recht with its
                // accrual. For example, start 16, accrual 200 and 40 used gives Begin 176 and
                // Recht 200. Both values stay editable before processing.
                for (int i = 0; i < dgvSelect.Rows.Count; i++)
                {
                    dgvSelect.Rows[i].Cells["Begin"].Value = dgvSelect.Rows[i].Cells["EmployeeLeaveHoursBalance"].Value;
                    dgvSelect.Rows[i].Cells["Recht"].Value = dgvSelect.Rows[i].Cells["EmployeeLeaveHoursAccrued"].Value;

                }

                // Changing the caption routes the next press to the saving branch below.
                knScriptaNieuw.Text = "Verwerk";
                await Formulieren.VulKleurtjesAlgemeen(dgvSelect);
                return;
            }
            // VulDGVAsync clears all columns, so a reload after the first press, such as leaving
            // tbJaar or deleting a row, removes these columns. In that case the button returns to
            // its first phase instead of saving.
            if (!dgvSelect.Columns.Contains("cbGeen") || !dgvSelect.Columns.Contains("Begin") || !dgvSelect.Columns.Contains("Recht"))
            {
                knScriptaNieuw.Text = "Nieuw\r\nVerlofjaar";
                return;
            }
            // Moving focus out of the grid ends any cell edit in progress, so typed values are in
            // the cells before they are read.
            tbJaar.Select();

            knScriptaNieuw.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            int HuidigVerlofJaar = Convert.ToInt32(Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"].ToString());
            if (DateTime.Today.Year == HuidigVerlofJaar)
            {
                ScriptaMessageBoxNew.Show("Een nieuw verlofjaar kan pas worden aangemaakt als alle uren van het voorgaande jaar zijn ingevuld, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            // The new year is the last created year plus one, and it is written to every saved
            // record.
            HuidigVerlofJaar += 1;
            for (int i = 0; i < dgvSelect.Rows.Count; i++)
            {
                // Convert.ToBoolean gives false for an untouched cbGeen cell, so every row is
                // saved unless it was explicitly marked with knGeenVerlofJaar.
                if (!Convert.ToBoolean(dgvSelect.Rows[i].Cells["cbGeen"].Value))
                {
                    EmployeeLeave clEmployeeLeaveAdd = new EmployeeLeave()
                    {
                        pubEmployeeLeaveEmployee = dgvSelect.Rows[i].Cells["EmployeeLeaveEmployee"].Value.ToString(),
                        pubEmployeeLeaveHoursStart = Convert.ToDouble(dgvSelect.Rows[i].Cells["Begin"].Value), 
                        pubEmployeeLeaveHoursAccrued = Convert.ToDouble(dgvSelect.Rows[i].Cells["Recht"].Value),
                        pubEmployeeLeaveYear = HuidigVerlofJaar
                    };
                    // Records are saved one at a time, in grid order.
                    await clEmployeeLeaveAdd.SaveData();
                }

            }
            // Stores the new year on the branch row so the later checks, and the tbJaar limits,
            // use it.
            await clMisaData.RunSQL("Update MAccVestigingen set LaatstAangemaaktVerlofjaar = " + HuidigVerlofJaar.ToString() + " where VestigingNummer = " + Program.Vestiging.ToString());
            // Reloads the shared branch table so all later reads of LaatstAangemaaktVerlofJaar see
            // the new year.
            Program.dtVestiging = await clMisaData.dtAlgemeenAsync("Select * from MAccVestigingen where VestigingNummer = " + Program.Vestiging.ToString(), "", false);
            this.Cursor = Cursors.Default;
            ScriptaMessageBoxNew.Show("Verlofjaar " + HuidigVerlofJaar.ToString() + " aangemaakt", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexEmployeeLeaveSelect");
            this.Close();

        }

        /// <summary>
        /// Rebuilds the grid for the year in tbJaar. It loads leave records joined to active
        /// employees, binds them, adds a fixed set of columns, then fills hours used and the
        /// balance row by row.
        /// </summary>
        protected override async Task VulDGVAsync()
        {
            int JaarFilter;
            // Text that is not a number leaves JaarFilter at 0, so the query filters on year 0.
            int.TryParse(tbJaar.Text, out JaarFilter);
            string sqlVerlof = "Select * from MA" + Program.VestigingString + "EmployeeLeave as EmployeeLeave" +
                " inner join MA" + Program.VestigingString + "Employee as Employee on EmployeeLeave.EmployeeLeaveEmployee = Employee.Emp_Nr" +
                "  where EmployeeLeaveYear = " + JaarFilter.ToString() + " and Employee.Actief = true order by EmployeeLeave.EmployeeLeaveEmployee";

            DataTable dtVerlof = await clMisaData.dtAlgemeenAsync(sqlVerlof, "", false);
            // Clearing columns here also drops any columns added by Nieuw's first phase.
            dgvSelect.Columns.Clear();
            dgvSelect.pubColumnsReadOnly = true;
            dgvSelect.pubSQLDGV = sqlVerlof;
            // Only the columns added below are shown, not one per field of the query.
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtVerlof;
            dgvSelect.pubColumnsReadOnly = false;
            tbAantalBasis.Text = dtVerlof.Rows.Count.ToString();

            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveEmployee", "Medewerker", "EmployeeLeaveEmployee", 10, 0, "Medewerker code", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Ad_Name", "Naam", "Ad_Name", 30, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveHoursStart", "Start", "EmployeeLeaveHoursStart", 10, 2, "Aantal uren van vorig jaar", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveHoursAccrued", "Opbouw", "EmployeeLeaveHoursAccrued", 10, 2, "Uren opbouw huidig jaar (tot einde jaar)", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveHoursUsed", "Opgenomen", "EmployeeLeaveHoursUsed", 10, 2, "Opgenomen uren dit vakantiejaar", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveHoursBalance", "Saldo", "EmployeeLeaveHoursBalance", 10, 2, "Saldo vakantieuren", "R", true, true, false, false, "");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk de gegevens van deze verlofregel");
            // The delete and single-employee add buttons appear only when
            // Program.ScriptaMedewerker is set.
            if (Program.ScriptaMedewerker)
            {
                Formulieren.AddButtonKolom(dgvSelect, "knWissen", "Wis", Program.ScriptaBreedte, "Wis deze verlofregel (dubbel aangemaakt)");
                Formulieren.AddButtonKolom(dgvSelect, "knAdd", "Add", Program.ScriptaBreedte, "Maak voor deze medewerker een nieuw verlofjaar");
            }
            // The ID column is needed by the knBewerk and knWissen handlers, and the year column
            // completes the row data.
            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveID", "ID", "EmployeeLeaveID", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "EmployeeLeaveYear", "Jaar", "EmployeeLeaveYear", Program.ScriptaBreedte, 0, "Verlofjaar", "L", false, true, false, false, "");
            // Each row awaits its own EmployeeLeaveBooked call, and the result replaces the
            // hours-used cell. The balance is start plus accrual minus used, for example 16 + 200
            // − 40 = 176.
            for (int i = 0; i < dgvSelect.Rows.Count; i++)
            {
                string Medewerker = dgvSelect.Rows[i].Cells["EmployeeLeaveEmployee"].Value.ToString();
                dgvSelect.Rows[i].Cells["EmployeeLeaveHoursUsed"].Value = await clMisaEmployeeLeave.EmployeeLeaveBooked(dgvSelect.Rows[i].Cells["EmployeeLeaveEmployee"].Value.ToString(),
                                                                                            Convert.ToInt32(tbJaar.Text));
                dgvSelect.Rows[i].Cells["EmployeeLeaveHoursBalance"].Value = Convert.ToDouble(dgvSelect.Rows[i].Cells["EmployeeLeaveHoursStart"].Value)
                                                            + Convert.ToDouble(dgvSelect.Rows[i].Cells["EmployeeLeaveHoursAccrued"].Value)
                                                            - Convert.ToDouble(dgvSelect.Rows[i].Cells["EmployeeLeaveHoursUsed"].Value);


            }



            await Formulieren.VulKleurtjesAlgemeen(dgvSelect);

        }

        /// <summary>
        /// Handles the grid's button columns: edit, delete, add a single new year, and exclude a
        /// row from the collective run.
        /// </summary>
        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers have index -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string ColumnName = dgvSelect.Columns[e.ColumnIndex].Name;


            int RegelNummer = -1;
            RegelNummer = e.RowIndex;
            // Keeps the scroll position and moves the row highlight from the previously marked row
            // to the clicked one.
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);


            // Opens the edit form in a tab for this record's ID, and sets
            // pubVerversDGVonActivated.
            if (ColumnName == "knBewerk")
            {
                FrmBelvoBexEmployeeLeaveMaint frmEmployeeLeaveMaint = new FrmBelvoBexEmployeeLeaveMaint();
                frmEmployeeLeaveMaint.pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["EmployeeLeaveID"].Value);
                clMisaUtil.FormulierOpTabblad(frmEmployeeLeaveMaint, "Verlof_M");
                pubVerversDGVonActivated = true;
            }
            else if (ColumnName == "knWissen")
            {
                // Deletes the record by ID, then reloads the list.
                await ScriptaMySql.RunSQLAsync("Delete from MA" + Program.VestigingString + "EmployeeLeave where EmployeeLeaveID = " + Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["EmployeeLeaveID"].Value).ToString());

                await VulDGVAsync();
            }
            else if (ColumnName == "knAdd")
            {
                // As in the collective run, the new start is the row's current balance and the
                // accrual is copied.
                double Beginsaldo = Convert.ToDouble(dgvSelect.Rows[RegelNummer].Cells["EmployeeLeaveHoursBalance"].Value);
                double Opbouw = Convert.ToDouble(dgvSelect.Rows[RegelNummer].Cells["EmployeeLeaveHoursAccrued"].Value);
                int LaatsteVerlofJaar = Convert.ToInt32(Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"].ToString());
                // Allowed only while the grid shows the year just before the last created year.
                // For example, with 2024 last created, 2023 must be shown, and the record is made
                // for 2024 for an employee missed by the collective run.
                if (LaatsteVerlofJaar - Convert.ToInt32(tbJaar.Text) != 1)
                {
                    ScriptaMessageBoxNew.Show("Gebruik deze knop alleen om een nieuw verlofjaar aan te maken als dit niet collectief is gedaan", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
                    return;
                }
                string Medewerker = dgvSelect.Rows[RegelNummer].Cells["EmployeeLeaveEmployee"].Value.ToString();
                // Doubles backslashes and quotes so the employee code can sit inside a quoted SQL
                // literal.
                string MedewerkerSql = Medewerker.Replace("\\", "\\\\").Replace("'", "''");
                string sqlCheck = "Select * from MA" + Program.VestigingString + "EmployeeLeave where EmployeeLeaveYear = " + LaatsteVerlofJaar.ToString() + " and EmployeeLeaveEmployee = " + "'" + MedewerkerSql + "';";
                DataTable dtVerlof = await clMisaData.dtAlgemeenAsync(sqlCheck, "", false);
                // At most one record per employee per year is created here, so an existing one
                // aborts.
                if (dtVerlof.Rows.Count > 0)
                {
                    ScriptaMessageBoxNew.Show("Verlofjaar " + LaatsteVerlofJaar.ToString() + " bestaat al voor medewerker " + Medewerker + "\r\nBewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexEmployeeLeaveSelect");
                    return;
                }
                EmployeeLeave clEmployeeLeaveAdd = new EmployeeLeave()
                {
                    pubEmployeeLeaveEmployee = dgvSelect.Rows[RegelNummer].Cells["EmployeeLeaveEmployee"].Value.ToString(),
                    pubEmployeeLeaveHoursStart = Beginsaldo,
                    pubEmployeeLeaveHoursAccrued = Opbouw,
                    pubEmployeeLeaveYear = LaatsteVerlofJaar
                };
                await clEmployeeLeaveAdd.SaveData();





            }
            else if (ColumnName == "knGeenVerlofJaar")
            {
                // The cells are shown in red and cbGeen is ticked, so Nieuw's second phase skips
                // this row. This column exists only after the first phase.
                dgvSelect.Rows[RegelNummer].Cells["Begin"].Style.BackColor = Color.Red;
                dgvSelect.Rows[RegelNummer].Cells["Recht"].Style.BackColor = Color.Red;
                dgvSelect.Rows[RegelNummer].Cells["cbGeen"].Value = true;
            }

        }

        /// <summary>
        /// Checks the typed year and then reloads the grid. An invalid year resets the box to the
        /// last created year and reloads on that year.
        /// </summary>
        private async void tbJaar_Leave(object sender, EventArgs e)
        {
            int JaarInt = 0;
            int LaatstAangemaaktJaar = Convert.ToInt32(Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"].ToString());
            try
            {
                JaarInt = Convert.ToInt32(tbJaar.Text);
            }
            catch
            {
                MessageBox.Show("Geef aub een geldig jaar in 4 cijfers in");
                tbJaar.Text = LaatstAangemaaktJaar.ToString();
                await VulDGVAsync();
                return;
            }

            // Years below 2018 are rejected.
            if (JaarInt < 2018)
            {
                MessageBox.Show("Verlofadministratie is pas vanaf 2019 beschikbaar");
                tbJaar.Text = LaatstAangemaaktJaar.ToString();
                await VulDGVAsync();
                return;
            }
            // Years after the last created year have no records yet and are rejected.
            if (JaarInt > LaatstAangemaaktJaar)
            {
                MessageBox.Show("Dit verlofjaar is nog niet aangemaakt, maak nieuwe verlofjaren aan met de knop -Nieuw verlofjaar- ");
                tbJaar.Text = LaatstAangemaaktJaar.ToString();
                await VulDGVAsync();
                return;
            }


            await VulDGVAsync();



            return;
        }
    }
}
