using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 11: projects, year-end project tools and project activities.</summary>
	public class ProjectenTests
	{
		static Control Veld(Control f, string naam) => f.Controls.Find(naam, true).First();
		static DataGridView Lijst(Control f) => (DataGridView)Veld(f, "dgvSelect");
		static void Klik(Control f, string naam) => ((Button)Veld(f, naam)).PerformClick();

		/// <summary>Clicks a cell of the list as the user does (the form's CellClick handler runs).</summary>
		static void KlikCel(DataGridView dgv, string kolom, int regel) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });

		static int Regel(DataGridView dgv, string kolom, string waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[kolom].Value) == waarde).Index;

		/// <summary>Waits for the modal form T to show and lets the test work in it (started before the click that opens it).</summary>
		static async Task Dialoog<T>(Func<T, Task> actie) where T : Form
		{
			T f = null;
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal)) != null);
			await actie(f);
		}

		static T Open<T>(T frm, string tab) where T : ScriptaUtil.ScriptaForm
		{
			clMisaUtil.FormulierOpTabblad(frm, tab);
			return frm;
		}

		static int Project(string code, string adm, string omschrijving, bool nonActief = false, object productGroep = null) =>
			Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, Emp_Nr, ProductGroepNummer, ProjectTypeNummer, ProjectNonActief) values (@p0, @p1, @p2, 'ADM', @p3, 1, @p4)",
				code, adm, omschrijving, productGroep ?? DBNull.Value, nonActief);

		[Fact]
		public void Projecten_lijst_toont_actieve_projecten_en_Bewerk_bewaart_het_project()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("P11A", "MISA_2016", "Advies gemeente");
				Project("P11B", "MISA_2016", "Oud project", true);
				FrmBelvoBexProjectSelect frm = Open(new FrmBelvoBexProjectSelect(), "Projecten");
				DataGridView dgv = Lijst(frm);
				await Ui.Wacht(() => dgv.Columns.Contains("Proj_Code") && dgv.Rows.Count > 0);
				int r = Regel(dgv, "Proj_Code", "P11A");
				Assert.Equal("ALG", dgv.Rows[r].Cells["ProjectTypeCode"].Value);
				Assert.Equal(2016, Convert.ToInt32(dgv.Rows[r].Cells["Jaar"].Value));
				Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), x => Convert.ToString(x.Cells["Proj_Code"].Value) == "P11B");

				Task bewerk = Dialoog<FrmBelvoBexProjectMaint>(async m =>
				{
					await Ui.Wacht(() => Veld(m, "tbProjCode").Text == "P11A");
					Assert.Equal("MISA_2016", Veld(m, "tbAdmCode").Text);
					Veld(m, "tbProjDesc").Text = "Advies provincie";
					((CheckBox)Veld(m, "cbNietInVerzamel")).Checked = true;
					Klik(m, "knScriptaBewaar");
				});
				KlikCel(dgv, "knBewerk", r);
				await bewerk;
				DataRow p = Sessie.Query("select * from MA01Projects where Proj_Code = 'P11A'").Rows[0];
				Assert.Equal("Advies provincie", p["Proj_Desc"]);
				Assert.True(Convert.ToBoolean(p["NietInVerzamel"]));
				Assert.Equal("ADM", p["Emp_Nr"]);
				Assert.Equal(1, Convert.ToInt32(p["ProjectTypeNummer"]));
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["Proj_Desc"].Value) == "Advies provincie"));
			});
		}
	}
}
