/*
 * Creates or edits one user and that user's permissions. The Load handler asks
 * LaadStamgegevensAsync whether the user exists, and that answer is kept in GebruikerBestaat,
 * which steers both loading and saving. Bewaar validates the fields and saves them through
 * SaveStamgegens2014Async. It then writes the log fields and, when one is given, the password, and
 * applies only the permission ticks that changed since loading. After a first save it closes the
 * form and can offer to create the matching employee in a new tab.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace BelvoBex
{
    /// <summary>
    /// Onderhoud van een gebruiker (MAccGebruikers): naam, initialen (de medewerkercode), actief en wachtwoord.
    /// Het wachtwoord wordt bewaard zoals het inloggen het controleert (clMisaUtil.EncryptWachtwoord); leeg laten
    /// bij een bestaande gebruiker houdt het oude wachtwoord. De lijst toont elke bevoegdheid (MAccBevoegdheden) met een
    /// vinkje voor die de gebruiker heeft; bewaren zet de gewijzigde vinkjes in MAccGebruikersBevoegdheden.
    /// </summary>
    public class FrmBelvoBexGebruikersMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// An empty name means a new user without a preset name; the name is also the key in the
        /// permission query, so a new user starts with every tick cleared.
        /// </summary>
        public string pubGebruikersnaam = "";
        public string pubVolledigeNaam = "";
        /// <summary>
        /// Gezet als de medewerker dit formulier opent; dan wordt geen medewerker meer aangeboden.
        /// </summary>
        public bool pubGebruikerVanafMedewerker = false;

        /// <summary>
        /// Set by the Load handler, it decides whether the name is read-only and whether the
        /// new-user checks run in Bewaar. It becomes true after a successful save.
        /// </summary>
        private bool GebruikerBestaat = false;

        private ScriptaLabel lblGebruikersnaam;
        private ScriptaTextBox tbGebruikersnaam;
        private ScriptaLabel lblVolledigeNaam;
        private ScriptaTextBox tbVolledigeNaam;
        private ScriptaLabel lblInitialen;
        private ScriptaTextBox tbInitialen;
        private ScriptaLabel lblWachtwoord;
        private ScriptaTextBox tbWachtwoord;
        private ScriptaCheckBox cbActief;
        private ScriptaTextBox tbVestiging;
        private ScriptaDataGridView dgvBevoegdheden;

        public FrmBelvoBexGebruikersMaint()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexGebruikersMaint_Load(object sender, EventArgs e)
        {
            if (pubGebruikersnaam != "")
            {
                // If a name was passed but no row is found, the else branch below treats it as a
                // new user with that name filled in.
                GebruikerBestaat = await Formulieren.LaadStamgegevensAsync(this, -1, pubGebruikersnaam, -1, "MA", 2, "", Name);
            }
            if (GebruikerBestaat)
            {
                // Een gebruikersnaam wijzigen gaat via Wijzig gebruikercode, die alle tabellen bijwerkt.
                tbGebruikersnaam.ReadOnly = true;
                ttScripta.SetToolTip(tbWachtwoord, "Leeg laten om het huidige wachtwoord te houden");
                tbVolledigeNaam.Select();
            }
            else
            {
                tbGebruikersnaam.Text = pubGebruikersnaam;
                tbVolledigeNaam.Text = pubVolledigeNaam;
                // The initials default to the user name and can be changed before saving.
                tbInitialen.Text = pubGebruikersnaam;
                cbActief.Checked = true;
                tbVestiging.Text = Program.Vestiging.ToString();
                tbGebruikersnaam.Select();
            }

            // GebruikersBevoegdheidID is leeg voor een bevoegdheid die de gebruiker (nog) niet heeft.
            DataTable dtBevoegdheden = await ScriptaMySql.dtParameterAsync("Select B.BevoegdheidCode, B.BevoegdheidCategorie, B.BevoegdheidOmschrijving, GB.GebruikersBevoegdheidID" +
                " from MAccBevoegdheden as B left outer join MAccGebruikersBevoegdheden as GB on GB.BevoegdheidCode = B.BevoegdheidCode and GB.Gebruikersnaam = @Gebruiker" +
                " order by B.BevoegdheidCategorie, B.BevoegdheidCode", true,
                new MySqlParameter("@Gebruiker", pubGebruikersnaam));
            // The joined ID stays in the table next to this column, so Bewaar can compare each
            // tick with its state at load time.
            dtBevoegdheden.Columns.Add("Toegekend", typeof(bool));
            foreach (DataRow dr in dtBevoegdheden.Rows)
            {
                // A permission row with a GebruikersBevoegdheidID value starts ticked, and a row
                // where the join found nothing starts unticked.
                dr["Toegekend"] = dr["GebruikersBevoegdheidID"] != DBNull.Value;
            }
            dgvBevoegdheden.DataSource = dtBevoegdheden;
            // Cleared so that the Toegekend checkbox column can be edited.
            dgvBevoegdheden.pubColumnsReadOnly = false;
            Formulieren.AddCheckBoxKolom(dgvBevoegdheden, "Toegekend", "Toegekend", "Toegekend", 11, "De gebruiker heeft deze bevoegdheid");
            Formulieren.AddTekstKolom(dgvBevoegdheden, "BevoegdheidCode", "Code", "BevoegdheidCode", 12, 0, "", "L", true);
            Formulieren.AddTekstKolom(dgvBevoegdheden, "BevoegdheidCategorie", "Categorie", "BevoegdheidCategorie", 10, 0, "", "L", true);
            Formulieren.AddTekstKolom(dgvBevoegdheden, "BevoegdheidOmschrijving", "Omschrijving", "BevoegdheidOmschrijving", 30, 0, "", "L", true);
        }

        protected override async Task Bewaar()
        {
            // The trimmed values are written back into the text boxes, so the later save and
            // checks all see the same text. The password is not trimmed.
            tbGebruikersnaam.Text = tbGebruikersnaam.Text.Trim();
            tbInitialen.Text = tbInitialen.Text.Trim();
            string Gebruiker = tbGebruikersnaam.Text;
            string Wachtwoord = tbWachtwoord.Text;

            if (Gebruiker == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een gebruikersnaam, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                tbGebruikersnaam.Select();
                return;
            }
            if (tbInitialen.Text == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog de initialen (medewerkercode) van de gebruiker, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                tbInitialen.Select();
                return;
            }
            // The duplicate check and the required password apply only to new users; an existing
            // user's name is read-only.
            if (!GebruikerBestaat)
            {
                DataTable dtGebruiker = await ScriptaMySql.dtParameterAsync("Select Gebruikersnaam from MAccGebruikers where Gebruikersnaam = @Gebruiker", true,
                    new MySqlParameter("@Gebruiker", Gebruiker));
                if (dtGebruiker.Rows.Count > 0)
                {
                    ScriptaMessageBoxNew.Show("Gebruiker " + Gebruiker + " bestaat al, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                    tbGebruikersnaam.Select();
                    return;
                }
                if (Wachtwoord == "")
                {
                    ScriptaMessageBoxNew.Show("Geef een wachtwoord voor de nieuwe gebruiker, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                    tbWachtwoord.Select();
                    return;
                }
            }
            // Applies to new and existing users whenever a password is typed: six characters are
            // rejected and seven are accepted.
            if (Wachtwoord != "" && Wachtwoord.Length < 7)
            {
                ScriptaMessageBoxNew.Show("Geef een wachtwoord van minimaal 7 posities, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                tbWachtwoord.Select();
                return;
            }

            // MAccGebruikers is een gedeelde tabel: bewaren met vestiging -1 ("cc").
            await Formulieren.SaveStamgegens2014Async(this, "cc", "MA", Name);

            // The password clause is added only when a password was typed, so an empty field
            // leaves the stored value unchanged.
            string sql = "Update MAccGebruikers set LogGebruiker = @Log, LogDatum = now()" + (Wachtwoord != "" ? ", Wachtwoord = @Wachtwoord" : "") + " where Gebruikersnaam = @Gebruiker";
            // Aantal is the number of affected rows, and the rest of the save needs exactly one
            // matching user row.
            int Aantal = await ScriptaMySql.RunSQLParameterAsync(sql, true,
                new MySqlParameter("@Log", Program.Gebruiker),
                new MySqlParameter("@Wachtwoord", Wachtwoord != "" ? clMisaUtil.EncryptWachtwoord(Wachtwoord) : ""),
                new MySqlParameter("@Gebruiker", Gebruiker));
            if (Aantal != 1)
            {
                // Het bewaren zelf heeft de fout al gemeld; het formulier blijft open.
                return;
            }

            // Alleen gewijzigde vinkjes: een nieuw vinkje voegt de bevoegdheid toe, een weggehaald vinkje verwijdert hem.
            dgvBevoegdheden.EndEdit();
            // The EndEdit above commits a tick that is still being edited, so the table read here
            // includes the last click.
            foreach (DataRow dr in ((DataTable)dgvBevoegdheden.DataSource).Rows)
            {
                bool Toegekend = Convert.ToBoolean(dr["Toegekend"]);
                // Ticked with no original ID gives an insert, and unticked with an ID gives a
                // delete. Rows whose tick did not change are skipped.
                if (Toegekend != (dr["GebruikersBevoegdheidID"] != DBNull.Value))
                {
                    await ScriptaMySql.RunSQLParameterAsync(Toegekend
                        ? "Insert into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode, LogGebruiker, LogDatum) values (@Gebruiker, @Code, @Log, now())"
                        : "Delete from MAccGebruikersBevoegdheden where Gebruikersnaam = @Gebruiker and BevoegdheidCode = @Code", true,
                        new MySqlParameter("@Gebruiker", Gebruiker),
                        new MySqlParameter("@Code", dr["BevoegdheidCode"]),
                        new MySqlParameter("@Log", Program.Gebruiker));
                }
            }
            // Read before GebruikerBestaat is set, because the employee offer below depends on
            // whether this save created the user.
            bool NieuweGebruiker = !GebruikerBestaat;
            GebruikerBestaat = true;
            // Copied into locals before Close, so the follow-up below does not read the form's
            // controls after closing.
            string Initialen = tbInitialen.Text;
            string VolledigeNaam = tbVolledigeNaam.Text;
            Close();

            // Een nieuwe gebruiker zonder medewerker krijgt die aangeboden (niet als de medewerker dit formulier opende).
            if (NieuweGebruiker && !pubGebruikerVanafMedewerker)
            {
                // The initials are looked up as an employee number in the employee table of the
                // current location.
                DataTable dtEmployee = await ScriptaMySql.dtParameterAsync("Select Emp_Nr from MA" + Program.VestigingString + "Employee where Emp_Nr = @Emp_Nr", true,
                    new MySqlParameter("@Emp_Nr", Initialen));
                // The question is asked only when no employee with these initials exists yet.
                if (dtEmployee.Rows.Count == 0 &&
                    ScriptaMessageBoxNew.Show("Moet ook een medewerker " + Initialen + " aangemaakt worden? ", "Medewerker", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // pubMedewerkerVanGebruiker tells the employee form it was opened from a user,
                    // and the employee code and name are copied from this user.
                    FrmBelvoBexEmployeeMaint EmployeeMaint = new FrmBelvoBexEmployeeMaint()
                    {
                        pubMedewerkerVanGebruiker = true,
                        pubEmp_Code = Initialen,
                        pubVolledigeNaam = VolledigeNaam
                    };
                    clMisaUtil.FormulierOpTabblad(EmployeeMaint, "Medewerkers");
                }
            }
        }

        /// <summary>
        /// Lays out the fields and the permission grid and attaches the Load handler. tbVestiging
        /// gets ScriptaVeld set to true.
        /// </summary>
        private void InitializeComponent()
        {
            lblGebruikersnaam = new ScriptaLabel();
            tbGebruikersnaam = new ScriptaTextBox();
            lblVolledigeNaam = new ScriptaLabel();
            tbVolledigeNaam = new ScriptaTextBox();
            lblInitialen = new ScriptaLabel();
            tbInitialen = new ScriptaTextBox();
            lblWachtwoord = new ScriptaLabel();
            tbWachtwoord = new ScriptaTextBox();
            cbActief = new ScriptaCheckBox();
            tbVestiging = new ScriptaTextBox();
            dgvBevoegdheden = new ScriptaDataGridView();
            SuspendLayout();

            lblGebruikersnaam.AutoSize = true;
            lblGebruikersnaam.Location = new Point(16, 63);
            lblGebruikersnaam.Name = "lblGebruikersnaam";
            lblGebruikersnaam.Text = "Gebruikersnaam";
            tbGebruikersnaam.Location = new Point(140, 60);
            tbGebruikersnaam.Name = "tbGebruikersnaam";
            tbGebruikersnaam.Size = new Size(150, 20);
            tbGebruikersnaam.TabIndex = 2;

            lblVolledigeNaam.AutoSize = true;
            lblVolledigeNaam.Location = new Point(16, 89);
            lblVolledigeNaam.Name = "lblVolledigeNaam";
            lblVolledigeNaam.Text = "Naam";
            tbVolledigeNaam.Location = new Point(140, 86);
            tbVolledigeNaam.Name = "tbVolledigeNaam";
            tbVolledigeNaam.Size = new Size(250, 20);
            tbVolledigeNaam.TabIndex = 3;

            lblInitialen.AutoSize = true;
            lblInitialen.Location = new Point(16, 115);
            lblInitialen.Name = "lblInitialen";
            lblInitialen.Text = "Initialen";
            tbInitialen.Location = new Point(140, 112);
            tbInitialen.Name = "tbInitialen";
            tbInitialen.Size = new Size(80, 20);
            tbInitialen.TabIndex = 4;
            ttScripta.SetToolTip(tbInitialen, "Medewerkercode van de gebruiker");

            lblWachtwoord.AutoSize = true;
            lblWachtwoord.Location = new Point(16, 141);
            lblWachtwoord.Name = "lblWachtwoord";
            lblWachtwoord.Text = "Wachtwoord";
            tbWachtwoord.Location = new Point(140, 138);
            tbWachtwoord.Name = "tbWachtwoord";
            tbWachtwoord.Size = new Size(150, 20);
            tbWachtwoord.TabIndex = 5;
            tbWachtwoord.UseSystemPasswordChar = true;
            ttScripta.SetToolTip(tbWachtwoord, "Minimaal 7 posities");

            cbActief.AutoSize = true;
            cbActief.Location = new Point(140, 164);
            cbActief.Name = "cbActief";
            cbActief.TabIndex = 6;
            cbActief.Text = "Actief";
            ttScripta.SetToolTip(cbActief, "Alleen actieve gebruikers kunnen inloggen");

            tbVestiging.Location = new Point(300, 60);
            tbVestiging.Name = "tbVestiging";
            tbVestiging.ScriptaVeld = true;
            tbVestiging.Size = new Size(40, 20);
            tbVestiging.TabIndex = 7;

            dgvBevoegdheden.AllowUserToAddRows = false;
            dgvBevoegdheden.AllowUserToDeleteRows = false;
            dgvBevoegdheden.Location = new Point(16, 194);
            dgvBevoegdheden.Name = "dgvBevoegdheden";
            dgvBevoegdheden.Size = new Size(560, 300);
            dgvBevoegdheden.TabIndex = 8;

            ClientSize = new Size(600, 510);
            Controls.AddRange(new Control[] { lblGebruikersnaam, tbGebruikersnaam, lblVolledigeNaam, tbVolledigeNaam, lblInitialen, tbInitialen,
                lblWachtwoord, tbWachtwoord, cbActief, tbVestiging, dgvBevoegdheden });
            Name = "FrmBelvoBexGebruikersMaint";
            Text = "Gebruiker";
            Load += new EventHandler(FrmBelvoBexGebruikersMaint_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
