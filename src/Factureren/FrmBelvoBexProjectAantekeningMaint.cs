/*
 * Edits a project note. A new entry is prefilled from the caller's project and note text, and an
 * existing one is loaded from the history by key. After a successful save the note is rebuilt as
 * date, user and text for the caller, pubBewaarKnopGebruikt is set, and the form closes.
 */
using System;
using System.Threading.Tasks;
using ScriptaUtil;
using BelvoBex.DataLayer.ProjectAantekeningHistorie;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Aantekening bij een project. Nieuw (pubKeyValueInt 0): de aantekening pubProjectAantekening van project
    /// pubProjectNummer (de projectcode) wordt bewerkt en als nieuwe regel in de historie bewaard; pubProjectAantekening
    /// krijgt daarna "datum gebruiker | tekst" terug voor het project. Met pubKeyValueInt wordt die historieregel bewerkt.
    /// </summary>
    public class FrmBelvoBexProjectAantekeningMaint : FrmBelvoBexBasisMaint
    {
        public string pubProjectNummer = "";
        public string pubProjectAantekening = "";
        /// <summary>
        /// This stays false when the form closes without a successful save, so
        /// pubProjectAantekening is only meaningful when it is true.
        /// </summary>
        public bool pubBewaarKnopGebruikt = false;

        private readonly ProjectAantekeningHistorie dlHistorie = new ProjectAantekeningHistorie();
        private readonly ScriptaTextBox tbHistorieProjectNummer;
        private readonly ScriptaTextBox tbHistorieAantekening;
        private readonly ScriptaCheckBox cbHistorieActief;

        public FrmBelvoBexProjectAantekeningMaint()
        {
            Name = "FrmBelvoBexProjectAantekeningMaint";
            Text = "Projectaantekening";
            ClientSize = new System.Drawing.Size(600, 320);
            tbHistorieProjectNummer = clFactuurVelden.Tekst(this, "tbHistorieProjectNummer", "Project", 60, 120);
            tbHistorieProjectNummer.ReadOnly = true;
            tbHistorieAantekening = clFactuurVelden.Tekst(this, "tbHistorieAantekening", "Aantekening", 90, 400, 160);
            cbHistorieActief = clFactuurVelden.Vink(this, "cbHistorieActief", "Actief", 260);
            Load += FrmBelvoBexProjectAantekeningMaint_Load;
        }

        private async void FrmBelvoBexProjectAantekeningMaint_Load(object sender, EventArgs e)
        {
            // Any key above zero loads that history entry; zero or a negative key starts a new
            // one.
            if (pubKeyValueInt > 0)
            {
                await dlHistorie.LaadDataToForm(this, pubKeyValueInt);
                return;
            }
            dlHistorie.pubHistorieID = -1;
            dlHistorie.pubHistorieLastChangeDate = DateTime.Now;
            tbHistorieProjectNummer.Text = pubProjectNummer;
            tbHistorieAantekening.Text = pubProjectAantekening;
            cbHistorieActief.Checked = true;
        }

        protected override async Task Bewaar()
        {
            // Text of only whitespace counts as empty, and nothing is saved.
            if (tbHistorieAantekening.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een aantekening in, bewaren afgebroken");
                return;
            }
            // On a failed save the form stays open and pubProjectAantekening keeps its old value.
            if (!await dlHistorie.SaveDataFromForm(this))
            {
                return;
            }
            // This is also built when an existing entry is edited: today's short date, a space,
            // the user, " | " and the trimmed text.
            pubProjectAantekening = DateTime.Today.ToShortDateString() + " " + Program.Gebruiker + " | " + tbHistorieAantekening.Text.Trim();
            pubBewaarKnopGebruikt = true;
            Close();
        }
    }
}
