/*
 * Sets a new password for one user chosen from the users table. Load fills the dropdown with all
 * user names and leaves nothing selected. Bewaar checks the input and writes the MD5 hash through
 * a parameterised update. The form closes only when the update reports exactly one row; a failed
 * check shows a message and keeps the form open with the entered values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Zet (tijdelijk) het wachtwoord van een gebruiker uit de gebruikerstabel (prefix + "ccGebruikers"). Het wachtwoord
    /// wordt opgeslagen zoals het inloggen het controleert: MD5 (ScriptaUtils.PhpCompatible.Md5Hash), minimaal 7 posities.
    /// </summary>
    public class FrmScriptaGebruikerWachtwoord : ScriptaForm
    {
        private IContainer components;
        private ScriptaLabel lblGebruiker;
        private ScriptaLabel lblWachtwoord;
        private ScriptaLabel lblHerhaal;
        private ComboBox cbGebruiker;
        private ScriptaTextBox tbWachtwoord;
        private ScriptaTextBox tbHerhaal;
        private ScriptaButton knBewaar;
        private ScriptaButton knSluiten;

        public FrmScriptaGebruikerWachtwoord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Built from the application prefix on each use, so the select and the update address the
        /// same table.
        /// </summary>
        private string TabelGebruikers => Program.ApplicatiePrefix + "ccGebruikers";

        private async void FrmScriptaGebruikerWachtwoord_Load(object sender, EventArgs e)
        {
            DataTable dt = await ScriptaMySql.dtParameterAsync("Select Gebruikersnaam from " + TabelGebruikers + " order by Gebruikersnaam", true);
            cbGebruiker.DisplayMember = "Gebruikersnaam";
            cbGebruiker.ValueMember = "Gebruikersnaam";
            cbGebruiker.DataSource = dt;
            // Binding a DataSource selects the first item. Resetting to -1 forces an explicit
            // choice, which Bewaar checks.
            cbGebruiker.SelectedIndex = -1;
        }

        /// <summary>
        /// Controleert de invoer en schrijft de hash van het nieuwe wachtwoord; true als de gebruiker bijgewerkt is.
        /// </summary>
        private async Task<bool> Bewaar()
        {
            // With no selection SelectedValue is null, which gives an empty name and stops the
            // save early.
            string Gebruiker = Convert.ToString(cbGebruiker.SelectedValue ?? "");
            if (Gebruiker == "")
            {
                ScriptaMessageBoxNew.Show("Kies eerst een gebruiker, bewaren afgebroken", Text);
                return false;
            }
            // Length counts characters, spaces included: six characters fail and seven pass.
            if (tbWachtwoord.Text.Length < 7)
            {
                ScriptaMessageBoxNew.Show("Geef een wachtwoord van minimaal 7 posities", Text);
                tbWachtwoord.Select();
                return false;
            }
            if (tbWachtwoord.Text != tbHerhaal.Text)
            {
                ScriptaMessageBoxNew.Show("De wachtwoorden zijn niet gelijk, bewaren afgebroken", Text);
                tbHerhaal.Select();
                return false;
            }
            // The user name and the hash are passed as parameters; only the table name is
            // concatenated into the SQL text.
            int Aantal = await ScriptaMySql.RunSQLParameterAsync("Update " + TabelGebruikers + " set Wachtwoord = @Wachtwoord where Gebruikersnaam = @Gebruiker", true,
                new MySqlParameter("@Wachtwoord", ScriptaUtils.PhpCompatible.Md5Hash(tbWachtwoord.Text)),
                new MySqlParameter("@Gebruiker", Gebruiker));
            // Zero means no row matched, for example a user removed after the list was loaded.
            // Every count other than 1 is reported as not changed.
            if (Aantal != 1)
            {
                ScriptaMessageBoxNew.Show("Wachtwoord van gebruiker " + Gebruiker + " niet gewijzigd", Text);
                return false;
            }
            ScriptaMessageBoxNew.Show("Wachtwoord van gebruiker " + Gebruiker + " gewijzigd", Text);
            return true;
        }

        /// <summary>
        /// The form closes only after a successful save; on failure the input stays for correction.
        /// </summary>
        private async void knBewaar_Click(object sender, EventArgs e)
        {
            if (await Bewaar())
            {
                Close();
            }
        }

        private void knSluiten_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            knBewaar = new ScriptaButton();
            knSluiten = new ScriptaButton();
            lblGebruiker = new ScriptaLabel();
            lblWachtwoord = new ScriptaLabel();
            lblHerhaal = new ScriptaLabel();
            cbGebruiker = new ComboBox();
            tbWachtwoord = new ScriptaTextBox();
            tbHerhaal = new ScriptaTextBox();
            SuspendLayout();

            knBewaar.Location = new Point(23, 15);
            knBewaar.Name = "knBewaar";
            knBewaar.Size = new Size(100, 28);
            knBewaar.TabIndex = 4;
            knBewaar.Text = "Bewaar";
            knBewaar.Click += knBewaar_Click;

            knSluiten.Location = new Point(131, 15);
            knSluiten.Name = "knSluiten";
            knSluiten.Size = new Size(100, 28);
            knSluiten.TabIndex = 5;
            knSluiten.Text = "Sluiten";
            knSluiten.Click += knSluiten_Click;

            lblGebruiker.AutoSize = true;
            lblGebruiker.Location = new Point(20, 63);
            lblGebruiker.Text = "Gebruiker";
            cbGebruiker.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGebruiker.Location = new Point(140, 60);
            cbGebruiker.Name = "cbGebruiker";
            cbGebruiker.Size = new Size(200, 22);
            cbGebruiker.TabIndex = 1;

            lblWachtwoord.AutoSize = true;
            lblWachtwoord.Location = new Point(20, 93);
            lblWachtwoord.Text = "Nieuw wachtwoord";
            tbWachtwoord.Location = new Point(140, 90);
            tbWachtwoord.Name = "tbWachtwoord";
            tbWachtwoord.Size = new Size(200, 22);
            tbWachtwoord.TabIndex = 2;
            tbWachtwoord.UseSystemPasswordChar = true;

            lblHerhaal.AutoSize = true;
            lblHerhaal.Location = new Point(20, 123);
            lblHerhaal.Text = "Herhaal";
            tbHerhaal.Location = new Point(140, 120);
            tbHerhaal.Name = "tbHerhaal";
            tbHerhaal.Size = new Size(200, 22);
            tbHerhaal.TabIndex = 3;
            tbHerhaal.UseSystemPasswordChar = true;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 170);
            Controls.AddRange(new Control[] { knBewaar, knSluiten, lblGebruiker, cbGebruiker, lblWachtwoord, tbWachtwoord, lblHerhaal, tbHerhaal });
            Name = "FrmScriptaGebruikerWachtwoord";
            Text = "Wachtwoord gebruiker";
            Load += FrmScriptaGebruikerWachtwoord_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
