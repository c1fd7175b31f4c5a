using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 7: reports (post-calculation, collective invoice, employee and billing reports, Excel export, test PDF).</summary>
	public class RapportenTests
	{
		/// <summary>The text a PDF shows: the strings of its content streams (Helvetica, WinAnsi), one per line.</summary>
		static string PdfTekst(string bestand)
		{
			PdfReader lezer = new PdfReader(bestand);
			StringBuilder tekst = new StringBuilder();
			for (int p = 1; p <= lezer.NumberOfPages; p++)
			{
				string inhoud = Encoding.GetEncoding(1252).GetString(lezer.GetPageContent(p));
				foreach (Match m in Regex.Matches(inhoud, @"\(((?:\\.|[^\\)])*)\)"))
				{
					tekst.AppendLine(Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1"));
				}
			}
			lezer.Close();
			return tekst.ToString();
		}

		static void Project(string code, string omschrijving, int productGroep = 0)
		{
			Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, Sub_Nr, Emp_Nr, ProductGroepNummer) values (@p0, 'MISA_2016', @p1, 'D100', 'ADM', @p2)", code, omschrijving, productGroep);
		}

		static void Uur(string project, DateTime datum, double aantal, double tarief, double km = 0, string medewerker = "ADM", int soort = 0, bool gefactureerd = false)
		{
			Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurJaar, UurPeriode, UurProject, UurMedewerker, UurSoort, UurAantal, UurTarief, UurKilometer, UurTariefKM, UurKMOmschrijving, UurOmschrijving, UurGefactureerd) " +
				"values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, 0.25, 'Rit klant', 'Advieswerk', @p9)", datum, datum.Year, datum.Month, project, medewerker, soort, aantal, tarief, km, gefactureerd);
		}

		static async Task<FrmBelvoBexCalcVer> OpenCalcVer(bool verzamel, string selectie, string periode)
		{
			FrmBelvoBexCalcVer frm = new FrmBelvoBexCalcVer();
			frm.pubVerzamelfactuur = verzamel;
			clMisaUtil.FormulierOpTabblad(frm, "Nacalculatie");
			await Ui.Wacht(() => frm.Controls["mcbAdministraties"] != null);
			frm.Controls["tbPeriodeVan"].Text = periode;
			frm.Controls["tbPeriodeTot"].Text = periode;
			frm.Controls["tbProjectSelect"].Text = selectie;
			await frm.VerversDGV();
			return frm;
		}

		[Fact]
		public void Nacalculatie_projecten_schrijft_per_project_een_pdf_en_meldt_projecten_zonder_uren()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("NC01", "Nacalculatie een");
				Project("NC02", "Nacalculatie zonder uren");
				Uur("NC01", new DateTime(2016, 3, 10), 2.5, 80, 40);
				FrmBelvoBexCalcVer frm = await OpenCalcVer(false, "NC0", "3");
				Assert.False(frm.Controls["knVerzamelfactuur"].Visible);
				DataGridView dgv = (DataGridView)frm.Controls["dgvSelect"];
				Assert.Equal(2, dgv.Rows.Count);

				Task<string> melding = Ui.Beantwoord("Resultaat nacalculatie", DialogResult.OK);
				((Button)frm.Controls["knNacalculatie"]).PerformClick();
				string tekst = await melding;
				Assert.Contains("NC01 afgedrukt", tekst);
				Assert.Contains("NC02, Geen uren aangetroffen.", tekst);

				string pdf = PdfTekst("/tmp/belvobex/nacalculatie/MISA_2016/03-03/NC01_P03-03.pdf");
				Assert.Contains("Projectnummer: NC01", pdf);
				Assert.Contains("Advieswerk", pdf);
				Assert.Contains("Rit klant", pdf);
				Assert.Contains((2.5 * 80 + 40 * 0.25).ToString("n2"), pdf);
			});
		}
	}
}
