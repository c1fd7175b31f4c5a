/*
 * Edits one hourly-rate record in the branch's MA…UursoortTarieven table, whose key fields are
 * employee, hour type, advice type, product group, project and start date. On load, clMisaMCB
 * builds the combo boxes and ties each one to a number textbox. When a record number is given, the
 * combos are then filled from that record. When a previous-rate number is given, that record is
 * loaded as a template for a new rate. Bewaar validates the input, copies the combo selections
 * into the textboxes, finds or allocates the record number, ends the previous rate when one is
 * being succeeded, and then calls the base save.
 */
using Edneeis.Controls;
using ScriptaUtil;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexUursoortTarieven2015Maint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// Initial start date shown on load; it is overwritten when a previous-rate number is set.
        /// </summary>
        public DateTime pubIngangsDatum = DateTime.Today;
        /// <summary>
        /// Indien -1 dan nieuw record, indien groter dan 0 dan dit nummer zit in de database
        /// </summary>
        public int pubUursoortTariefNummer = -1; //-1 om een nieuw tarief aan te maken, indien ingevuld dan dit record laden
        /// <summary>
        /// Wordt gebruikt om de einddatum van het orginele tarief te zetten
        /// </summary>
        public int pubUursoortTariefNummerVorig = -1; //indien ingevuld, wordt de einddatum van vorig tarief gezet
        /// <summary>
        /// When non-empty, the employee combo is preselected with this value on load.
        /// </summary>
        public string pubEmployeeNumber = "";
        /// <summary>
        /// When non-empty, the project is fixed to this value and the project field is disabled.
        /// </summary>
        public string pubProject = "";

        /// <summary>
        /// Starts at -1, so the first advice type that is validated always differs from it and
        /// triggers a rebuild of the product-group list.
        /// </summary>
        private int AdviesSoort = -1; //gebruikt om te kijken of de gebruiker een mutatie in het scherm heeft gemaakt. Zo ja dan wordt het productgroeplijstje opnieuw gevuld

        /// <summary>
        /// These are only placeholders: Load replaces each one with the control the clMisaMCB
        /// helper adds to this.Controls, looked up by name, and Bewaar reads the selections from
        /// those controls.
        /// </summary>
        MultiColumnComboBox mcbEmployee = new MultiColumnComboBox();
        MultiColumnComboBox mcbUursoort = new MultiColumnComboBox();
        MultiColumnComboBox mcbAdviesSoort = new MultiColumnComboBox();
        MultiColumnComboBox mcbProductGroep = new MultiColumnComboBox();

        public FrmBelvoBexUursoortTarieven2015Maint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a single-quoted MySQL
        /// literal; null becomes "". Example: a'b becomes a''b.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        private void scriptaLabel7_Click(object sender, EventArgs e)
        {

        }

        protected override async Task Bewaar()
        {
            if (!Formulieren.TestDatum(tbUursoortTariefStartDatum))
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Vul nog een ingangsdatum voor dit tarief in");
                tbUursoortTariefStartDatum.Select();
                return;
            }

            // Rates must start on the first of the month. A start of 15 March is rewritten to 1
            // March, the user is told, and the save continues.
            if (Convert.ToDateTime(tbUursoortTariefStartDatum.Text).Day != 1)
            {
                DateTime DatumTemp = Convert.ToDateTime(tbUursoortTariefStartDatum.Text);
                tbUursoortTariefStartDatum.Text = new DateTime(DatumTemp.Year, DatumTemp.Month, 1).ToShortDateString();
                ScriptaUtil.ScriptaMessageBoxNew.Show("Uurtarieven kunnen alleen per de eerste van de maand ingaan omdat het samenvatten proces alleen tarieven per maand berekent. Dit is automatisch aangepast");
            }

            if (!Formulieren.TestDatum(tbUursoortTariefEindDatum, true))
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Dit is geen geldige einddatum, einddatum tarief wordt over het algemeen automatisch ingevuld bij een nieuw tarief");
                tbUursoortTariefEindDatum.Select();
                return;
            }
            try
            {
                // The result is parsed only to reject text that is not a number in the current
                // culture; the value is discarded and the textbox text is saved as typed.
                Convert.ToDouble(tbUursoortTarief.Text, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Tarief niet tot een bedrag kunnen herleiden, bewaren afgebroken");
                tbUursoortTarief.Select();
                return;
            }

            // At least one of employee, product group or advice type must be chosen; the hour type
            // may stay empty.
            if (mcbEmployee.SelectedIndex == -1 && mcbProductGroep.SelectedIndex == -1 && mcbAdviesSoort.SelectedIndex == -1)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Het kiezen van een medewerker (mag ook KM zijn), productgroep of adviessoort is verplicht, bewaren afgebroken");
                mcbEmployee.Select();
                return;
            }

            // Without a selection, the employee textbox keeps its current content, for example the
            // value from a loaded record.
            if (mcbEmployee.SelectedIndex != -1)
            {
                tbUursoortTariefEmployee.Text = mcbEmployee.SelectedValue.ToString();
            }

            // An unchosen product group, hour type or advice type is stored as "0" rather than
            // left empty.
            if (mcbProductGroep.SelectedIndex == -1)
            {
                tbProductGroepNummer.Text = "0";
            }
            else
            {
                tbProductGroepNummer.Text = mcbProductGroep.SelectedValue.ToString();
            }

            tbUursoortNummer.Text = "";
            if (mcbUursoort.SelectedIndex != -1)
            {
                tbUursoortNummer.Text = mcbUursoort.SelectedValue.ToString();
            }
            else
            {
                tbUursoortNummer.Text = "0";
            }

            tbAdviesSoortNummer.Text = "";
            if (mcbAdviesSoort.SelectedIndex != -1)
            {
                tbAdviesSoortNummer.Text = mcbAdviesSoort.SelectedValue.ToString();
            }
            else
            {
                tbAdviesSoortNummer.Text = "0";
            }

            
            // A number is looked up only for a new record. An existing record keeps the number it
            // was loaded with.
            if (tbUursoortTariefNummer.Text == "")
            {
                // Succeeding a previous rate: that record is closed on the day before the new
                // start, for example a new start of 1 April gives the old rate an end date of 31
                // March.
                if (pubUursoortTariefNummerVorig > -1)
                {
                    //einddatum van oude tarief op vorige dag van nieuwe startdatum
                    await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UursoortTarieven set UursoortTariefEindDatum = " + ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(tbUursoortTariefStartDatum.Text).AddDays(-1)) + " where UurSoortTariefNummer = " + pubUursoortTariefNummerVorig.ToString());
                }
                else
                {
                    //Lege medewerker is prima om te kijken of dit een bestaande regel is
                    string SQL = "Select * from MA" + Program.VestigingString + "UursoortTarieven where UursoortTariefEmployee = '" + SqlTekst(tbUursoortTariefEmployee.Text) + "'";
                    // The steps above always fill these three fields, so each condition holds here
                    // and all three columns take part in the match.
                    if (tbUursoortNummer.Text != "")
                    {
                        SQL += " and UursoortNummer = " + tbUursoortNummer.Text;
                    }
                    if (tbAdviesSoortNummer.Text != "")
                    {
                        SQL += " and AdviesSoortNummer = " + tbAdviesSoortNummer.Text;
                    }
                    if (tbProductGroepNummer.Text != "")
                    {
                        SQL += " and ProductGroepNummer = " + tbProductGroepNummer.Text;
                    }
                    SQL += " and UursoortProject = '" + SqlTekst(tbUursoortProject.Text) + "'";
                    SQL += " and UursoortTariefStartDatum = " + ScriptaMySql.MaakMySqlDatum(tbUursoortTariefStartDatum.Text);
                    DataTable dt = await clMisaData.dtAlgemeenAsync(SQL);
                    // A row with the same key and start date already exists, so its number is
                    // reused and the save overwrites that row instead of adding a duplicate.
                    if (dt.Rows.Count > 0)
                    {
                        tbUursoortTariefNummer.Text = dt.Rows[0]["UursoortTariefNummer"].ToString();
                    }
                }
            }

            if (tbUursoortTariefNummer.Text == "")
            {
                // Still no number, so the next number is taken from the system table by name.
                int intHighestUursoorttariefNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UursoortTariefNummer");
                tbUursoortTariefNummer.Text = intHighestUursoorttariefNummer.ToString();
            }

            // The user, machine and date are filled in before base.Bewaar runs.
            tbUursoortTariefGebruiker.Text = Program.Gebruiker;
            tbUursoortTariefComputer.Text = System.Environment.MachineName;
            tbUursoortTariefDatum.Text = System.DateTime.Today.ToShortDateString();

            await clMisaData.VerversStamtabellen();

            await base.Bewaar();

            // A program-wide flag makes this reminder appear only once per run of the program.
            if (!Program.pubMededelingUurtarievenWeergegeven)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Uurtarieven worden berekend bij invoeren en samenvatten. Als er dus uren herberekend moeten worden tegen dit nieuwe tarief svp betreffende periode opnieuw samenvatten");
                Program.pubMededelingUurtarievenWeergegeven = true;
            }
        }

        private async void FrmBelvoBexUursoortTarieven2015Maint_Load(object sender, EventArgs e)
        {
            tbUursoortTariefStartDatum.Text = pubIngangsDatum.ToShortDateString();
            if (pubProject != "")
            {
                tbUursoortProject.Text = pubProject;
                tbUursoortProject.Enabled = false;//In de medewerkerstariefen kan geen project gewijzigd worden
            }

            // The helper creates the employee combo for today's date; the field then takes the
            // control it added to the form, looked up by name.
            await clMisaMCB.mcbEmployeeCreate(this, tbUursoortTariefEmployee, ttScripta, System.DateTime.Today, true);
            mcbEmployee = (MultiColumnComboBox)this.Controls["mcbEmployee"];
            if (pubEmployeeNumber == "")
            {
                mcbEmployee.SelectedIndex = -1;
            }
            else
                mcbEmployee.SelectedValue = pubEmployeeNumber;

            clMisaMCB.mcbAdviesSoortCreate(this, tbAdviesSoortNummer, ttScripta);
            mcbAdviesSoort = (MultiColumnComboBox)this.Controls["mcbAdviesSoort"];
            mcbAdviesSoort.SelectedIndex = -1;
            mcbAdviesSoort.Validated += mcbAdviesSoort_Validated;

            // With no advice type yet, the product-group list is built unfiltered. Otherwise it is
            // filtered by that type, and the type is remembered in AdviesSoort so that validation
            // does not rebuild the list again.
            if (tbAdviesSoortNummer.Text == "")
            {
                await clMisaMCB.mcbProductGroepCreate(this, tbProductGroepNummer, ttScripta);
            }
            else
            {
                AdviesSoort = Convert.ToInt32(tbAdviesSoortNummer.Text);
                clMisaMCB.mcbProductGroepCreate(this, tbProductGroepNummer, AdviesSoort, ttScripta);
            }

            mcbProductGroep = (MultiColumnComboBox)this.Controls["mcbProductGroep"];
            mcbProductGroep.SelectedIndex = -1;

            await clMisaMCB.mcbUursoortenCreate(this, tbUursoortNummer, -1, ttScripta);
            mcbUursoort = (MultiColumnComboBox)this.Controls["mcbUursoorten"];
            mcbUursoort.SelectedIndex = -1;


            // With a previous-rate number, that record is loaded so its fields serve as the
            // starting values of the new rate.
            if (pubUursoortTariefNummerVorig > -1)
            {
                pubUursoortTariefNummer = pubUursoortTariefNummerVorig;
            }

            if (pubUursoortTariefNummer > -1)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubUursoortTariefNummer);

                if (tbUursoortTariefEmployee.Text != "")
                {
                    mcbEmployee.SelectedValue = tbUursoortTariefEmployee.Text;
                }

                if (tbAdviesSoortNummer.Text != "")
                {
                    mcbAdviesSoort.SelectedValue = tbAdviesSoortNummer.Text;
                    // The handler is called directly so the product-group list is rebuilt for the
                    // loaded advice type before the product group is selected below; if the order
                    // is reversed, the selection may be missing from the list.
                    mcbAdviesSoort_Validated(new object(), new EventArgs());

                }

                if (tbProductGroepNummer.Text != "")
                {
                    mcbProductGroep.SelectedValue = tbProductGroepNummer.Text;
                }

                if (tbUursoortNummer.Text != "")
                {
                    mcbUursoort.SelectedValue = tbUursoortNummer.Text;
                }

            }

            // The number is cleared so Bewaar takes the new-record path, which closes the previous
            // rate. The start date moves to today; in January it becomes 1 January of this year,
            // and in December it becomes 1 January of the next year, so 20 December of year Y
            // gives 1 January of Y+1. Other months keep today, which Bewaar moves to the first of
            // the month.
            if (pubUursoortTariefNummerVorig > -1)
            {
                tbUursoortTariefNummer.Text = "";
                tbUursoortTariefStartDatum.Text = System.DateTime.Today.ToShortDateString();
                if (System.DateTime.Today.Month == 1)
                {
                    tbUursoortTariefStartDatum.Text = new DateTime(DateTime.Today.Year, 1, 1).ToShortDateString();
                }
                if (System.DateTime.Today.Month == 12)
                {
                    tbUursoortTariefStartDatum.Text = new DateTime(DateTime.Today.Year + 1, 1, 1).ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Copies the chosen advice type into its textbox. When it differs from the last one used,
        /// the product-group combo is rebuilt with only that type's groups, and the previous
        /// product group is then selected again if one is set.
        /// </summary>
        private void mcbAdviesSoort_Validated(object sender, EventArgs e)
        {
            try
            {
                // Only this check is inside the try. With no selection, the method returns before
                // anything is changed.
                if (mcbAdviesSoort.SelectedIndex == -1)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                string foutBericht = "Foutmelding mcbbAdviesSoort_Validated: " + ex.Message;
                if (Program.ScriptaMedewerker)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show(foutBericht);
                }
                else
                {
                    clAsync.FireAndForget(ScriptaUtil.Formulieren.ScriptaFoutmeldingAsync(foutBericht, "mcbAdviesSoort_Validated", ex.StackTrace.ToString()));
                }
            }
            tbAdviesSoortNummer.Text = mcbAdviesSoort.SelectedValue.ToString();

            if (Convert.ToInt32(tbAdviesSoortNummer.Text) != AdviesSoort)
            {
                mcbAdviesSoort.Select();
                AdviesSoort = Convert.ToInt32(tbAdviesSoortNummer.Text);
                try
                {
                    clMisaMCB.mcbProductGroepCreate(this, tbProductGroepNummer, AdviesSoort, ttScripta);
                }
                catch (Exception exp)
                {
                    if (Program.ScriptaMedewerker)
                    {
                            ScriptaUtil.ScriptaMessageBoxNew.Show("Verwijderen mcbProductGroep niet gelukt\r\n" + exp.Message);
                    }
                }
            }

            // The create helper may have put a new control on the form, so the field looks it up
            // by name again before selecting.
            mcbProductGroep = (MultiColumnComboBox)this.Controls["mcbProductGroep"];
            if (tbProductGroepNummer.Text != "")
            {
                mcbProductGroep.SelectedValue = tbProductGroepNummer.Text;
            }
            else
                mcbProductGroep.SelectedIndex = -1;

        }

        /// <summary>
        /// Opens a calendar that starts at the current start date when it is valid and otherwise at
        /// today, and writes the chosen date back into the start-date textbox.
        /// </summary>
        private void knKiesIngangsDatum_Click(object sender, EventArgs e)
        {
            clKalender kalender = new clKalender();
            if (Formulieren.TestDatum(tbUursoortTariefStartDatum))
            {
                kalender.pubDatumInitieel = Convert.ToDateTime(this.tbUursoortTariefStartDatum.Text);
            }
            else
            {
                kalender.pubDatumInitieel = DateTime.Today;
            }
            kalender.pubTextboxReferentie = tbUursoortTariefStartDatum;
            kalender.Show();
        }

        private void tbUursoortTariefStartDatum_Leave(object sender, EventArgs e)
        {
            Formulieren.TestDatum(tbUursoortTariefStartDatum, true);
        }

        /// <summary>
        /// Same as the start-date picker, but for the end date, and with no initial date set.
        /// </summary>
        private void knTariefEinddatum_Click(object sender, EventArgs e)
        {
            clKalender kalender = new clKalender();

            kalender.pubTextboxReferentie = tbUursoortTariefEindDatum;
            kalender.Show();
        }
    }
}
