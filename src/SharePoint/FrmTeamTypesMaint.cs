/*
 * An edit form for one team type. Six controls are placed on the form, the SPTypes data layer
 * fills them on load when pubKeyValueInt points at an existing type, and Bewaar writes them back.
 * A pubKeyValueInt of 0 or less means a new type, saved with pubTypeID -1 and pubNewSPTypes set.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPTypes;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Onderhoud van één team type via de datalaag SPTypes (velden uit MAccFormulierVelden);
    /// pubKeyValueInt is de TypeID, 0 is een nieuw type.
    /// </summary>
    public class FrmTeamTypesMaint : FrmBelvoBexBasisMaint
    {
        private ScriptaTextBox tbTypeCode;

        public FrmTeamTypesMaint()
        {
            Name = "FrmTeamTypesMaint";
            Text = "SP Type";
            tbTypeCode = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTypeCode", Width = 150 }, "Code", 60);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTypeDescription" }, "Omschrijving", 90);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTypeVolgorde", Width = 60 }, "Volgorde", 120);
            clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbTypeDefault" }, "Standaard", 150);
            // New types start as active.
            clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbTypeActief", Checked = true }, "Actief", 180);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTypeLogAantekening", Height = 60, Multiline = true }, "Aantekening", 210);
            ClientSize = new System.Drawing.Size(500, 320);
            Load += new EventHandler(FrmTeamTypesMaint_Load);
        }

        private async void FrmTeamTypesMaint_Load(object sender, EventArgs e)
        {
            // Only an existing type is loaded; a new type keeps the defaults set in the
            // constructor.
            if (pubKeyValueInt > 0)
            {
                // Opnieuw ingelezen, zodat het type zoals het nu in de database staat getoond wordt.
                await SPTypes.pubdtSPTypes(true);
                await new SPTypes().LaadDataToForm(this, pubKeyValueInt);
            }
        }

        protected override async Task Bewaar()
        {
            // The code is the one required field; without it nothing is saved and the form stays
            // open.
            if (tbTypeCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een code voor dit type", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // Example: key 12 gives pubTypeID 12 and pubNewSPTypes false, while key 0 gives -1 and
            // true.
            SPTypes dlType = new SPTypes() { pubTypeID = pubKeyValueInt > 0 ? pubKeyValueInt : -1, pubNewSPTypes = pubKeyValueInt < 1 };
            if (pubKeyValueInt > 0)
            {
                // An existing type's record is loaded before SaveDataFromForm is called; a new
                // type skips this step.
                await dlType.LaadData();
            }
            if (await dlType.SaveDataFromForm(this))
            {
                // The form closes only when SaveDataFromForm returns true.
                Close();
            }
        }
    }
}
