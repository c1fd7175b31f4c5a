/*
 * An edit form for one tenant. Four controls are placed on the form, the SPTennants data layer
 * fills them on load when pubKeyValueInt points at an existing tenant, and Bewaar writes them
 * back. A key of 0 or less means a new tenant.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPTennants;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Onderhoud van één tennant via de datalaag SPTennants (velden uit MAccFormulierVelden);
    /// pubKeyValueInt is de TennantID, 0 is een nieuwe tennant.
    /// </summary>
    public class FrmTennantMaint : FrmBelvoBexBasisMaint
    {
        private ScriptaTextBox tbTennantCode;

        public FrmTennantMaint()
        {
            Name = "FrmTennantMaint";
            Text = "SP Tennant";
            tbTennantCode = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTennantCode", Width = 150 }, "Code", 60);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTennantNaam" }, "Naam", 90);
            // New tenants start as active.
            clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbTennantActief", Checked = true }, "Actief", 120);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTennantLogAantekening", Height = 60, Multiline = true }, "Aantekening", 150);
            Load += new EventHandler(FrmTennantMaint_Load);
        }

        private async void FrmTennantMaint_Load(object sender, EventArgs e)
        {
            // Only an existing tenant is loaded; a new tenant keeps the constructor defaults.
            if (pubKeyValueInt > 0)
            {
                // Opnieuw ingelezen, zodat de tennant zoals hij nu in de database staat getoond wordt.
                await SPTennants.pubdtSPTennants(true);
                await new SPTennants().LaadDataToForm(this, pubKeyValueInt);
            }
        }

        protected override async Task Bewaar()
        {
            // The code is the one required field; without it nothing is saved and the form stays
            // open.
            if (tbTennantCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een code voor deze tennant", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // Example: key 5 gives pubTennantID 5 and pubNewSPTennants false, while 0 or less
            // gives -1 and true.
            SPTennants dlTennant = new SPTennants() { pubTennantID = pubKeyValueInt > 0 ? pubKeyValueInt : -1, pubNewSPTennants = pubKeyValueInt < 1 };
            if (pubKeyValueInt > 0)
            {
                // An existing tenant's record is loaded before SaveDataFromForm is called.
                await dlTennant.LaadData();
            }
            if (await dlTennant.SaveDataFromForm(this))
            {
                // The form closes only when SaveDataFromForm returns true.
                Close();
            }
        }
    }
}
