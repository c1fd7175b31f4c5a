/*
 * Edits one metadata column record through the SPKolommen data layer. The form is passed whole to
 * LaadDataToForm and SaveDataFromForm, together with controls named after the column fields, such
 * as tbKolomCode and cbKolomActief. On Load the type field is replaced by a list, and an existing
 * column (positive pubKeyValueInt) is then read into the form. Saving checks the code, builds a
 * data layer object for a new or an existing column, saves it, and closes the form only when the
 * save succeeds.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPKolommen;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Onderhoud van één metadata kolom via de datalaag SPKolommen (velden uit MAccFormulierVelden);
    /// pubKeyValueInt is de KolomID, 0 is een nieuwe kolom.
    /// </summary>
    public class FrmKolommenMaint : FrmBelvoBexBasisMaint
    {
        private ScriptaTextBox tbKolomCode;
        private ScriptaTextBox tbKolomType;

        public FrmKolommenMaint()
        {
            Name = "FrmKolommenMaint";
            Text = "SP Kolom";
            // The fields are stacked 30 pixels apart from y 60.
            tbKolomCode = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomCode", Width = 150 }, "Code", 60);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomDisplayName" }, "Weergavenaam", 90);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomInternalName" }, "Interne naam", 120);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomGroup" }, "Groep", 150);
            // A new column starts with list "Documenten" and with both checkboxes set; loading an
            // existing column replaces these values.
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomList", Text = "Documenten" }, "Lijst", 180);
            tbKolomType = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomType", Width = 150 }, "Type", 210);
            clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbKolomAddToDefaultView", Checked = true }, "In standaardweergave", 240);
            clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbKolomActief", Checked = true }, "Actief", 270);
            clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbKolomLogAantekening", Height = 60, Multiline = true }, "Aantekening", 300);
            ClientSize = new System.Drawing.Size(500, 400);
            Load += new EventHandler(FrmKolommenMaint_Load);
        }

        private async void FrmKolommenMaint_Load(object sender, EventArgs e)
        {
            // Het type (Text of MultiChoice) wordt gekozen uit een lijst die de plaats van tbKolomType inneemt.
            await clMisaMCB.mcbSPColumnTypesCreate(this, tbKolomType, ttScripta);
            // Only a positive key loads data; 0 keeps the defaults for a new column.
            if (pubKeyValueInt > 0)
            {
                // Opnieuw ingelezen, zodat de kolom zoals hij nu in de database staat getoond wordt.
                await SPKolommen.pubdtSPKolommen(true);
                await new SPKolommen().LaadDataToForm(this, pubKeyValueInt);
            }
        }

        protected override async Task Bewaar()
        {
            if (tbKolomCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een code voor deze kolom", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // Any key below 1 is treated as new: the ID becomes -1 and the new flag is set. A
            // positive key is the ID of the column to update.
            SPKolommen dlKolom = new SPKolommen() { pubKolomID = pubKeyValueInt > 0 ? pubKeyValueInt : -1, pubNewSPKolommen = pubKeyValueInt < 1 };
            if (pubKeyValueInt > 0)
            {
                // An existing column is loaded from the database first, and SaveDataFromForm is
                // called on it afterwards.
                await dlKolom.LaadData();
            }
            // When the save reports failure, the form stays open with the input intact.
            if (await dlKolom.SaveDataFromForm(this))
            {
                Close();
            }
        }
    }
}
