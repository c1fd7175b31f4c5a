/*
 * Shows one employee's worked and contract hours for a week in read-only boxes and lets the user
 * set the hours to compensate and a description. The caller fills the public fields before showing
 * the form. Load formats them, Bewaar parses and checks the compensation and closes the form, and
 * the caller then reads pubUrenCompensatie and pubUrenOmschrijving.
 */
using ScriptaUtil;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexEmployeeCompensationMaint : FrmBelvoBexBasisMaint
    {

        /// <summary>
        /// A value of zero counts as not set: Load then warns and leaves every box empty.
        /// </summary>
        public double pubUrenGewerkt;
        public double pubUrenContract;
        public string pubMedewerker;
        public int pubWeek;
        public int pubJaar;
        public double pubUrenCompensatie;
        public string pubUrenOmschrijving;

        public FrmBelvoBexEmployeeCompensationMaint()
        {
            InitializeComponent();
           
        }

        private void FrmBelvoBexEmployeeCompensationMaint_Load(object sender, EventArgs e)
        {
            if (pubUrenGewerkt == 0)
            {
                ScriptaMessageBoxNew.Show("pubUrenGewerkt niet ingesteld, waarschuw Voorbeeldsoft Helpdesk");
                return;
            }
            else if (pubUrenContract == 0)
            {
                ScriptaMessageBoxNew.Show("pubUrenContract niet ingesteld, waarschuw Voorbeeldsoft Helpdesk");
                return;
            }

            tbUrenGewerkt.Text = pubUrenGewerkt.ToString("n2");
            tbUrenContract.Text = pubUrenContract.ToString("n2");
            // Example: 42 worked and 38 contract hours give a difference of 4.00, and the same
            // 4.00 is proposed as the compensation.
            tbUrenVerschil.Text = (pubUrenGewerkt - pubUrenContract).ToString("n2");
            tbUrenCompensatie.Text = (pubUrenGewerkt - pubUrenContract).ToString("n2");
            tbOmschrijving.Text = "Meeruren week " + pubWeek.ToString() + ", " + pubJaar.ToString();
            
        }

        protected override async Task Bewaar()
        {
            await System.Threading.Tasks.Task.Delay(1);

            try
            {
                // If the text does not parse, the save stops and the form stays open.
                pubUrenCompensatie = Convert.ToDouble(tbUrenCompensatie.Text);
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Uren compensatie konden niet tot een aantal herleid worden, bewaren afgebroken");
                return;
            }

            // With 4.00 extra hours, a compensation of 5 is refused and 3 is kept.
            if (pubUrenCompensatie > pubUrenGewerkt - pubUrenContract)
            {
                ScriptaMessageBoxNew.Show("Alleen de meeruren ten opzichte van de standaard komen in aanmerking om gecompenseerd te worden");
                return;
            }

            // The description is set only after a successful check, so the caller can take a null
            // value to mean the form was closed without saving.
            pubUrenOmschrijving = tbOmschrijving.Text;
            this.Close();

        }

        private void tbOmschrijving_Leave(object sender, EventArgs e)
        {
            // Each time focus leaves the box, every double quote becomes two backticks.
            tbOmschrijving.Text = tbOmschrijving.Text.Replace("\"", "``");
        }
    }
}
