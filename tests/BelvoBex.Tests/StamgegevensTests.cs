using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 10: master data and small screens, each opened as its menu handler opens it.</summary>
	public class StamgegevensTests
	{
		static T Veld<T>(Control c, string naam) where T : Control => (T)c.Controls.Find(naam, true)[0];

		static ScriptaDataGridView Lijst(Form f) => Veld<ScriptaDataGridView>(f, "dgvSelect");

		/// <summary>Clicks a cell the way the mouse does (DataGridView.OnCellClick raises CellClick).</summary>
		static void Klik(DataGridView dgv, string kolom, int rij) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij) });

		static int Rij(DataGridView dgv, string kolom, object waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[kolom].Value) == Convert.ToString(waarde)).Index;

		/// <summary>Opens the form on a tab as the menu does and waits until its list holds the column.</summary>
		static async Task<T> OpLijst<T>(T form, string tab, string kolom = "knBewerk") where T : ScriptaForm
		{
			clMisaUtil.FormulierOpTabblad(form, tab);
			await Ui.Wacht(() => Lijst(form).Columns.Contains(kolom));
			return form;
		}

		static async Task<T> Geopend<T>(Func<T, bool> voorwaarde = null) where T : Form
		{
			T f = null;
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => voorwaarde == null || voorwaarde(x))) != null);
			return f;
		}

		static object Waarde(string sql, params object[] p) => Sessie.Query(sql, p).Rows[0][0];

		static void ProductGroepMetUursoort(int groep, int uursoort, string code)
		{
			Sessie.Uitvoeren("replace into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ProductGroepOmschrijving, ProductGroepActief) values (@p0, @p1, 'Groep', 1)", groep, "PG" + groep);
			Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortProductGroepNummer, UursoortActief) values (@p0, @p1, 'Soort', @p2, 1)", uursoort, code, groep);
		}

		[Fact]
		public void Uursoorten_lijst_toont_algemeen_tarief_en_bewerk_bewaart()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(901, 9011, "US9011");
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, UursoortTarief, UursoortTariefStartDatum) values (9011, '', 9011, 95.5, '2020-01-01')");
				var select = await OpLijst(new FrmBelvoBexUursoortenSelect(), "Uursoort");
				DataGridView dgv = Lijst(select);
				int rij = Rij(dgv, "UursoortCode", "US9011");
				Assert.Equal(95.5m, Convert.ToDecimal(dgv.Rows[rij].Cells["UursoortTarief"].Value));

				Klik(dgv, "knBewerk", rij);
				var maint = await Geopend<FrmBelvoBexUursoortenMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbUursoortCode").Text == "US9011");
				Veld<TextBox>(maint, "tbUursoortOmschrijving").Text = "Gewijzigd";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("Gewijzigd", Waarde("select UursoortOmschrijving from MA01Uursoorten where UursoortNummer = 9011"));
				Assert.Equal(901, Convert.ToInt32(Waarde("select UursoortProductGroepNummer from MA01Uursoorten where UursoortNummer = 9011")));
			});
		}

		[Fact]
		public void Uursoorten_vanuit_help_is_alleen_lezen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(902, 9021, "US9021");
				var select = await OpLijst(new FrmBelvoBexUursoortenSelect() { pubBewerk = false }, "Uursoorten", "UursoortNummer");
				Assert.False(Lijst(select).Columns.Contains("knBewerk"));
				Assert.False(Veld<Button>(select, "knScriptaNieuw").Visible);
				Rij(Lijst(select), "UursoortCode", "US9021");
			});
		}

		[Fact]
		public void Nieuwe_uursoort_zonder_productgroep_wordt_niet_bewaard_en_met_krijgt_een_nummer()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(903, 9031, "US9031");
				var maint = new FrmBelvoBexUursoortenMaint();
				clMisaUtil.FormulierOpTabblad(maint, "Uursoort");
				await Ui.Wacht(() => maint.Controls.ContainsKey("mcbEmployee"));
				Veld<TextBox>(maint, "tbUursoortCode").Text = "NIEUW903";
				Veld<TextBox>(maint, "tbUursoortOmschrijving").Text = "Nieuwe soort";
				Task<string> melding = Ui.Beantwoord("Kies nog een productgroep", DialogResult.OK);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				Assert.Equal(0L, Waarde("select count(*) from MA01Uursoorten where UursoortCode = 'NIEUW903'"));

				((ComboBox)maint.Controls["mcbProductGroep"]).SelectedValue = 903;
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				DataRow r = Sessie.Query("select * from MA01Uursoorten where UursoortCode = 'NIEUW903'").Rows[0];
				Assert.Equal(903, Convert.ToInt32(r["UursoortProductGroepNummer"]));
				Assert.True(Convert.ToInt32(r["UursoortNummer"]) > 0);
				Assert.Equal("admin", r["UursoortGebruiker"]);
			});
		}

		[Fact]
		public void Tarief_voor_productgroep_sluit_lopend_algemeen_tarief_af()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(904, 9041, "US9041");
				Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortProductGroepNummer, UursoortActief) values (9042, 'US9042', 904, 0)");
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, UursoortTarief, UursoortTariefStartDatum) values (9041, '', 9041, 80, '2020-01-01'), (9043, 'ADM', 9041, 70, '2020-01-01')");
				var select = await OpLijst(new FrmBelvoBexUursoortenSelect(), "Uursoort");
				((ComboBox)select.Controls["mcbProductGroep"]).SelectedValue = 904;

				Task dialoog = InDialoog<FrmBelvoBexProductGroepTariefAdd>(async f =>
				{
					Veld<TextBox>(f, "tbIngangsdatum").Text = new DateTime(2030, 1, 1).ToShortDateString();
					Veld<TextBox>(f, "tbTarief").Text = "abc";
					Task<string> fout = Ui.Beantwoord("Geef een tarief", DialogResult.OK);
					Veld<Button>(f, "knMaakTarieven").PerformClick();
					await fout;
					Veld<TextBox>(f, "tbTarief").Text = "99,50";
					Veld<Button>(f, "knMaakTarieven").PerformClick();
				});
				select.GetType().GetMethod("UurTariefToekennen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { null, EventArgs.Empty });
				await dialoog;

				DataTable t = Sessie.Query("select UursoortTariefNummer, UursoortTarief, UursoortTariefEindDatum, UursoortTariefStartDatum from MA01UursoortTarieven where UursoortNummer in (9041, 9042) order by UursoortTariefStartDatum, UursoortTariefNummer");
				Assert.Equal(3, t.Rows.Count);
				Assert.Equal(new DateTime(2029, 12, 31), t.Rows[0]["UursoortTariefEindDatum"]);
				Assert.Equal(DBNull.Value, t.Rows[1]["UursoortTariefEindDatum"]);
				Assert.Equal(99.5m, t.Rows[2]["UursoortTarief"]);
			});
		}

		/// <summary>Acts inside the modal dialog of type T once it is open (the test goes on while it is modal).</summary>
		static async Task InDialoog<T>(Func<T, Task> actie) where T : Form
		{
			T f = await Geopend<T>(x => x.Visible);
			await Task.Delay(200);
			await actie(f);
			await Ui.Wacht(() => !f.Visible);
		}
	}
}
