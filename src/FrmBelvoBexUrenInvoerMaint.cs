/*
 * Edits one row of hours. Load creates the project and hour type combo boxes on tbUurProject and
 * tbUurSoort. For an existing row, Load fills the fields through clBelvoBexUtil.LaadStamgegevens
 * and sets the combos from the loaded text; otherwise it fills in the employee and the week start
 * date. Bewaar checks the date, both selections, the hours and the kilometers, then copies the
 * combo values into the text boxes and fills the hidden year, period, code and rate fields before
 * base.Bewaar stores the form fields. Veld creates each labelled text box, and an empty label
 * makes the box hidden.
 */
using Edneeis.Controls;
using ScriptaUtil;
using System;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    /// <summary>
    /// Eén uurregel in MA01Uren, geopend vanuit FrmBelvoBexUrenInvoerSelect. pubUurNummer -1 is een nieuwe regel
    /// voor pubMedewerker; de datum moet in de week vanaf pubWeekStartDatum vallen. Laden en bewaren gaan via de
    /// formuliervelden (MAccFormulierVelden); jaar, periode, uursoortcode en tarief (clMisaUurtarief) worden bij
    /// het bewaren berekend.
    /// </summary>
    public class FrmBelvoBexUrenInvoerMaint : FrmBelvoBexBasisMaintScriptaVelden
    {
        /// <summary>
        /// Load treats only values above 0 as an existing row, so 0 behaves like -1 and starts a
        /// new row.
        /// </summary>
        public int pubUurNummer = -1;
        public string pubMedewerker = "";
        public DateTime pubWeekStartDatum;

        /// <summary>
        /// These instances are replaced in Load by the controls that clMisaMCB creates, looked up
        /// by name.
        /// </summary>
        private MultiColumnComboBox mcbProjects = new MultiColumnComboBox();
        private MultiColumnComboBox mcbUursoorten = new MultiColumnComboBox();

        private ScriptaTextBox tbUurDatum;
        private ScriptaTextBox tbUurProject;
        private ScriptaTextBox tbUurSoort;
        private ScriptaTextBox tbUurAantal;
        private ScriptaTextBox tbUurKilometer;
        private ScriptaTextBox tbUurKMOmschrijving;
        private ScriptaTextBox tbUurOmschrijving;
        // Berekende velden, niet zichtbaar
        private ScriptaTextBox tbUurMedewerker;
        private ScriptaTextBox tbUurJaar;
        private ScriptaTextBox tbUurPeriode;
        private ScriptaTextBox tbUurSoortCode;
        private ScriptaTextBox tbUurTarief;

        public FrmBelvoBexUrenInvoerMaint()
        {
            InitializeComponent();
            // MA01Uren nummert zelf (auto increment)
            pubPrimaryAutoNumber = true;
        }

        private async void FrmBelvoBexUrenInvoerMaint_Load(object sender, EventArgs e)
        {
            await clMisaMCB.mcbProjectsCreate(this, tbUurProject, ttScripta, "mcbProjects");
            mcbProjects = (MultiColumnComboBox)Controls["mcbProjects"];
            // Starting with no selection means Bewaar refuses to save until the user picks a
            // project.
            mcbProjects.SelectedIndex = -1;
            await clMisaMCB.mcbUursoortenCreate(this, tbUurSoort, -1, ttScripta);
            mcbUursoorten = (MultiColumnComboBox)Controls["mcbUursoorten"];
            mcbUursoorten.SelectedIndex = -1;

            if (pubUurNummer > 0)
            {
                // De keuzelijsten volgen de geladen (verborgen) tekstvakken.
                await clBelvoBexUtil.LaadStamgegevens(this, pubUurNummer);
                // The combos follow the loaded text values. A value that matches no entry leaves
                // the combo unselected, and Bewaar then asks for a choice.
                mcbProjects.SelectedValue = tbUurProject.Text;
                mcbUursoorten.SelectedValue = tbUurSoort.Text;
            }
            else
            {
                tbUurMedewerker.Text = pubMedewerker;
                // A new row starts on the first day of the week; Bewaar accepts any date up to six
                // days later.
                tbUurDatum.Text = pubWeekStartDatum.ToShortDateString();
            }
        }

        /// <summary>
        /// Leest een aantal met komma of punt; leeg is 0.
        /// </summary>
        private static bool LeesAantal(ScriptaTextBox tb, out double aantal)
        {
            // Empty text returns true with 0, so an empty hours field fails the check for more
            // than 0 hours, while an empty kilometer field is stored as 0.
            aantal = 0;
            string tekst = tb.Text.Trim().Replace(',', '.');
            if (tekst == "")
            {
                return true;
            }
            if (!double.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out aantal))
            {
                return false;
            }
            // The parsed value is written back in invariant form, so "1,5" becomes "1.5" in the
            // text box.
            tb.Text = aantal.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        protected override async Task Bewaar()
        {
            if (!Formulieren.TestDatum(tbUurDatum, false))
            {
                ScriptaMessageBoxNew.Show("Geef een geldige datum op, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            DateTime datum = Convert.ToDateTime(tbUurDatum.Text).Date;
            // The allowed range is the start date plus six days, inclusive: a week starting on the
            // 1st accepts the 1st through the 7th.
            if (datum < pubWeekStartDatum.Date || datum > pubWeekStartDatum.Date.AddDays(6))
            {
                ScriptaMessageBoxNew.Show("De datum valt niet in de week van " + pubWeekStartDatum.ToShortDateString() + " t/m " +
                    pubWeekStartDatum.AddDays(6).ToShortDateString() + ", bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (mcbProjects.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies een project, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (mcbUursoorten.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies een uursoort, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (!LeesAantal(tbUurAantal, out double aantal) || aantal <= 0)
            {
                ScriptaMessageBoxNew.Show("Geef een geldig aantal uren op, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (!LeesAantal(tbUurKilometer, out double kilometers) || kilometers < 0)
            {
                ScriptaMessageBoxNew.Show("Geef een geldig aantal kilometers op, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }

            // The combo values are written into the text boxes because the form fields saved by
            // base.Bewaar are read from these text boxes.
            tbUurProject.Text = mcbProjects.SelectedValue.ToString();
            tbUurSoort.Text = mcbUursoorten.SelectedValue.ToString();
            tbUurSoortCode.Text = mcbUursoorten.GetSelectedColumn("UursoortCode").ToString();
            tbUurJaar.Text = datum.Year.ToString();
            // The period is the calendar month of the date, for example 3 for a date in March.
            tbUurPeriode.Text = datum.Month.ToString();
            tbUurKilometer.Text = kilometers.ToString(CultureInfo.InvariantCulture);
            // The rate depends on employee, date, hour type and project. The hour type text must
            // be numeric, because Convert.ToInt32 throws otherwise.
            double tarief = await clMisaUurtarief.VindTariefUur(tbUurMedewerker.Text, datum, Convert.ToInt32(tbUurSoort.Text), tbUurProject.Text);
            tbUurTarief.Text = tarief.ToString(CultureInfo.InvariantCulture);

            // base.Bewaar runs last, so the computed hidden fields are filled before the form
            // fields are stored.
            await base.Bewaar();
        }

        private ScriptaTextBox Veld(string naam, string label, int y, int breedte = 120)
        {
            if (label != "")
            {
                // The label name drops the first two characters of the box name, so "tbUurDatum"
                // gets "lblUurDatum". The name must therefore be at least two characters long.
                Controls.Add(new ScriptaLabel { Name = "lbl" + naam.Substring(2), Text = label, AutoSize = true, Location = new Point(16, y + 3) });
            }
            // With an empty label the box is created invisible at the given y, which is how the
            // computed fields are made.
            ScriptaTextBox tb = new ScriptaTextBox { Name = naam, Location = new Point(130, y), Size = new Size(breedte, 22), Visible = label != "" };
            Controls.Add(tb);
            return tb;
        }

        /// <summary>
        /// The five computed fields are created after the visible ones and all placed at y 0,
        /// hidden and without labels.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            tbUurDatum = Veld("tbUurDatum", "Datum", 60);
            tbUurDatum.ScriptaDatumVeld = true;
            tbUurProject = Veld("tbUurProject", "Project", 90, 250);
            tbUurSoort = Veld("tbUurSoort", "Uursoort", 120, 250);
            tbUurAantal = Veld("tbUurAantal", "Uren", 150, 60);
            tbUurKilometer = Veld("tbUurKilometer", "Kilometers", 180, 60);
            tbUurKMOmschrijving = Veld("tbUurKMOmschrijving", "Omschrijving km", 210, 400);
            tbUurOmschrijving = Veld("tbUurOmschrijving", "Omschrijving", 240, 400);
            tbUurOmschrijving.Multiline = true;
            tbUurOmschrijving.Height = 80;
            tbUurMedewerker = Veld("tbUurMedewerker", "", 0);
            tbUurJaar = Veld("tbUurJaar", "", 0);
            tbUurPeriode = Veld("tbUurPeriode", "", 0);
            tbUurSoortCode = Veld("tbUurSoortCode", "", 0);
            tbUurTarief = Veld("tbUurTarief", "", 0);
            pnlScriptaVelden.Location = new Point(600, 60);
            Name = "FrmBelvoBexUrenInvoerMaint";
            Text = "Uurregel";
            Load += new EventHandler(FrmBelvoBexUrenInvoerMaint_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
