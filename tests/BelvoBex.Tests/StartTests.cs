/*
 * These tests run each body through Ui.Run on a fresh database and drive the real forms.
 * Sessie.Start opens the container and answers its login screen, after which the session
 * variables, the window title and the last login log row are checked. Refused logins call
 * ControleerInlog directly. Ui.Beantwoord is started before each such call to answer the message
 * box that the call opens.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 5: the start, the login and the tabs of the main window.</summary>
	public class StartTests
	{
		[Fact]
		public void Inloggen_zet_sessie_en_venstertitel()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				Assert.Equal("admin", Program.Gebruiker);
				// Sessie.Start sets Emp_Nr to "TED" before logging in, so "ADM" here shows that
				// the login replaced it with the user's initials.
				Assert.Equal("ADM", Program.Emp_Nr);
				Assert.StartsWith("BelvoBex (", container.Text);
				Assert.EndsWith(", admin, ADM, 1", container.Text);
				Assert.Equal("tcBelvoBex", ScriptaUtil.Program.pubNaamTabcontrolContainerformulier);
				// The newest MAccLogInlogPoging row for admin must record a successful attempt.
				Assert.Equal(true, Sessie.Query("select InlogGelukt from MAccLogInlogPoging where InlogGebruiker = 'admin' order by InlogPogingID desc limit 1").Rows[0][0]);
			});
		}

		[Fact]
		public void Fout_wachtwoord_en_inactieve_gebruiker_worden_geweigerd()
		{
			Ui.Run(async () =>
			{
				Sessie.Verbinding();
				// ControleerInlog shows its message modally, so the answering timer has to be
				// running before the call is awaited.
				Task<string> melding = Ui.Beantwoord("onjuist", DialogResult.OK);
				Assert.Null(await FrmBelvoBexInloggen.ControleerInlog("admin", "verkeerd wachtwoord"));
				Assert.Contains("Gebruikersnaam of wachtwoord onjuist", await melding);

				// replace into creates the inactive user 'oud' with a password encrypted the way
				// the program stores it, whatever the seed holds for that name.
				Sessie.Uitvoeren("replace into MAccGebruikers (Gebruikersnaam, Initialen, Wachtwoord, Actief) values ('oud', 'OUD', @p0, 0)", clMisaUtil.EncryptWachtwoord("belvobex"));
				melding = Ui.Beantwoord("actieve", DialogResult.OK);
				Assert.Null(await FrmBelvoBexInloggen.ControleerInlog("oud", "belvobex"));
				Assert.Contains("Alleen actieve gebruikers kunnen inloggen", await melding);
				// count(*) comes back as a long, hence 0L. Neither refusal may log a successful
				// attempt.
				Assert.Equal(0L, Sessie.Query("select count(*) from MAccLogInlogPoging where InlogGebruiker = 'oud' and InlogGelukt = 1").Rows[0][0]);
			});
		}

		[Fact]
		public void Formulier_opent_op_tabblad_en_sluiten_sluit_het_tabblad()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				TabControl tc = (TabControl)container.Controls["tcBelvoBex"];
				// Tabs are counted first because the container may already show tabs after the
				// start.
				int voor = tc.TabPages.Count;
				FrmBelvoBexVervoerSelect select = new FrmBelvoBexVervoerSelect();
				clMisaUtil.FormulierOpTabblad(select, "Vervoer");
				await Ui.Wacht(() => tc.TabPages.Count == voor + 1);
				Assert.IsType<ScriptaTabPage>(tc.SelectedTab);
				Assert.Same(select, tc.SelectedTab.Controls[0]);
				select.Close();
				await Ui.Wacht(() => tc.TabPages.Count == voor);
			});
		}
	}
}
