/*
 * Checks the framework the jobs build on through the program's own classes: data-layer save and
 * load, user permissions, a maintenance form bound to its fields, and how SQL reads back booleans
 * and dates. Each test starts a session, prepares rows by plain SQL where needed, then checks
 * results through the class under test or by querying the database again.
 */
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.Secretariaten;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 2 and 4: the framework rules the jobs rest on, through the program's own classes.</summary>
	public class FrameworkTests
	{
		/// <summary>
		/// Saving two new records created with ID -1 gives each its own ID, and loading by ID reads
		/// the saved values back.
		/// </summary>
		[Fact]
		public void DataLayer_bewaart_met_teller_en_laadt_terug()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Secretariaten eerste = new Secretariaten { pubNewSecretariaten = true, pubSecretariatenID = -1, pubSecretariatenCode = "SEC1", pubSecretariatenNaam = "Secretariaat een", pubSecretariatenActief = false };
				Assert.True(await eerste.SaveData());
				Secretariaten tweede = new Secretariaten { pubNewSecretariaten = true, pubSecretariatenID = -1, pubSecretariatenCode = "SEC2", pubSecretariatenNaam = "Secretariaat twee" };
				Assert.True(await tweede.SaveData());
				Assert.NotEqual(eerste.pubSecretariatenID, tweede.pubSecretariatenID);

				// The static cached table is replaced so LaadData reads from the database rather
				// than from data held by the earlier saves.
				Secretariaten.pubdtSecretariaten = new DataTable();
				Secretariaten geladen = new Secretariaten { pubSecretariatenID = eerste.pubSecretariatenID };
				Assert.True(await geladen.LaadData());
				Assert.Equal("Secretariaat een", geladen.pubSecretariatenNaam);
				// Actief was saved as false, so it must load as false as well.
				Assert.False(geladen.pubSecretariatenActief);
			});
		}

		[Fact]
		public void Bevoegdheid_wordt_verleend_en_geweigerd()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// REPLACE INTO overwrites an existing row with the same key, so the user and its
				// permission can be set up again on every run.
				Sessie.Uitvoeren("replace into MAccGebruikers (Gebruikersnaam, Initialen, Actief) values ('beperkt', 'BEP', 1)");
				Sessie.Uitvoeren("replace into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode) values ('beperkt', 'BEHPROD')");
				Assert.True(await clBevoegdheden.BevoegdheidGebruiker("BEHPROD", "beperkt"));
				// The user holds only BEHPROD, so PROJACT is refused.
				Assert.False(await clBevoegdheden.BevoegdheidGebruiker("PROJACT", "beperkt"));
				// admin is granted PROJACT although no permission row is added for it here.
				Assert.True(await clBevoegdheden.BevoegdheidGebruiker("PROJACT", "admin"));
			});
		}

		[Fact]
		public void Onderhoudsformulier_laadt_en_bewaart_via_formuliervelden()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				int nummer = (int)Sessie.Query("select VervoerNummer from MA01Vervoer where VervoerCode = 'AUTO'").Rows[0][0];
				// The form loads the record whose key number is set before it is shown.
				FrmBelvoBexVervoerMaint maint = new FrmBelvoBexVervoerMaint { pubKeyValueInt = nummer };
				clMisaUtil.FormulierOpTabblad(maint, "Vervoer");
				TextBox omschrijving = (TextBox)maint.Controls.Find("tbVervoerOmschrijving", true)[0];
				// Waiting for the description proves the fields were filled from the record.
				await Ui.Wacht(() => omschrijving.Text == "Auto algemeen");
				Assert.Equal("AUTO", maint.Controls.Find("tbVervoerCode", true)[0].Text);

				omschrijving.Text = "Auto van de zaak";
				((Button)maint.Controls.Find("knScriptaBewaar", true)[0]).PerformClick();
				// Saving writes the edited field and closes the form.
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("Auto van de zaak", Sessie.Query("select VervoerOmschrijving from MA01Vervoer where VervoerNummer = @p0", nummer).Rows[0][0]);
			});
		}

		[Fact]
		public void Gegeven_SQL_filtert_op_boolean_en_leest_datums()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// SetProgramVariables wrote AUTO (active, default) and NVT; one inactive row is added here.
				Sessie.Uitvoeren("insert into MA01Vervoer (VervoerNummer, VervoerCode, VervoerOmschrijving, VervoerDatum, VervoerActief, VervoerDefault) values (900, 'OUD', 'Niet meer gebruikt', '2020-02-29 10:00:00', 0, 0)");
				// The SQL filter "= true" must leave out the inactive OUD row.
				DataTable actief = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Vervoer where VervoerActief = true");
				Assert.DoesNotContain(actief.Rows.Cast<DataRow>(), r => r["VervoerCode"].ToString() == "OUD");
				DataTable alles = await clMisaData.dtAlgemeenAsync("Select * from MA01Vervoer where VervoerNummer = 900");
				// The timestamp is read back as a DateTime with date and time intact, here the
				// leap day 2020-02-29 at 10:00.
				Assert.Equal(new System.DateTime(2020, 2, 29, 10, 0, 0), alles.Rows[0]["VervoerDatum"]);
				// DataTable.Select compares against false, so the column comes back as a boolean.
				Assert.Single(alles.Select("VervoerActief = false"));
			});
		}
	}
}
