/*
 * A login dialog that checks a user name and password against the user table and records every
 * attempt. ControleerInlog is shared by the login button and the change-password button, and
 * VoerUit opens a separate connection for each statement. A successful login stores the user in
 * Program and closes the dialog with OK. Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
	/// <summary>
	/// Inlogscherm: gebruikersnaam en wachtwoord (gehasht zoals clMisaUtil.EncryptWachtwoord), met de knop Wijzig
	/// om na het ingeven van beide het wachtwoord te wijzigen. Alleen actieve gebruikers kunnen inloggen; elke
	/// poging komt in MAccLogInlogPoging.
	/// </summary>
	public class FrmBelvoBexInloggen : Form
	{
		private Label lblGebruiker;
		private Label lblWachtwoord;
		private TextBox tbGebruiker;
		private TextBox tbWachtwoord;
		private Button knInloggen;
		private Button knWijzig;
		private Button knAnnuleren;

		public FrmBelvoBexInloggen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Controleert gebruiker en wachtwoord, legt de poging vast en geeft de rij van de gebruiker terug (null bij weigering).
		/// </summary>
		public static async Task<DataRow> ControleerInlog(string Gebruiker, string Wachtwoord)
		{
			DataTable dtGebruiker = await VoerUit("Select * from MAccGebruikers where Gebruikersnaam = @Gebruiker", Gebruiker);
			// Success needs exactly one user row, and the stored Wachtwoord must equal
			// clMisaUtil.EncryptWachtwoord of the typed text. With zero rows the && stops before
			// Rows[0] is read.
			bool Gelukt = dtGebruiker.Rows.Count == 1 && dtGebruiker.Rows[0]["Wachtwoord"].ToString() == clMisaUtil.EncryptWachtwoord(Wachtwoord);
			string Melding = Gelukt ? "" : "Gebruikersnaam of wachtwoord onjuist";
			// The active flag is checked only after the password matched, so only a correct
			// password reveals that an account is inactive.
			if (Gelukt && !Convert.ToBoolean(dtGebruiker.Rows[0]["Actief"]))
			{
				Gelukt = false;
				Melding = "Alleen actieve gebruikers kunnen inloggen";
			}
			// Failed attempts are logged too, with the typed name and the machine name.
			await VoerUit("Insert into MAccLogInlogPoging (InlogGebruiker, InlogDatum, InlogComputer, InlogGelukt) values (@Gebruiker, now(), @Computer, @Gelukt)", Gebruiker, Gelukt);
			if (!Gelukt)
			{
				ScriptaMessageBoxNew.Show(Melding, "Inloggen", MessageBoxButtons.OK);
				return null;
			}
			return dtGebruiker.Rows[0];
		}

		static async Task<DataTable> VoerUit(string sql, string Gebruiker, bool Gelukt = false)
		{
			using (MySqlConnection conn = new MySqlConnection(Program.ConnectStringMySQL))
			using (MySqlCommand cmd = new MySqlCommand(sql, conn))
			{
				cmd.Parameters.AddWithValue("@Gebruiker", Gebruiker);
				cmd.Parameters.AddWithValue("@Computer", Environment.MachineName);
				cmd.Parameters.AddWithValue("@Gelukt", Gelukt);
				// ConfigureAwait(false) applies only inside this method. ControleerInlog awaits
				// without it, so its message box returns on the calling context.
				await conn.OpenAsync().ConfigureAwait(false);
				DataTable dt = new DataTable();
				using (var reader = await cmd.ExecuteReaderAsync().ConfigureAwait(false))
				{
					dt.Load(reader);
				}
				return dt;
			}
		}

		private async void knInloggen_Click(object sender, EventArgs e)
		{
			DataRow Rij = await ControleerInlog(tbGebruiker.Text, tbWachtwoord.Text);
			if (Rij == null)
			{
				// After a refusal the password is cleared and focused for a new try.
				tbWachtwoord.Text = "";
				tbWachtwoord.Focus();
				return;
			}
			Program.Gebruiker = Rij["Gebruikersnaam"].ToString();
			Program.ScriptaMedewerker = Convert.ToBoolean(Rij["ScriptaMedewerker"]);
			// Setting DialogResult closes the modal dialog, and the container goes on only with
			// OK.
			DialogResult = DialogResult.OK;
		}

		private async void knWijzig_Click(object sender, EventArgs e)
		{
			// The current name and password must pass first, and this check is logged as a login
			// attempt.
			if (await ControleerInlog(tbGebruiker.Text, tbWachtwoord.Text) == null)
			{
				return;
			}
			string Nieuw = ScriptaUtil.InputBox.Show("Geef het nieuwe wachtwoord (minimaal 7 posities)", "Wijzig wachtwoord").Text;
			// The repeat prompt is shown only if the first entry has at least seven characters.
			if (Nieuw.Length < 7 || Nieuw != ScriptaUtil.InputBox.Show("Herhaal het nieuwe wachtwoord", "Wijzig wachtwoord").Text)
			{
				ScriptaMessageBoxNew.Show("Wachtwoord niet gewijzigd: minimaal 7 posities en beide keren gelijk", "Wijzig wachtwoord", MessageBoxButtons.OK);
				return;
			}
			using (MySqlConnection conn = new MySqlConnection(Program.ConnectStringMySQL))
			using (MySqlCommand cmd = new MySqlCommand("Update MAccGebruikers set Wachtwoord = @Wachtwoord where Gebruikersnaam = @Gebruiker", conn))
			{
				cmd.Parameters.AddWithValue("@Wachtwoord", clMisaUtil.EncryptWachtwoord(Nieuw));
				cmd.Parameters.AddWithValue("@Gebruiker", tbGebruiker.Text);
				await conn.OpenAsync();
				await cmd.ExecuteNonQueryAsync();
			}
			// The new password is placed in the field, so pressing Inloggen next uses it.
			tbWachtwoord.Text = Nieuw;
			ScriptaMessageBoxNew.Show("Wachtwoord gewijzigd", "Wijzig wachtwoord", MessageBoxButtons.OK);
		}

		private void InitializeComponent()
		{
			this.lblGebruiker = new Label();
			this.lblWachtwoord = new Label();
			this.tbGebruiker = new TextBox();
			this.tbWachtwoord = new TextBox();
			this.knInloggen = new Button();
			this.knWijzig = new Button();
			this.knAnnuleren = new Button();
			this.SuspendLayout();
			this.lblGebruiker.Location = new System.Drawing.Point(12, 15);
			this.lblGebruiker.Size = new System.Drawing.Size(100, 20);
			this.lblGebruiker.Text = "Gebruiker";
			this.lblWachtwoord.Location = new System.Drawing.Point(12, 45);
			this.lblWachtwoord.Size = new System.Drawing.Size(100, 20);
			this.lblWachtwoord.Text = "Wachtwoord";
			this.tbGebruiker.Location = new System.Drawing.Point(115, 12);
			this.tbGebruiker.Name = "tbGebruiker";
			this.tbGebruiker.Size = new System.Drawing.Size(180, 20);
			this.tbWachtwoord.Location = new System.Drawing.Point(115, 42);
			this.tbWachtwoord.Name = "tbWachtwoord";
			this.tbWachtwoord.Size = new System.Drawing.Size(180, 20);
			this.tbWachtwoord.UseSystemPasswordChar = true;
			this.knInloggen.Location = new System.Drawing.Point(12, 80);
			this.knInloggen.Name = "knInloggen";
			this.knInloggen.Size = new System.Drawing.Size(90, 25);
			this.knInloggen.Text = "Inloggen";
			this.knInloggen.Click += new EventHandler(this.knInloggen_Click);
			this.knWijzig.Location = new System.Drawing.Point(108, 80);
			this.knWijzig.Name = "knWijzig";
			this.knWijzig.Size = new System.Drawing.Size(90, 25);
			this.knWijzig.Text = "Wijzig";
			this.knWijzig.Click += new EventHandler(this.knWijzig_Click);
			this.knAnnuleren.DialogResult = DialogResult.Cancel;
			this.knAnnuleren.Location = new System.Drawing.Point(205, 80);
			this.knAnnuleren.Name = "knAnnuleren";
			this.knAnnuleren.Size = new System.Drawing.Size(90, 25);
			this.knAnnuleren.Text = "Annuleren";
			this.AcceptButton = this.knInloggen;
			this.CancelButton = this.knAnnuleren;
			this.ClientSize = new System.Drawing.Size(310, 118);
			this.Controls.AddRange(new Control[] { this.lblGebruiker, this.lblWachtwoord, this.tbGebruiker, this.tbWachtwoord, this.knInloggen, this.knWijzig, this.knAnnuleren });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmBelvoBexInloggen";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "BelvoBex inloggen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
