/*
 * Maintains one hour type record and lets the user add dated rates to it. On Shown the form loads
 * the active product groups, closing itself if there are none, builds product-group and employee
 * combo boxes over the number text boxes, and loads the stored record when pubUursoortNummer is
 * positive. A save runs BewaarControleer, which checks the input and fills the number and audit
 * fields, then stores the record and flags the opening select form to refresh. Saving a rate first
 * saves the hour type the same way, then inserts one row into the rate table.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using MisaRelatieBeheer;
using ScriptaUtil;
using System.Globalization;
using static ScriptaUtil.ScriptaMySql;


namespace BelvoBex
{
    public partial class FrmBelvoBexUursoortenMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// When set, this must be a FrmBelvoBexUursoortenSelect, because a successful save casts it
        /// to that type to set pubVervers.
        /// </summary>
        public Form pubSelectForm;
        /// <summary>
        /// -1 stands for a new hour type; only a value above zero makes Shown load a stored record.
        /// </summary>
        public int pubUursoortNummer = -1;
        /// <summary>
        /// Product group to preselect; -1 leaves the combo box empty.
        /// </summary>
        public int pubUursoortProductGroepNummer = -1;
        /// <summary>
        /// Replaced on Shown by the control that clMisaMCB adds under the name "mcbProductGroep";
        /// until then this instance only keeps the field non-null.
        /// </summary>
        MultiColumnComboBox mcbProductGroep = new MultiColumnComboBox();
        MultiColumnComboBox mcbEmployee = new MultiColumnComboBox();

        public FrmBelvoBexUursoortenMaint()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexUursoortenMaint_Shown(object sender, EventArgs e)
        {
            DataTable dtProductGroepen = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep " +
                "where ProductGroepActief = true order by ProductGroepCode;", "", false);
            // BewaarControleer requires a chosen product group, so without any groups no record
            // could ever be saved.
            if (dtProductGroepen.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Nog geen productgroepen gedefinieerd, formulier wordt gesloten");
                Close();
                return;
            }

            clMisaMCB.mcbProductGroepCreate(this, tbProductGroepNummer, dtProductGroepen, ttScripta);
            // Looked up by name because the create helper adds the combo box to the form's
            // Controls itself.
            mcbProductGroep = (MultiColumnComboBox)Controls["mcbProductGroep"];

            if (pubUursoortProductGroepNummer == -1)
            {
                mcbProductGroep.SelectedIndex = -1;
            }
            else
            {
                mcbProductGroep.SelectedValue = pubUursoortProductGroepNummer;
            }

            await clMisaMCB.mcbEmployeeCreate(this, tbMedewerker, ttScripta);
            mcbEmployee = (MultiColumnComboBox)Controls["mcbEmployee"];
            mcbEmployee.SelectedIndex = -1;

            if (pubUursoortNummer > 0)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubUursoortNummer);
                // Loading refills tbProductGroepNummer, so the combo box is set again from the
                // stored number, overriding the preselection above.
                mcbProductGroep.SelectedValue = tbProductGroepNummer.Text;
            }
        }

        protected override async Task Bewaar()
        {
            // The form closes only on success, so after a failed check the user's input stays on
            // screen.
            if (!await BewaarFormulier())
            {
                return;
            }

            Close();
        }

        private async Task<bool> BewaarFormulier()
        {
            if (!await BewaarControleer())
            {
                return false;
            }

            await clBelvoBexUtil.SaveStamgegevens(this);

            if (pubSelectForm != null)
            {
                ((FrmBelvoBexUursoortenSelect)pubSelectForm).pubVervers = true;
            }

            return true;
        }

        private async Task<bool> BewaarControleer()
        {
            if (tbUursoortCode.Text == "")
            {
                ScriptaMessageBoxNew.Show("Geef een uursoortcode, bewaren afgebroken");
                return false;
            }
            if (tbUursoortOmschrijving.Text == "")
            {
                ScriptaMessageBoxNew.Show("Geef een omschrijving van de uursoort, bewerking afgebroken");
                return false;
            }
            if (mcbProductGroep.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies nog een productgroep voor deze uursoort, bewaren afgebroken");
                return false;
            }

            // An empty number marks a new record, and a fresh number is drawn only after the three
            // checks pass; later saves reuse the number now in the box.
            if (tbUursoortNummer.Text == "")
            {
                int intUursoortNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UursoortNummer");
                tbUursoortNummer.Text = intUursoortNummer.ToString();
            }

            // Copies the combo choice back into the text box that SaveStamgegevens stores, and
            // stamps the current user, machine and date on every save.
            tbProductGroepNummer.Text = mcbProductGroep.SelectedValue.ToString();
            tbUursoortGebruiker.Text = Program.Gebruiker;
            tbUursoortComputer.Text = Environment.MachineName;
            tbUursoortDatum.Text = System.DateTime.Today.ToShortDateString();
            return true;
        }

        private void scriptaLabel8_Click(object sender, EventArgs e)
        {

        }

        private void vulDGV()
        {
        }

        private async void knBewaarTarief_Click(object sender, EventArgs e)
        {
            if (!BewaarVoorbereiden())
            {
                return;
            }

            double dTarief;
            DateTime dtIngangsdatum;
            // Both values are checked before anything is saved, so bad input changes nothing;
            // AllowThousands also accepts group separators, such as "1.250,00" read as 1250 in a
            // Dutch culture.
            if (!double.TryParse(tbTarief.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dTarief) ||
                !DateTime.TryParse(tbIngangsdatum.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dtIngangsdatum))
            {
                ScriptaMessageBoxNew.Show("Geef een geldig tarief en een geldige ingangsdatum, bewaren afgebroken");
                return;
            }

            if (!await BewaarFormulier())
            {
                return;
            }

            // The rate number is drawn only after the hour type was saved, so a failed save uses
            // up no number.
            int iTariefNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UursoortTariefNummer");
            // Number, date and rate are read in the current culture and written in invariant form,
            // so a rate typed as "12,50" reaches the SQL as 12.5. Date and rate were checked before
            // the hour type was saved.
            await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "UursoortTarieven (UursoortTariefNummer, UursoortNummer, " +
                 "UursoortTariefStartDatum, UursoortTarief, UursoortTariefComputer, UursoortTariefDatum, UursoortTariefGebruiker) " +
                 "values (" + iTariefNummer.ToString() + ", " + Convert.ToInt32(tbUursoortNummer.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture) + ", " +
                 MaakMySqlDatum(dtIngangsdatum) + ", " + dTarief.ToString(CultureInfo.InvariantCulture) +
                 ", '" + Environment.MachineName + "', " + MaakMySqlDatum(DateTime.Today) + ", " +
                 "'" + (Program.Gebruiker ?? "").Replace("'", "''") + "')");

            // The inputs and the employee choice are cleared so that the next rate starts empty.
            tbTarief.Text = "";
            tbIngangsdatum.Text = "";
            mcbEmployee.SelectedIndex = -1;

            vulDGV();
        }

        private bool BewaarVoorbereiden()
        {
            // The selected employee's number goes into tbMedewerker; with no selection the box is
            // emptied.
            if (mcbEmployee.SelectedIndex != -1)
            {
                tbMedewerker.Text = mcbEmployee.SelectedValue.ToString();
            }
            else
            {
                tbMedewerker.Text = "";
            }
            return true;
        }
    }
}
