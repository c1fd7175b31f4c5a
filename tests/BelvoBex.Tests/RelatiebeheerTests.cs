/*
 * Tests the relation-management and contact screens by opening each list form the way its menu
 * handler does and creating or editing records through the maintenance forms it opens. Small
 * helpers do the repeated work. Lijst and Kolom read the grid, and Nieuw and Bewerk open a
 * maintenance form by clicking the new button or the edit cell of a chosen row. Bewaar and
 * BewaarMetMelding save, either waiting for the form to close or capturing the refusal dialog, and
 * ID reads a single integer from a query. Each test seeds rows by SQL, drives the forms, then
 * checks the stored rows and what the lists show or hide.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using LinkedIn;
using MisaRelatieBeheer;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 16: relation management (MRB) and LinkedIn, each form opened as its menu handler opens it.</summary>
	public class RelatiebeheerTests
	{
		static DataGridView Lijst(Form frm) => (DataGridView)frm.Controls["dgvSelect"];

		/// <summary>
		/// Convert.ToString turns a DBNull or null cell into an empty string, so callers can
		/// compare without null checks.
		/// </summary>
		static string[] Kolom(Form frm, string kolom) => Lijst(frm).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[kolom].Value)).ToArray();

		static T Bewerk<T>(Form frm, string kolom, string waarde) where T : Form
		{
			DataGridView dgv = Lijst(frm);
			// Single throws unless exactly one row has that value, so tests use unique names for
			// the rows they edit.
			int regel = dgv.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[kolom].Value) == waarde).Index;
			// OnCellClick is protected, so reflection simulates a click on the edit button column
			// of that row. The form it opens is then found among the open forms.
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns["knBewerk"].Index, regel) });
			return Application.OpenForms.OfType<T>().Single();
		}

		static T Nieuw<T>(Form frm) where T : Form
		{
			((Button)frm.Controls["knScriptaNieuw"]).PerformClick();
			return Application.OpenForms.OfType<T>().Single();
		}

		static async Task Bewaar(Form maint)
		{
			((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
			// Waiting for disposal only ends when the save succeeds and the form closes. A refused
			// save leaves the test waiting.
			await Ui.Wacht(() => maint.IsDisposed);
		}

		static async Task<string> BewaarMetMelding(Form maint, string tekst)
		{
			// The answerer is registered before the click, because the click can show the dialog
			// before the next line runs. The returned text is the message that refused the save.
			Task<string> melding = Ui.Beantwoord(tekst, DialogResult.OK);
			((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
			return await melding;
		}

		static ComboBox Keuze(Form maint, string naam) => (ComboBox)maint.Controls[naam];

		/// <summary>
		/// Expects at least one row and a first column convertible to an integer; Rows[0] throws on
		/// an empty result.
		/// </summary>
		static int ID(string sql, params object[] waarden) => Convert.ToInt32(Sessie.Query(sql, waarden).Rows[0][0]);

		[Fact]
		public void Organisaties_nieuw_en_bewerken_met_lidmaatschap_Dordavan()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01MRBFenSoortLid (FenSoortLidCode, FenSoortLidOmschrijving) values ('ORGL', 'Lidsoort org')");
				int lidsoort = ID("select FenSoortLidID from MA01MRBFenSoortLid where FenSoortLidCode = 'ORGL'");
				var lijst = new FrmMRBOrganisatieSelect();
				clMisaUtil.FormulierOpTabblad(lijst, "Organisaties");
				await Ui.Wacht(() => lijst.Controls["dgvSelect"].Visible);

				var maint = Nieuw<FrmMRBOrganisatieMaint>(lijst);
				// The member-type combo box is filled after the form opens, so nothing is chosen
				// until it holds more than one item.
				await Ui.Wacht(() => Keuze(maint, "cbOrgFenSoortLidID").Items.Count > 1);
				Assert.Contains("Geef nog een naam", await BewaarMetMelding(maint, "Geef nog een naam"));
				maint.Controls["tbOrgNaam"].Text = "Stichting Organisatietest";
				((CheckBox)maint.Controls["cbOrgDordavan"]).Checked = true;
				Keuze(maint, "cbOrgFenSoortLidID").SelectedValue = lidsoort;
				await Bewaar(maint);
				DataRow rij = Sessie.Query("select OrgID, OrgDordavan, OrgFenSoortLidID, OrgLogGebruiker, OrgActief from MA01MRBOrganisaties where OrgNaam = 'Stichting Organisatietest'").Rows[0];
				// Skip(1) drops the generated OrgID. The rest checks the member flag, chosen
				// member type, log user admin, and active as the default.
				Assert.Equal(new object[] { true, lidsoort, "admin", true }, rij.ItemArray.Skip(1).ToArray());

				await lijst.VerversDGV();
				maint = Bewerk<FrmMRBOrganisatieMaint>(lijst, "OrgNaam", "Stichting Organisatietest");
				await Ui.Wacht(() => maint.Controls["tbOrgNaam"].Text == "Stichting Organisatietest");
				Assert.Equal(lidsoort, Keuze(maint, "cbOrgFenSoortLidID").SelectedValue);
				maint.Controls["tbOrgNaam"].Text = "Stichting Gewijzigd";
				((CheckBox)maint.Controls["cbOrgActief"]).Checked = false;
				await Bewaar(maint);
				Assert.Equal(new object[] { "Stichting Gewijzigd", false }, Sessie.Query("select OrgNaam, OrgActief from MA01MRBOrganisaties where OrgID = @p0", rij[0]).Rows[0].ItemArray);
				await lijst.VerversDGV();
				// After the organisation is set inactive it must drop out of the list, which shows
				// active rows only.
				Assert.DoesNotContain("Stichting Gewijzigd", Kolom(lijst, "OrgNaam"));
			});
		}

		[Fact]
		public void Personen_tonen_hun_organisatie_en_bewerken_kiest_een_andere()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01MRBOrganisaties (OrgNaam) values ('Persorg Een'), ('Persorg Twee')");
				int een = ID("select OrgID from MA01MRBOrganisaties where OrgNaam = 'Persorg Een'"), twee = ID("select OrgID from MA01MRBOrganisaties where OrgNaam = 'Persorg Twee'");
				// Bert is inactive and must not appear in the person list, while Anna must show
				// her organisation's name.
				Sessie.Uitvoeren("insert into MA01MRBPersonen (PersOrgID, PersVoornaam, PersAchternaam, PersActief) values (@p0, 'Anna', 'Persoontest', 1), (@p0, 'Bert', 'Oudpersoon', 0)", een);
				var lijst = new FrmMRBPersonenSelect();
				clMisaUtil.FormulierOpTabblad(lijst, "Personen");
				await Ui.Wacht(() => Kolom(lijst, "PersAchternaam").Contains("Persoontest"));
				Assert.Equal("Persorg Een", Lijst(lijst).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["PersAchternaam"].Value == "Persoontest").Cells["OrgNaam"].Value);
				Assert.DoesNotContain("Oudpersoon", Kolom(lijst, "PersAchternaam"));

				var maint = Bewerk<FrmMRBPersonenMaint>(lijst, "PersAchternaam", "Persoontest");
				// een is boxed and compared with Equals, because SelectedValue is an object. The
				// wait ends once the form has loaded the person's current organisation.
				await Ui.Wacht(() => een.Equals(Keuze(maint, "cbPersOrgID").SelectedValue));
				Keuze(maint, "cbPersOrgID").SelectedValue = twee;
				maint.Controls["tbPersAchternaam"].Text = "";
				// An empty surname refuses the save and leaves the form open, so the same form is
				// corrected and saved below.
				Assert.Contains("Geef nog een achternaam", await BewaarMetMelding(maint, "achternaam"));
				maint.Controls["tbPersAchternaam"].Text = "Persoontest";
				await Bewaar(maint);
				Assert.Equal(twee, ID("select PersOrgID from MA01MRBPersonen where PersAchternaam = 'Persoontest'"));
			});
		}

		[Fact]
		public void Ledenlijst_Dordavan_toont_de_leden_met_lidsoort_sector_en_lab()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01MRBFenSoortLid (FenSoortLidCode, FenSoortLidOmschrijving) values ('LLS', 'Lidsoort leden')");
				Sessie.Uitvoeren("insert into MA01MRBFenSector (FenSectorCode, FenSectorOmschrijving) values ('LLSEC', 'Sector leden')");
				Sessie.Uitvoeren("insert into MA01MRBFenLaboratorium (FenLaboratoriumCode, FenLaboratoriumOmschrijving) values ('LLLAB', 'Lab leden')");
				// Three organisations cover the filter cases: an active member linked to the most
				// recently inserted lookup rows, an inactive member, and an active non-member. The
				// default list shows only the first; the "all" option adds the inactive member but
				// never the non-member.
				Sessie.Uitvoeren("insert into MA01MRBOrganisaties (OrgNaam, OrgDordavan, OrgActief, OrgFenSoortLidID, OrgFenSectorID, OrgFenLaboratoriumID) values " +
					"('Lid Actief', 1, 1, (select max(FenSoortLidID) from MA01MRBFenSoortLid), (select max(FenSectorID) from MA01MRBFenSector), (select max(FenLaboratoriumID) from MA01MRBFenLaboratorium)), " +
					"('Lid Inactief', 1, 0, 0, 0, 0), ('Geen Lid', 0, 1, 0, 0, 0)");
				var frm = new FrmMRBOverzichtLeden();
				frm.pubEntiteit = "Dordavan";
				clMisaUtil.FormulierOpTabblad(frm, "Leden");
				await Ui.Wacht(() => Kolom(frm, "OrgNaam").Contains("Lid Actief"));
				DataGridViewRow lid = Lijst(frm).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["OrgNaam"].Value == "Lid Actief");
				Assert.Equal(new[] { "Lidsoort leden", "Sector leden", "Lab leden" }, new[] { "FenSoortLidOmschrijving", "FenSectorOmschrijving", "FenLaboratoriumOmschrijving" }.Select(k => lid.Cells[k].Value));
				Assert.DoesNotContain("Geen Lid", Kolom(frm, "OrgNaam"));
				Assert.DoesNotContain("Lid Inactief", Kolom(frm, "OrgNaam"));
				((RadioButton)frm.Controls.Find("rbAlles", true)[0]).Checked = true;
				await Ui.Wacht(() => Kolom(frm, "OrgNaam").Contains("Lid Inactief"));
				Assert.DoesNotContain("Geen Lid", Kolom(frm, "OrgNaam"));

				Task<string> melding = Ui.Beantwoord("geen leden", DialogResult.OK);
				// For this other entity the form shows a message that no members are kept, instead
				// of a list.
				clMisaUtil.FormulierOpTabblad(new FrmMRBOverzichtLeden { pubEntiteit = "Garsanor" }, "Leden");
				Assert.Contains("Van Garsanor worden geen leden bijgehouden", await melding);
			});
		}

		[Fact]
		public void Stamgegevens_Dordavan_tonen_hun_actieve_regels()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				foreach (string o in new[] { "FenSoortLid", "FenSector", "FenLaboratorium", "SubGroepType", "SubGroep" })
				{
					// The table and column names are built from each lookup name. Every table thus
					// gets one active ST row and one inactive OUD row.
					Sessie.Uitvoeren($"insert into MA01MRB{o} ({o}Code, {o}Omschrijving, {o}Actief) values ('ST{o}', 'Actief {o}', 1), ('OUD{o}', 'Oud {o}', 0)");
				}
				// The five list forms are opened in different ways: on a tab through clMisaUtil,
				// as a window of their own, or on a tab through the awaited ScriptaUtil call.
				var lab = new FrmMRBFenLaboratoriumSelect();
				clMisaUtil.FormulierOpTabblad(lab, "Lab");
				var sector = new FrmMRBFenSectorSelect();
				sector.Show();
				var lid = new FrmMRBFenSoortLidSelect();
				await ScriptaUtil.Formulieren.FormulierOpTabblad(lid, "Dalnotra-Lid");
				var type = new FrmMRBSubGroepTypeSelect();
				clMisaUtil.FormulierOpTabblad(type, "SubGroep");
				var groep = new FrmMRBSubGroepSelect();
				groep.Show();
				foreach (var (frm, o) in new (Form, string)[] { (lab, "FenLaboratorium"), (sector, "FenSector"), (lid, "FenSoortLid"), (type, "SubGroepType"), (groep, "SubGroep") })
				{
					// Each list must show its active row and hide the inactive one.
					await Ui.Wacht(() => Kolom(frm, o + "Code").Contains("ST" + o));
					Assert.DoesNotContain("OUD" + o, Kolom(frm, o + "Code"));
				}
			});
		}

		[Fact]
		public void Lidsoort_nieuw_vraagt_een_code_en_bewerken_zet_hem_inactief()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				var lijst = new FrmMRBFenSoortLidSelect();
				await ScriptaUtil.Formulieren.FormulierOpTabblad(lijst, "Dalnotra-Lid");
				await Ui.Wacht(() => lijst.Controls["dgvSelect"].Visible);
				// One shared maintenance form class serves this lookup; its Name tells which table
				// it edits.
				var maint = Nieuw<FrmMRBStamMaint>(lijst);
				Assert.Equal("FrmMRBFenSoortLidMaint", maint.Name);
				Assert.Contains("Geef nog een code", await BewaarMetMelding(maint, "Geef nog een code"));
				maint.Controls["tbCode"].Text = "BEGUN";
				maint.Controls["tbOmschrijving"].Text = "Begunstiger";
				await Bewaar(maint);
				Assert.Equal(new object[] { "Begunstiger", true, "admin" }, Sessie.Query("select FenSoortLidOmschrijving, FenSoortLidActief, FenSoortLidLogGebruiker from MA01MRBFenSoortLid where FenSoortLidCode = 'BEGUN'").Rows[0].ItemArray);

				await lijst.VerversDGV();
				maint = Bewerk<FrmMRBStamMaint>(lijst, "FenSoortLidCode", "BEGUN");
				await Ui.Wacht(() => maint.Controls["tbOmschrijving"].Text == "Begunstiger");
				((CheckBox)maint.Controls["cbActief"]).Checked = false;
				await Bewaar(maint);
				await lijst.VerversDGV();
				Assert.DoesNotContain("BEGUN", Kolom(lijst, "FenSoortLidCode"));
				// Inactivating keeps the row in the table with the active flag off, while the list
				// hides it.
				Assert.Equal(1L, Sessie.Query("select count(*) from MA01MRBFenSoortLid where FenSoortLidCode = 'BEGUN' and FenSoortLidActief = 0").Rows[0][0]);
			});
		}

		[Fact]
		public void Subgroep_vraagt_een_type_en_de_lijst_toont_het()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01MRBSubGroepType (SubGroepTypeCode, SubGroepTypeOmschrijving) values ('COMM', 'Commissie')");
				int commissie = ID("select SubGroepTypeID from MA01MRBSubGroepType where SubGroepTypeCode = 'COMM'");
				var lijst = new FrmMRBSubGroepSelect();
				lijst.Show();
				await Ui.Wacht(() => lijst.Controls["dgvSelect"].Visible);
				var maint = Nieuw<FrmMRBSubGroepMaint>(lijst);
				await Ui.Wacht(() => Keuze(maint, "cbSubGroepTypeID").Items.Count > 1);
				maint.Controls["tbCode"].Text = "KASC";
				maint.Controls["tbOmschrijving"].Text = "Kascommissie";
				// Code and description alone are not enough; saving without a type must be
				// refused.
				Assert.Contains("Kies nog een type", await BewaarMetMelding(maint, "Kies nog een type"));
				Keuze(maint, "cbSubGroepTypeID").SelectedValue = commissie;
				await Bewaar(maint);
				Assert.Equal(commissie, ID("select SubGroepTypeID from MA01MRBSubGroep where SubGroepCode = 'KASC'"));
				await lijst.VerversDGV();
				Assert.Equal("Commissie", Lijst(lijst).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["SubGroepCode"].Value == "KASC").Cells["SubGroepTypeOmschrijving"].Value);
			});
		}

		[Fact]
		public void LinkedIn_organisaties_tonen_contacten_en_bewaren_via_de_datalaag()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01MRBOrganisaties (OrgNaam) values ('LI Organisatie')");
				int org = ID("select OrgID from MA01MRBOrganisaties where OrgNaam = 'LI Organisatie'");
				Sessie.Uitvoeren("insert into MA01LIContacten (ContactOrgID, ContactVoornaam, ContactAchternaam, ContactLinkedInGezocht) values (@p0, 'Carla', 'Contacttest', '2024-03-01')", org);
				var lijst = new FrmLIOrganisatieSelect();
				clMisaUtil.FormulierOpTabblad(lijst, "LI ORG");
				await Ui.Wacht(() => Kolom(lijst, "ContactAchternaam").Contains("Contacttest"));
				Assert.Equal("LI Organisatie", Lijst(lijst).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ContactAchternaam"].Value == "Contacttest").Cells["OrgNaam"].Value);

				var maint = Nieuw<FrmLIContactMaint>(lijst);
				await Ui.Wacht(() => Keuze(maint, "cbContactOrgID").Items.Count > 1);
				maint.Controls["tbContactAchternaam"].Text = "Nieuwcontact";
				// The date is typed as day-month-year text and stored as a date value. The unset
				// searched date stays DBNull and the contact is active by default.
				maint.Controls["tbContactLinkedInUitgenodigd"].Text = "15-04-2024";
				Keuze(maint, "cbContactOrgID").SelectedValue = org;
				await Bewaar(maint);
				DataRow rij = Sessie.Query("select ContactOrgID, ContactLinkedInUitgenodigd, ContactLinkedInGezocht, ContactActief from MA01LIContacten where ContactAchternaam = 'Nieuwcontact'").Rows[0];
				Assert.Equal(new object[] { org, new DateTime(2024, 4, 15), DBNull.Value, true }, rij.ItemArray);

				maint = Bewerk<FrmLIContactMaint>(lijst, "ContactAchternaam", "Contacttest");
				await Ui.Wacht(() => maint.Controls["tbContactVoornaam"].Text == "Carla");
				// A stored date is shown back in the day-month-year form.
				Assert.Equal("01-03-2024", maint.Controls["tbContactLinkedInGezocht"].Text);
				maint.Controls["tbContactLinkedInConnectie"].Text = "20-03-2024";
				await Bewaar(maint);
				Assert.Equal(new DateTime(2024, 3, 20), Sessie.Query("select ContactLinkedInConnectie from MA01LIContacten where ContactAchternaam = 'Contacttest'").Rows[0][0]);
			});
		}

		[Fact]
		public void LinkedIn_contact_weigert_een_ongeldige_datum_en_een_intussen_gewijzigd_record()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01LIContacten (ContactAchternaam, ContactLastChangeDate) values ('Conflicttest', '2024-01-01 10:00:00')");
				var lijst = new FrmLIOrganisatieSelect();
				clMisaUtil.FormulierOpTabblad(lijst, "LI ORG");
				await Ui.Wacht(() => Kolom(lijst, "ContactAchternaam").Contains("Conflicttest"));
				var maint = Bewerk<FrmLIContactMaint>(lijst, "ContactAchternaam", "Conflicttest");
				await Ui.Wacht(() => maint.Controls["tbContactAchternaam"].Text == "Conflicttest");
				maint.Controls["tbContactEmail"].Text = "conflict@voorbeeld.nl";
				// A day that does not exist must be rejected as an invalid value before anything
				// is stored.
				maint.Controls["tbContactLinkedInGezocht"].Text = "31-02-2024";
				Assert.Contains("Ongeldige waarde", await BewaarMetMelding(maint, "Ongeldige waarde"));

				maint.Controls["tbContactLinkedInGezocht"].Text = "";
				// The last-change time is moved forward in the database after the form loaded the
				// record. The save must be refused, the form must stay open and the e-mail must
				// not be written.
				Sessie.Uitvoeren("update MA01LIContacten set ContactLastChangeDate = '2024-02-01 10:00:00' where ContactAchternaam = 'Conflicttest'");
				Assert.Contains("kunnen niet bewaard worden", await BewaarMetMelding(maint, "kunnen niet bewaard worden"));
				Assert.False(maint.IsDisposed);
				Assert.Equal("", Sessie.Query("select ContactEmail from MA01LIContacten where ContactAchternaam = 'Conflicttest'").Rows[0][0]);
			});
		}

		[Fact]
		public void LinkedIn_alleen_inzien_zonder_LIORGUPD()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01LIContacten (ContactAchternaam) values ('Inzientest')");
				// Removing the update right makes the list read-only: no new button and no edit
				// column.
				Sessie.Uitvoeren("delete from MAccGebruikersBevoegdheden where Gebruikersnaam = 'admin' and BevoegdheidCode = 'LIORGUPD'");
				try
				{
					var lijst = new FrmLIOrganisatieSelect();
					clMisaUtil.FormulierOpTabblad(lijst, "LI ORG");
					await Ui.Wacht(() => Kolom(lijst, "ContactAchternaam").Contains("Inzientest"));
					Assert.False(lijst.Controls["knScriptaNieuw"].Visible);
					Assert.Null(Lijst(lijst).Columns["knBewerk"]);
				}
				finally
				{
					// The finally block restores the right, so later tests on the same database
					// keep editing access even when an assert above fails.
					Sessie.Uitvoeren("insert into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode, LogGebruiker, LogDatum) values ('admin', 'LIORGUPD', 'admin', now())");
				}
			});
		}
	}
}
