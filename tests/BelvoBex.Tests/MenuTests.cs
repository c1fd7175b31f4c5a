/*
 * Tests that drive the running container's main menu through the UI harness. Menu waits until the
 * container has a MenuStrip, and Item finds a menu item by its visible text with the mnemonic
 * ampersands removed. SharePointTests also uses both helpers. Each test prepares user or rights
 * rows through Sessie, starts a session and clicks items. It then waits on tab page counts or
 * reads modal boxes that Ui.Beantwoord answers. Ui.Beantwoord is always called before the click
 * that opens the box.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 18: the menu the running program builds, by the user's rights, and its items opening their forms.</summary>
	public class MenuTests
	{
		/// <summary>
		/// Polls with Ui.Wacht instead of reading MainMenuStrip at once, so a strip that is
		/// assigned after the container is returned is still found.
		/// </summary>
		internal static async Task<MenuStrip> Menu(FrmBelvoBexContainer container)
		{
			await Ui.Wacht(() => container.MainMenuStrip != null);
			return container.MainMenuStrip;
		}

		/// <summary>
		/// Matches on the text with "&amp;" removed, so "&amp;Bestand" matches "Bestand". It
		/// returns null when nothing matches, so a chained lookup on a missing item throws and
		/// fails the test.
		/// </summary>
		internal static ToolStripMenuItem Item(ToolStrip strip, string tekst) =>
			strip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text.Replace("&", "") == tekst);

		[Fact]
		public void Menu_toont_alleen_wat_de_rechten_van_de_gebruiker_toestaan()
		{
			Ui.Run(async () =>
			{
				// Creates a user that holds only the WORDLIST right; the encrypted password goes
				// in as parameter @p0.
				Sessie.Uitvoeren("insert into MAccGebruikers (Gebruikersnaam, Initialen, Wachtwoord, Actief) values ('beperkt', 'ADM', @p0, 1)", clMisaUtil.EncryptWachtwoord("beperkt123"));
				Sessie.Uitvoeren("insert into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode) values ('beperkt', 'WORDLIST')");
				// Logs in as that user, so the menu is built from its rights alone.
				MenuStrip menu = await Menu(await Sessie.Start("beperkt", "beperkt123"));
				// Collects the top-level texts without ampersands for the contains and
				// does-not-contain checks below.
				string[] boven = menu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text.Replace("&", "")).ToArray();
				Assert.Contains("Word", boven);
				Assert.DoesNotContain("Beheer", boven);
				Assert.DoesNotContain("Factureren", boven);
				Assert.DoesNotContain("Relatiebeheer", boven);
				Assert.DoesNotContain("Applicatie", boven);
				// The first item under Word must be Lijst.
				Assert.Equal("Lijst", Item(menu, "Word").DropDownItems[0].Text);
			});
		}

		[Fact]
		public void Een_item_van_elk_hoofdmenu_opent_zijn_formulier_op_een_tabblad()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				MenuStrip menu = await Menu(container);
				TabControl tc = (TabControl)container.Controls["tcBelvoBex"];
				// Each path is a top-level text followed by the dropdown texts down to the item to
				// click, for example Torroro, then Stam, then Debiteuren.
				string[][] paden =
				{
					new[] { "Uren", "Uren invoeren" }, new[] { "LinkedIn", "Organisaties" }, new[] { "Factureren", "Aantekeningen" },
					new[] { "Torroro", "Stam", "Debiteuren" }, new[] { "SharePoint", "Stam", "Kolommen" }, new[] { "Word", "Lijst" },
					new[] { "Beheer", "Projecten" }, new[] { "Instellingen", "Persoonlijk" }, new[] { "AccountView", "AccountView synchroniseren 2015" },
					new[] { "Rapporten", "Dashboard" }, new[] { "Help", "Uursoorten" },
				};
				foreach (string[] pad in paden)
				{
					// The tab count before the click; each click must add exactly one tab page.
					int voor = tc.TabPages.Count;
					ToolStripMenuItem item = Item(menu, pad[0]);
					// Walks down one dropdown level for every text after the first.
					foreach (string tekst in pad.Skip(1)) { item = Item(item.DropDown, tekst); }
					item.PerformClick();
					await Ui.Wacht(() => tc.TabPages.Count == voor + 1);
				}
				// Bestand > Sluit formulier closes the form on the selected tab, and its tab with it.
				int open = tc.TabPages.Count;
				// Takes the first Bestand entry whose text starts with "Sluit".
				Item(menu, "Bestand").DropDownItems.OfType<ToolStripItem>().First(i => i.Text.StartsWith("Sluit")).PerformClick();
				await Ui.Wacht(() => tc.TabPages.Count == open - 1);
				// Help > Ververs menu builds the strip anew.
				Item(Item(menu, "Help").DropDown, "Ververs menu").PerformClick();
				// Requires a different, non-null strip instance, so a strip that was only emptied
				// and refilled would not pass.
				await Ui.Wacht(() => container.MainMenuStrip != menu && container.MainMenuStrip != null);
			});
		}

		[Fact]
		public void Environment_toont_knop_formulier_en_namespace_van_de_laatste_klik()
		{
			Ui.Run(async () =>
			{
				// The flag is set before Start, so the session started next reads it.
				Sessie.Uitvoeren("update MAccGebruikers set ScriptaMedewerker = 1 where Gebruikersnaam = 'admin'");
				FrmBelvoBexContainer container = await Sessie.Start();
				MenuStrip menu = await Menu(container);
				TabControl tc = (TabControl)container.Controls["tcBelvoBex"];
				Item(Item(Item(menu, "Applicatie").DropDown, "TabelOnderhoud").DropDown, "Mail Query result").PerformClick();
				// Waits until the form hosted on the selected tab is visible before its button is
				// clicked.
				await Ui.Wacht(() => tc.SelectedTab?.Controls.OfType<Form>().FirstOrDefault()?.Visible == true);
				((Button)tc.SelectedTab.Controls.OfType<Form>().First().Controls["knScriptaVervers"]).PerformClick();
				// Registered before the click because the Environment box is modal and the click
				// returns only once the box is answered.
				Task<string> getoond = Ui.Beantwoord("Buttonname", DialogResult.OK);
				Item(Item(menu, "Applicatie").DropDown, "Environment").PerformClick();
				// The box lists form name, namespace and button name on separate CRLF lines, taken
				// from the last button clicked.
				Assert.Contains("Formuliernaam = FrmScriptaMailDataTableToScripta\r\nFormulierNameSpace = ScriptaUtil\r\nButtonname = knScriptaVervers", await getoond);
			});
		}

		[Fact]
		public void Formuliernaam_toont_de_naam_van_het_formulier_op_het_gekozen_tabblad()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				MenuStrip menu = await Menu(container);
				TabControl tc = (TabControl)container.Controls["tcBelvoBex"];
				Item(Item(menu, "Help").DropDown, "Uursoorten").PerformClick();
				await Ui.Wacht(() => tc.TabPages.Count == 1);
				// The answer is keyed on the name of the form on the selected tab, so only that
				// text completes the task.
				Task<string> getoond = Ui.Beantwoord("FrmBelvoBexUursoortenSelect", DialogResult.OK);
				Item(Item(menu, "Help").DropDown, "Formuliernaam").PerformClick();
				// The name is shown in a modal box: it has been answered once the click returns.
				Assert.True(getoond.IsCompleted);
			});
		}
	}
}
