/*
 * Edits one project type through the base maintenance save. Bewaar requires a code and a
 * description and checks any filled-in colour with ColorConverter. When this type is marked
 * default, it first clears the default flag on every type. It then stamps user and time into the
 * read-only boxes and lets the base class write the form.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Maintenance of one project type (MAccProjectTypes, fields from MAccFormulierVelden); pubKeyValueInt is the
    /// ProjectTypeNummer, 0 a new type (the number is given by the database).
    /// </summary>
    public class FrmBelvoBexProjectTypeMaint : FrmBelvoBexBasisMaint
    {
        private ScriptaTextBox tbProjectTypeNummer;
        private ScriptaTextBox tbProjectTypeCode;
        private ScriptaTextBox tbProjectTypeOmschrijving;
        private ScriptaTextBox tbProjectTypeKleurNummer;
        private ScriptaTextBox tbProjectTypeKleurOmschrijving;
        private ScriptaTextBox tbProjectTypeGebruiker;
        private ScriptaTextBox tbProjectTypeDatum;
        private ScriptaCheckBox cbProjectTypeDefault;

        public FrmBelvoBexProjectTypeMaint()
        {
            InitializeComponent();
        }

        protected override async Task Bewaar()
        {
            // Whitespace counts as empty.
            if (tbProjectTypeCode.Text.Trim() == "" || tbProjectTypeOmschrijving.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef een code en een omschrijving voor het projecttype, bewaren afgebroken");
                return;
            }
            // The concept invoices colour a project by this name through a ColorConverter.
            if (tbProjectTypeKleurNummer.Text.Trim() != "")
            {
                try
                {
                    // Only whether the name converts matters; the result is discarded, and an
                    // empty colour skips the check.
                    new ColorConverter().ConvertFromString(tbProjectTypeKleurNummer.Text.Trim());
                }
                catch
                {
                    ScriptaMessageBoxNew.Show("Kleur " + tbProjectTypeKleurNummer.Text + " is onbekend (geef bijvoorbeeld LightGreen of #C0FFC0), bewaren afgebroken");
                    return;
                }
            }
            // One default project type: the others lose the flag before this one is written.
            if (cbProjectTypeDefault.Checked)
            {
                // Runs before the base save, so after a successful save this type is the only
                // default.
                await clMisaData.RunSQL("Update MAccProjectTypes set ProjectTypeDefault = false");
            }
            tbProjectTypeGebruiker.Text = Program.Gebruiker;
            // Current culture's date and time text.
            tbProjectTypeDatum.Text = DateTime.Now.ToString();
            await base.Bewaar();
        }

        private void InitializeComponent()
        {
            tbProjectTypeNummer = new ScriptaTextBox { Location = new Point(150, 60), Name = "tbProjectTypeNummer", ReadOnly = true, Size = new Size(60, 22), TabStop = false };
            tbProjectTypeCode = new ScriptaTextBox { Location = new Point(150, 88), Name = "tbProjectTypeCode", Size = new Size(100, 22), TabIndex = 2 };
            tbProjectTypeOmschrijving = new ScriptaTextBox { Location = new Point(150, 116), Name = "tbProjectTypeOmschrijving", Size = new Size(300, 22), TabIndex = 3 };
            tbProjectTypeKleurNummer = new ScriptaTextBox { Location = new Point(150, 144), Name = "tbProjectTypeKleurNummer", Size = new Size(100, 22), TabIndex = 4 };
            tbProjectTypeKleurOmschrijving = new ScriptaTextBox { Location = new Point(150, 172), Name = "tbProjectTypeKleurOmschrijving", Size = new Size(200, 22), TabIndex = 5 };
            cbProjectTypeDefault = new ScriptaCheckBox { AutoSize = true, Location = new Point(150, 200), Name = "cbProjectTypeDefault", TabIndex = 6, Text = "Standaard" };
            tbProjectTypeGebruiker = new ScriptaTextBox { Location = new Point(150, 228), Name = "tbProjectTypeGebruiker", ReadOnly = true, Size = new Size(100, 22), TabStop = false };
            tbProjectTypeDatum = new ScriptaTextBox { Location = new Point(260, 228), Name = "tbProjectTypeDatum", ReadOnly = true, Size = new Size(150, 22), TabStop = false };
            SuspendLayout();
            string[] labels = { "Nummer", "Code", "Omschrijving", "Kleur", "Kleur omschrijving" };
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new ScriptaLabel { AutoSize = true, Location = new Point(20, 63 + 28 * i), Name = "lbl" + i, Text = labels[i] });
            }
            Controls.AddRange(new Control[] { tbProjectTypeNummer, tbProjectTypeCode, tbProjectTypeOmschrijving, tbProjectTypeKleurNummer,
                tbProjectTypeKleurOmschrijving, cbProjectTypeDefault, tbProjectTypeGebruiker, tbProjectTypeDatum });
            ClientSize = new Size(520, 270);
            Name = "FrmBelvoBexProjectTypeMaint";
            Text = "Projecttype";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
