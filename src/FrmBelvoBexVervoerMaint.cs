/*
 * Maintenance form for one transport mode. On load it fills its fields from the stored record only
 * when pubVervoerNummer is positive. Bewaar rejects a missing or too short code or description
 * with a message and stops, and otherwise hands the actual save to the base class. When Standaard
 * is checked, VervoerDefault is first cleared on every row of the branch's Vervoer table before
 * the base save runs.
 */
using ScriptaUtil;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexVervoerMaint : FrmBelvoBexBasisMaintScriptaVelden
    {
        /// <summary>
        /// -1 marks a new record: the load handler only loads data for values above 0.
        /// </summary>
        public int pubVervoerNummer = -1;

        #region constructors

        public FrmBelvoBexVervoerMaint()
        {
            InitializeComponent();
        }
        #endregion

        protected override async Task Bewaar()
        {
            if (tbVervoerCode.Text == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een code voor deze vervoerwijze", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            // Reached only with a non-empty code, so this message covers short codes: "AB" is
            // refused, "ABC" passes.
            if (tbVervoerCode.Text.Length < 3)
            {
                ScriptaMessageBoxNew.Show("Geef nog een code met een minimale lengte van 3 tekens voor deze vervoerwijze", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            if (tbVervoerOmschrijving.Text == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een omschrijving voor deze vervoerwijze", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            // A description of 9 characters is refused, one of 10 passes.
            if (tbVervoerOmschrijving.Text.Length < 10)
            {
                ScriptaMessageBoxNew.Show("Geef nog een omschrijving van tenminste 10 tekens voor deze vervoerwijze", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            pubNaamSysteemTabelWaarde = "VervoerNummer";

            // Als standaard aangevinkt is, eerst de rest uitschakelen
            if (cbVervoerDefault.Checked)
            {
                // This update also hits the row being edited, so it must run before base.Bewaar;
                // run afterwards it would clear the flag just saved.
                await clMisaData.RunSQL($"Update MA{Program.VestigingString}Vervoer set VervoerDefault = false");
            }

            await base.Bewaar();
        }


        private async void FrmBelvoBexVervoerMaint_Load(object sender, EventArgs e)
        {
            // A new record (-1) keeps its designer defaults, with Actief checked.
            if (pubVervoerNummer > 0)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubVervoerNummer);
            }
        }

        private void tbVervoerCode_Leave(object sender, EventArgs e)
        {
            // Applied when focus leaves the box, so the code is upper case before Bewaar checks
            // and saves it.
            tbVervoerCode.Text = tbVervoerCode.Text.ToUpper();
        }
    }
}
