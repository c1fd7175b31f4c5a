/*
 * Creates hour-week rows in the branch's Uurweken table for every active employee (or only the one
 * picked in the employee combo) across a range of weeks, and adds one UurwekenDefinitie row the
 * first time a week is generated. Table names are built from "MA" plus Program.VestigingString, so
 * every query works on the current branch's tables. When the form is shown it fills the grid of
 * definitions and builds the employee combo. The generate button checks the inputs, loads the
 * employees and calls GenererenUurweek once per week in order, then reloads the grid. A grid
 * button copies a definition's year, week and start date back into the inputs and runs the same
 * generation again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using ScriptaUtil;
namespace BelvoBex
{ //Forms
    public partial class FrmBelvoBexUurwekenGenereren : FrmBelvoBexBasisMaint
    {
        public FrmBelvoBexUurwekenGenereren()
        {
            InitializeComponent();
        }

        private void scriptaLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns null into an empty string, then doubles backslashes and single quotes so the value
        /// can sit inside a single-quoted SQL literal; for example a\b becomes a\\b and O'Brien
        /// becomes O''Brien.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        private async void knGenereerWeek_Click(object sender, EventArgs e)
        {
            // The close button stays yellow and disabled while generation runs, and is set back to
            // green and enabled once every week has been processed.
            knScriptaSluit.BackColor = Color.Yellow;
            knScriptaSluit.Enabled = false;
            if (!Formulieren.TestDatum(tbStartDatum, false))
            {
                ScriptaMessageBoxNew.Show(
                    "Vul de startdatum (maandag) van de eerste week nog in", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            string wat = Convert.ToDateTime(tbStartDatum.Text).DayOfWeek.ToString();
            // The start date has to be a Monday because each later week's start date is computed
            // from it in whole steps of 7 days.
            if (Convert.ToDateTime(tbStartDatum.Text).DayOfWeek != DayOfWeek.Monday)
            {
                ScriptaMessageBoxNew.Show(
                    "Geef een maandag als startdag op, nu is een " + wat + " opgegeven.\r\nbewerking afgebroken",
                    "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            int WeekVan = 0;
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text, and the catch turns that
                // into a message and stops the run.
                WeekVan = Convert.ToInt32(tbWeek.Text);
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Week vanaf kon niet tot een geldig weeknummer herleid worden, " +
                    "genereren uurweken afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            int Jaar = 0;
            try
            {
                Jaar = Convert.ToInt32(tbJaar.Text);
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Geen geldig jaar, " +
                    "genereren uurweken afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // Only years from 2000 to 2100 inclusive are accepted; a two-digit entry such as 24
            // fails the first check.
            if (Jaar < 2000)
            {
                ScriptaMessageBoxNew.Show("Geef het jaar in 4 cijfers in, " +
                    "genereren uurweken afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            if (Jaar > 2100)
            {
                ScriptaMessageBoxNew.Show("Dit programma heeft geen licentie voor het jaar " + Jaar.ToString() +
                    ". Genereren uurweken afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None,
                    true, "", "n/a");
                return;
            }
            Cursor = Cursors.WaitCursor;
            string sqlEmps = "Select * from MA" + Program.VestigingString + "Employee where Actief = true";
            // With no employee selected (index -1) all active employees are loaded; otherwise the
            // query is narrowed to the selected Emp_Nr.
            if (mcbEmployee.SelectedIndex != -1)
                sqlEmps += " and Emp_Nr = '" + SqlTekst(mcbEmployee.SelectedValue.ToString()) + "'";
            DataTable dtMedewerkers = await clMisaData.dtAlgemeenAsync(sqlEmps, "", false);
            // WeekTot starts equal to WeekVan, so an empty or non-numeric "Week tm" generates a
            // single week; if WeekTot is below WeekVan the loop below runs zero times.
            int WeekTot = WeekVan;
            try
            {
                WeekTot = Convert.ToInt32(tbWeekTM.Text);
            }
            catch { }
            DateTime StartDatum = Convert.ToDateTime(tbStartDatum.Text);
            for (int weeknummer = WeekVan; weeknummer <= WeekTot; weeknummer++)
            {
                 // Weeks are awaited one after another, so system-table numbers are fetched in
                 // sequence; for WeekVan 10 and WeekTot 12 the start dates are StartDatum plus 0,
                 // 7 and 14 days.
                 await GenererenUurweek(dtMedewerkers, Jaar, weeknummer, StartDatum.AddDays(7 * (weeknummer - WeekVan)));
            }
            // VulDGV is async void and is not awaited, so the cursor reset and the final message
            // can appear before the grid has refilled.
            VulDGV();
            Cursor = Cursors.Default;
             
            knScriptaSluit.BackColor = Color.Green;
            knScriptaSluit.Enabled = true;
            ScriptaMessageBoxNew.Show("Genereren week " + WeekVan.ToString() + " tot " + WeekTot.ToString() + 
                " van " + tbJaar.Text + " gereed", "",
                MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); 
        }

        private async Task GenererenUurweek(DataTable dtMedewerkers, int Jaar, int WeekNummer, DateTime WeekStartDatum)
        {
            // The existing rows for this year and week are read once, before any insert, and
            // reused for every employee and for the definition check below.
            DataTable dtSelectUurweken = await clMisaData.dtAlgemeenAsync(
                 "Select * from MA" + Program.VestigingString + "Uurweken where UurweekJaar = " + Jaar.ToString() +
                 " and UurweekWeek = " + WeekNummer.ToString(), "", false);
            for (int mdw = 0; mdw < dtMedewerkers.Rows.Count; mdw++)
            {
                // DataTable.Select returns an empty array when the employee has no row, and
                // GetUpperBound(0) of an empty array is -1; only then is a row inserted, so
                // running a week again adds only employees who were missing.
                if (dtSelectUurweken.Select("UurweekEmployee = '" +
                    dtMedewerkers.Rows[mdw]["Emp_Nr"].ToString().Replace("'", "''") + "'").GetUpperBound(0) == -1)
                { //Niks gevonden, nieuwe uurweek maken
                    // A new key is fetched from the system table for every inserted row, so each
                    // insert costs two awaited round trips.
                    int UurweekNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UurweekNummer");

                    await clMisaData.RunSQL(
                "Insert into MA" + Program.VestigingString + "Uurweken (UurweekNummer, UurweekEmployee, UurweekJaar, " +
                "UurweekWeek, UurweekDatum, UurweekGebruiker, UurweekComputer) " +
                "values (" +
                UurweekNummer.ToString() + ", '" +
                SqlTekst(dtMedewerkers.Rows[mdw]["Emp_Nr"].ToString()) + "', " +
                Jaar.ToString() + ", " +
                WeekNummer.ToString() + ", " +
                ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) + ", '" +
                SqlTekst(Program.Gebruiker) + "', '" + SqlTekst(Environment.MachineName) + "')");
                }
            }
            // This uses the selection taken before the inserts, so a definition is added only when
            // the week had no hour-week rows at all; a rerun for a week that already has rows adds
            // no second definition.
            if (dtSelectUurweken.Rows.Count == 0)
            { //Eerste uurweek van deze week hier in deze vestiging, definitie toevoegen
                int UurwekenDefinitieNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UurweekDefinitieNummer");
                await clMisaData.RunSQL(
                    "Insert into MA" + Program.VestigingString + "UurwekenDefinitie (UurweekDefinitieNummer, " +
                    "UurweekDefinitieDatum, UurweekDefinitieGebruiker, UurweekDefinitieComputer, UurweekDefinitieJaar, " +
                    "UurweekDefinitieWeek, UurweekDefinitieStartDatum ) " +
                    "Values ( " + UurwekenDefinitieNummer.ToString() + ", " +
                    ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) + ", " +
                    "'" + SqlTekst(Program.Gebruiker) + "', " + "'" + SqlTekst(Environment.MachineName) + "', " +
                    Jaar.ToString() + ", " + WeekNummer.ToString() + ", " +
                    ScriptaMySql.MaakMySqlDatum(WeekStartDatum) + ")");
            }
        }

        private async void FrmBelvoBexUurwekenGenereren_Shown(object sender, EventArgs e)
        {
            VulDGV();
            // The save button is hidden because generation writes directly to the database.
            knScriptaBewaar.Visible = false;
            await clMisaMCB.mcbEmployeeCreate(this, scriptaTextBox1, ttScripta, null, false);
            // The mcbEmployee field is replaced by the combo that mcbEmployeeCreate put in
            // Controls under the name "mcbEmployee", and its selection is cleared so a plain run
            // covers all active employees.
            mcbEmployee = (MultiColumnComboBox)Controls["mcbEmployee"];
            mcbEmployee.SelectedIndex = -1;
           }

        private async void VulDGV()
        {
            // Definitions are listed newest first, by year and then by week, both descending.
            string sqlUurwekenDefinitie = "Select * from MA" + Program.VestigingString + "UurwekenDefinitie " +
                "order by UurweekDefinitieJaar DESC, UurweekDefinitieWeek DESC";
            DataTable dtMaster = await clMisaData.dtAlgemeenAsync(sqlUurwekenDefinitie, "", false);
            // Columns are cleared and auto-generation switched off so that only the columns added
            // below appear, each bound to its data property.
            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.AllowUserToAddRows = false;
            dgvSelect.pubSQLDGV = sqlUurwekenDefinitie;
            dgvSelect.DataSource = dtMaster;
            Formulieren.AddTekstKolom(dgvSelect, "UurweekDefinitieJaar", "Jaar", "UurweekDefinitieJaar",
                10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "UurweekDefinitieWeek", "Week", "UurweekDefinitieWeek",
                10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "UurweekDefinitieStartDatum", "Datum", "UurweekDefinitieStartDatum",
                10, -1, "De maandag van deze uurweek", "L", false, true, false, false, "");
            Formulieren.AddButtonKolom(dgvSelect, "knHergenereer", "HerGenereer",
                 5, "Genereer deze week nogmaals, bijvoorbeeld bij nieuwe medewerkers");
            Formulieren.AddTekstKolom(dgvSelect, "UurweekDefinitieNummer", "Nummer", "UurweekDefinitieNummer",
                Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            await Formulieren.VulKleurtjesAlgemeen(dgvSelect);
        }

        private void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or row-header column give index -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knHergenereer")
            {
                tbJaar.Text = dgvSelect.Rows[e.RowIndex].Cells["UurweekDefinitieJaar"].Value.ToString();
                tbWeek.Text = dgvSelect.Rows[e.RowIndex].Cells["UurweekDefinitieWeek"].Value.ToString();
                tbStartDatum.Text = dgvSelect.Rows[e.RowIndex].Cells["UurweekDefinitieStartDatum"].Value.ToString();
                // Going through the button handler keeps every input check; "Week tm" is not
                // changed here, so any value still in that box sets the last week to generate.
                knGenereerWeek_Click(sender, new EventArgs());
            }
        }

        private void tbStartDatum_Leave(object sender, EventArgs e)
        {
            Formulieren.TestDatum(tbStartDatum, true);
        }

        private void knKalender_Click(object sender, EventArgs e)
        {
            // The calendar opens on today and gets the start date box as its target.
            clKalender paKal = new clKalender
            {
                pubDatumInitieel = DateTime.Today,
                pubTextboxReferentie = tbStartDatum
            };
            paKal.Show();
        }


    } //Forms
} //Namespace
