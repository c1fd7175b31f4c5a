/*
 * Edits an invoicing note for a project and period. A new note is made from the caller's project
 * code, project leader and period, and an existing one is opened by key. Load prefills or loads
 * through the FactuurAantekeningHistorie data layer. Bewaar refuses empty text and closes only
 * after that layer reports a successful save.
 */
using System;
using System.Threading.Tasks;
using ScriptaUtil;
using BelvoBex.DataLayer.FactuurAantekeningHistorie;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Aantekening bij het factureren van een project in een periode. pubKeyValueInt -1 (of 0) maakt een nieuwe
    /// aantekening voor pubProjectCode, pubProjectLeider en pubPeriode; anders wordt die aantekening bewerkt.
    /// </summary>
    public class frmBelvoBexFactuurAantekeningMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// If left at -1, the period box shows "-1" for a new note.
        /// </summary>
        public int pubPeriode = -1;
        public string pubProjectCode = "";
        public string pubProjectLeider = "";

        /// <summary>
        /// There is one data-layer instance per form, shared by Load and Bewaar, so what Load sets
        /// on it is still there when saving.
        /// </summary>
        private readonly FactuurAantekeningHistorie dlAantekening = new FactuurAantekeningHistorie();
        private readonly ScriptaTextBox tbFactuurAantekeningProjectNummer;
        private readonly ScriptaTextBox tbFactuurAantekeningProjectLeider;
        private readonly ScriptaTextBox tbFactuurAantekeningPeriode;
        private readonly ScriptaTextBox tbFactuurAantekeningAantekening;
        private readonly ScriptaCheckBox cbFactuurAantekeningGezien;
        private readonly ScriptaCheckBox cbFactuurAantekeningActief;

        public frmBelvoBexFactuurAantekeningMaint()
        {
            Name = "frmBelvoBexFactuurAantekeningMaint";
            Text = "Factuuraantekening";
            ClientSize = new System.Drawing.Size(600, 380);
            tbFactuurAantekeningProjectNummer = clFactuurVelden.Tekst(this, "tbFactuurAantekeningProjectNummer", "Project", 60, 120);
            tbFactuurAantekeningProjectLeider = clFactuurVelden.Tekst(this, "tbFactuurAantekeningProjectLeider", "Projectleider", 90, 120);
            tbFactuurAantekeningPeriode = clFactuurVelden.Tekst(this, "tbFactuurAantekeningPeriode", "Periode", 120, 60);
            tbFactuurAantekeningAantekening = clFactuurVelden.Tekst(this, "tbFactuurAantekeningAantekening", "Aantekening", 150, 400, 150);
            cbFactuurAantekeningGezien = clFactuurVelden.Vink(this, "cbFactuurAantekeningGezien", "Gezien", 310);
            cbFactuurAantekeningActief = clFactuurVelden.Vink(this, "cbFactuurAantekeningActief", "Actief", 335);
            Load += FrmBelvoBexFactuurAantekeningMaint_Load;
        }

        private async void FrmBelvoBexFactuurAantekeningMaint_Load(object sender, EventArgs e)
        {
            // Keys of zero or below all take the new-note path, so 0 and -1 behave the same.
            if (pubKeyValueInt > 0)
            {
                await dlAantekening.LaadDataToForm(this, pubKeyValueInt);
                return;
            }
            // Marking the data layer as new, with ID -1 and the current time, separates this path
            // from the loaded one; the loaded path sets none of these.
            dlAantekening.pubNewFactuurAantekeningHistorie = true;
            dlAantekening.pubFactuurAantekeningID = -1;
            dlAantekening.pubFactuurAantekeningLastChangeDate = DateTime.Now;
            tbFactuurAantekeningProjectNummer.Text = pubProjectCode;
            tbFactuurAantekeningProjectLeider.Text = pubProjectLeider;
            tbFactuurAantekeningPeriode.Text = pubPeriode.ToString();
            // New notes start active, with Gezien unchecked.
            cbFactuurAantekeningActief.Checked = true;
        }

        protected override async Task Bewaar()
        {
            // Text of only spaces counts as empty, and nothing is written.
            if (tbFactuurAantekeningAantekening.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een aantekening in, bewaren afgebroken");
                return;
            }
            // A failed save leaves the form open with the user's input intact.
            if (await dlAantekening.SaveDataFromForm(this))
            {
                Close();
            }
        }
    }
}
