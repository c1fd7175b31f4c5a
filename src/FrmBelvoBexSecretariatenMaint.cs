/*
 * Edits one secretariat. The constructor lays out label/input pairs, Load fills them from the data
 * layer for an existing ID, and Bewaar checks the code and hands the form to Secretariaten to
 * save. Both Load and Bewaar await Formulieren.dtFormulierVeldenAsync before any data-layer call.
 * An ID of 1 or more loads and updates that record; any lower ID creates a new one.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.Secretariaten;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Onderhoud van één secretariaat via de datalaag Secretariaten (velden uit MAccFormulierVelden);
    /// pubSecretariatenID -1 is een nieuw secretariaat.
    /// </summary>
    public class FrmBelvoBexSecretariatenMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// The default -1 opens an empty form; a caller sets the ID before calling Show.
        /// </summary>
        public int pubSecretariatenID = -1;
        private ScriptaTextBox tbSecretariatenCode;

        public FrmBelvoBexSecretariatenMaint()
        {
            Name = "FrmBelvoBexSecretariatenMaint";
            Text = "Secretariaat";
            ClientSize = new Size(460, 260);
            Veld(new ScriptaTextBox() { Name = "tbSecretariatenID", ReadOnly = true, TabStop = false }, "Nummer", 60);
            tbSecretariatenCode = (ScriptaTextBox)Veld(new ScriptaTextBox() { Name = "tbSecretariatenCode" }, "Code", 90);
            Veld(new ScriptaTextBox() { Name = "tbSecretariatenNaam", Width = 300 }, "Naam", 120);
            Veld(new ScriptaCheckBox() { Name = "cbSecretariatenActief", Checked = true }, "Actief", 150);
            Veld(new ScriptaTextBox() { Name = "tbLogAantekening", Width = 300, Height = 50, Multiline = true }, "Aantekening", 180);
            Load += new EventHandler(FrmBelvoBexSecretariatenMaint_Load);
        }

        /// <summary>
        /// Puts the label at x 16, three pixels below the top of the input at x 120 so their text
        /// lines up, both at height Boven. Returns the input so the caller can keep a reference to
        /// it.
        /// </summary>
        private Control Veld(Control Invoer, string Label, int Boven)
        {
            Controls.Add(new ScriptaLabel() { Text = Label, Location = new Point(16, Boven + 3), AutoSize = true });
            Invoer.Location = new Point(120, Boven);
            Controls.Add(Invoer);
            return Invoer;
        }

        private async void FrmBelvoBexSecretariatenMaint_Load(object sender, EventArgs e)
        {
            // The data layer reads the field list synchronously, so it is read in first.
            await Formulieren.dtFormulierVeldenAsync();
            if (pubSecretariatenID > 0)
            {
                await new Secretariaten().LaadDataToForm(this, pubSecretariatenID);
            }
        }

        protected override async Task Bewaar()
        {
            if (tbSecretariatenCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een code voor dit secretariaat", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            await Formulieren.dtFormulierVeldenAsync();
            // pubNewSecretariaten is true for any ID below 1, so 0 also saves a new record, just
            // as -1 does.
            Secretariaten dlSecretariaat = new Secretariaten() { pubSecretariatenID = pubSecretariatenID, pubNewSecretariaten = pubSecretariatenID < 1 };
            if (pubSecretariatenID > 0)
            {
                // An existing record is loaded into the data-layer object before the form's values
                // are saved into it.
                await dlSecretariaat.LaadData();
            }
            // The form closes only when the save reports success; otherwise it stays open with the
            // user's entries.
            if (await dlSecretariaat.SaveDataFromForm(this))
            {
                Close();
            }
        }
    }
}
