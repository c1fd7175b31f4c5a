/*
 * Shows one administration's scanned invoices in an editable grid and drives their approval and
 * booking. In list mode VulDGVAsync first records new PDF files of the scan folder through
 * RegistreerScans, then reads the unbooked invoices filtered by the two mode flags. With
 * pubFactuurNummer above 0 it reads just that invoice and takes the folder from its stored file
 * name. The Goedkeuren and Boeken buttons save the typed row through BewaarFactuur, update its
 * status and refill the list, so a handled invoice drops out of it; Boeken hands the row to
 * clAccountView.BoekInkoopFactuur and stores the returned page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BIFFacturen
{
	/// <summary>
	/// The scanned purchase invoices of one administration. The PDF files of its scan folder
	/// (pubZoekDirectory) are recorded in MA01BIFFacturen when the list is filled. With
	/// pubGoedkeurenFacturen the invoices still to approve are listed (Goedkeuren), with
	/// pubAlleenGoedgekeurdeFacturen the approved ones still to book (Boeken: the invoice goes into
	/// purchase journal pubDagboekCode of AccountView). pubFactuurNummer shows that one invoice only.
	/// </summary>
	public class FrmBIFFacturen : FrmBelvoBexBasisSelect
	{
		/// <summary>
		/// pubAdminCode and pubDagboekCode are both written into each scan that RegistreerScans
		/// records; an empty pubAdminCode makes RegistreerScans do nothing.
		/// </summary>
		public string pubAdminCode = "";
		public string pubDagboekCode = "";
		public bool pubGoedkeurenFacturen;
		public bool pubAlleenGoedgekeurdeFacturen;
		/// <summary>
		/// Read only by Boeken, for the VerzamelCrediteur of the row whose AdminCode equals
		/// pubAdminCode.
		/// </summary>
		public DataTable pubdtAdmin = new DataTable();
		/// <summary>
		/// Above 0 switches the form to showing that one invoice; 0 or below means list mode.
		/// </summary>
		public int pubFactuurNummer = -1;
		private ScriptaTextBox tbZoekDirectory;
		/// <summary>
		/// The grid's data source; the rows reached through DataBoundItem in dgvSelect_CellClick
		/// are rows of this table.
		/// </summary>
		private DataTable dtFacturen = new DataTable();

		/// <summary>
		/// The scan folder of the administration; a folder chosen here is read by the menu on closing.
		/// </summary>
		public string pubZoekDirectory
		{
			get { return tbZoekDirectory.Text.Trim(); }
			set { tbZoekDirectory.Text = value; }
		}

		public FrmBIFFacturen()
		{
			Name = "FrmBIFFacturen";
			tbFormulierNaam.Text = "Inkoopfacturen";
			pubGebruikDGVAsync = true;
			knScriptaNieuw.Visible = false;
			knScriptaToon.Visible = false;
			gbActief.Visible = false;
			dgvSelect.Top = 84;
			Controls.Add(new ScriptaLabel() { Text = "Map", Location = new Point(12, 59), AutoSize = true });
			tbZoekDirectory = new ScriptaTextBox() { Name = "tbZoekDirectory", Location = new Point(60, 56), Width = 400 };
			Controls.Add(tbZoekDirectory);
			ScriptaButton knBlader = new ScriptaButton() { Name = "knBlader", Text = "Blader", Location = new Point(470, 54), Size = knScriptaVervers.Size };
			ttScripta.SetToolTip(knBlader, "Kies de map met de gescande facturen van deze administratie");
			knBlader.Click += new EventHandler(KnBlader_Click);
			Controls.Add(knBlader);
			dgvSelect.DataError += new DataGridViewDataErrorEventHandler(DgvSelect_DataError);
		}

		protected override async Task VulDGVAsync()
		{
			string sql = "Select * from " + clBIFUtil.Tabel("BIFFacturen");
			// Only the number filters here; approval state, booking state and administration are
			// ignored, so a booked invoice can be shown too.
			if (pubFactuurNummer > 0)
			{
				sql += " where BIFFactuurNummmer = @nummer";
			}
			else
			{
				tbFormulierNaam.Text = (pubGoedkeurenFacturen ? "Goedkeuren" : "Boeken") + " inkoopfacturen " + pubAdminCode;
				await RegistreerScans();
				// pubAlleenGoedgekeurdeFacturen is tested first, so with both flags set only
				// approved invoices show. For example, pubGoedkeurenFacturen true alone appends "
				// and BIFGoedgekeurd = false", and with neither flag every unbooked invoice of the
				// administration is listed, under a title that says Boeken.
				sql += " where BIFAdministratie = @adm and BIFGeboekt = false" + (pubAlleenGoedgekeurdeFacturen ? " and BIFGoedgekeurd = true" : pubGoedkeurenFacturen ? " and BIFGoedgekeurd = false" : "");
			}
			dtFacturen = await ScriptaMySql.dtParameterAsync(sql + " order by BIFFactuurNummmer", true, new MySqlParameter("@nummer", pubFactuurNummer), new MySqlParameter("@adm", pubAdminCode));
			// With no matching row, the title and folder keep their previous values.
			if (pubFactuurNummer > 0 && dtFacturen.Rows.Count > 0)
			{
				tbFormulierNaam.Text = "Inkoopfactuur " + pubFactuurNummer + " " + dtFacturen.Rows[0]["BIFAdministratie"];
				// Puts the directory of the stored path into the folder box; RegistreerScans does
				// not run in this mode.
				pubZoekDirectory = Formulieren.ExtractDirnaam(dtFacturen.Rows[0]["BIFBestandsnaam"].ToString());
			}

			dgvSelect.Columns.Clear();
			// Only the invoices to approve or book can be edited; one shown invoice is read only.
			dgvSelect.pubColumnsReadOnly = pubFactuurNummer > 0;
			dgvSelect.DataSource = dtFacturen;
			Formulieren.AddTekstKolom(dgvSelect, "BIFFactuurNummmer", "Nr", "BIFFactuurNummmer", 5, 0, "", "R", true);
			Formulieren.AddTekstKolom(dgvSelect, "BIFBestandsnaam", "Bestand", "BIFBestandsnaam", 30, 0, "", "L", true);
			Formulieren.AddTekstKolom(dgvSelect, "BIFCrediteur", "Crediteur", "BIFCrediteur", 10, 0, "Crediteurnummer in AccountView");
			Formulieren.AddTekstKolom(dgvSelect, "BIFFactuurNummerCrediteur", "Factuur", "BIFFactuurNummerCrediteur", 12, 0, "Factuurnummer van de crediteur");
			Formulieren.AddTekstKolom(dgvSelect, "BIFFactuurDatum", "Datum", "BIFFactuurDatum", 10, -1, "", "R");
			Formulieren.AddTekstKolom(dgvSelect, "BIFBedrag", "Bedrag", "BIFBedrag", 10, 2, "", "R");
			Formulieren.AddTekstKolom(dgvSelect, "BIFGrootboek", "Grootboek", "BIFGrootboek", 10);
			Formulieren.AddTekstKolom(dgvSelect, "BIFProject", "Project", "BIFProject", 10);
			Formulieren.AddTekstKolom(dgvSelect, "BIFOmschrijving", "Omschrijving", "BIFOmschrijving", 30);
			Formulieren.AddCheckBoxKolom(dgvSelect, "BIFGoedgekeurd", "Goedgekeurd", "BIFGoedgekeurd", 5, "", true);
			Formulieren.AddTekstKolom(dgvSelect, "BIFDagboekBladzijde", "Blz", "BIFDagboekBladzijde", 5, 0, "Dagboekbladzijde in AccountView", "R", true);
			Formulieren.AddButtonKolom(dgvSelect, "knToon", "Toon", 5, "Toon de gescande factuur");
			// The action columns exist only in list mode with the matching flag.
			// dgvSelect_CellClick dispatches on these column names, so without the column the
			// action cannot be reached.
			if (pubFactuurNummer <= 0 && pubGoedkeurenFacturen)
			{
				Formulieren.AddButtonKolom(dgvSelect, "knGoedkeuren", "Goedkeuren", 8, "Keur deze factuur goed voor boeken");
			}
			if (pubFactuurNummer <= 0 && pubAlleenGoedgekeurdeFacturen)
			{
				Formulieren.AddButtonKolom(dgvSelect, "knBoeken", "Boeken", 8, "Boek deze factuur in het inkoopdagboek " + pubDagboekCode + " van AccountView");
			}
			await base.VulDGVAsync();
		}

		/// <summary>
		/// Records the PDF files of the scan folder that the administration does not know yet.
		/// </summary>
		private async Task RegistreerScans()
		{
			// There is nothing to scan without a folder, or without an administration to file the
			// rows under.
			if (pubZoekDirectory == "" || pubAdminCode == "")
			{
				return;
			}
			if (!Directory.Exists(pubZoekDirectory))
			{
				ScriptaMessageBoxNew.Show("Map " + pubZoekDirectory + " niet gevonden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
				return;
			}
			// Known names are the full paths stored earlier for this administration.
			// Directory.GetFiles returns paths built from pubZoekDirectory, so a file counts as
			// known only when both strings match exactly, case included.
			DataTable dtBekend = await ScriptaMySql.dtParameterAsync("Select BIFBestandsnaam from " + clBIFUtil.Tabel("BIFFacturen") + " where BIFAdministratie = @adm", true, new MySqlParameter("@adm", pubAdminCode));
			HashSet<string> bekend = new HashSet<string>(dtBekend.Rows.Cast<DataRow>().Select(dr => dr["BIFBestandsnaam"].ToString()));
			foreach (string bestand in Directory.GetFiles(pubZoekDirectory).OrderBy(b => b))
			{
				// The extension is lowercased first, so "scan.PDF" is taken as well.
				if (Path.GetExtension(bestand).ToLowerInvariant() == ".pdf" && !bekend.Contains(bestand))
				{
					// Only file, administration and journal are filled here; the invoice data is
					// typed later in the grid.
					await ScriptaMySql.RunSQLParameterAsync("Insert into " + clBIFUtil.Tabel("BIFFacturen") + " (BIFBestandsnaam, BIFAdministratie, BIFDagboek) values (@bestand, @adm, @dagboek)", true,
						new MySqlParameter("@bestand", bestand), new MySqlParameter("@adm", pubAdminCode), new MySqlParameter("@dagboek", pubDagboekCode));
				}
			}
		}

		protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			base.dgvSelect_CellClick(sender, e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			// The bound DataRow carries the typed values that BewaarFactuur and Boeken read.
			DataRow drFactuur = ((DataRowView)dgvSelect.Rows[e.RowIndex].DataBoundItem).Row;
			switch (dgvSelect.Columns[e.ColumnIndex].Name)
			{
				case "knToon":
					ToonFactuur(drFactuur["BIFBestandsnaam"].ToString());
					break;
				case "knGoedkeuren":
					await Goedkeuren(drFactuur);
					break;
				case "knBoeken":
					await Boeken(drFactuur);
					break;
			}
		}

		private void ToonFactuur(string Bestand)
		{
			if (!File.Exists(Bestand))
			{
				ScriptaMessageBoxNew.Show("Bestand " + Bestand + " niet gevonden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
				return;
			}
			Process.Start(Bestand);
		}

		/// <summary>
		/// Saves what was typed in the row of the invoice.
		/// </summary>
		private async Task<bool> BewaarFactuur(DataRow drFactuur)
		{
			// Commits a cell still in edit into the DataRow before its values are read.
			dgvSelect.EndEdit();
			// Text fields are trimmed except the description, and date and amount go in as stored,
			// DBNull included. The save counts as done when the update reports at least one row;
			// Goedkeuren and Boeken stop otherwise.
			return await ScriptaMySql.RunSQLParameterAsync("Update " + clBIFUtil.Tabel("BIFFacturen") + " set BIFCrediteur = @crediteur, BIFFactuurNummerCrediteur = @factuur, BIFFactuurDatum = @datum, " +
				"BIFBedrag = @bedrag, BIFGrootboek = @grootboek, BIFProject = @project, BIFOmschrijving = @omschrijving where BIFFactuurNummmer = @nummer", true,
				new MySqlParameter("@crediteur", drFactuur["BIFCrediteur"].ToString().Trim()), new MySqlParameter("@factuur", drFactuur["BIFFactuurNummerCrediteur"].ToString().Trim()),
				new MySqlParameter("@datum", drFactuur["BIFFactuurDatum"]), new MySqlParameter("@bedrag", drFactuur["BIFBedrag"]),
				new MySqlParameter("@grootboek", drFactuur["BIFGrootboek"].ToString().Trim()), new MySqlParameter("@project", drFactuur["BIFProject"].ToString().Trim()),
				new MySqlParameter("@omschrijving", drFactuur["BIFOmschrijving"].ToString()), new MySqlParameter("@nummer", drFactuur["BIFFactuurNummmer"])) > 0;
		}

		private async Task Goedkeuren(DataRow drFactuur)
		{
			if (!await BewaarFactuur(drFactuur))
			{
				return;
			}
			// Approval records the user from BIFFacturen.Program.Gebruiker and the database time.
			await ScriptaMySql.RunSQLParameterAsync("Update " + clBIFUtil.Tabel("BIFFacturen") + " set BIFGoedgekeurd = true, BIFGoedgekeurdDoor = @gebruiker, BIFGoedgekeurdDatum = NOW() where BIFFactuurNummmer = @nummer", true,
				new MySqlParameter("@gebruiker", Program.Gebruiker), new MySqlParameter("@nummer", drFactuur["BIFFactuurNummmer"]));
			// In Goedkeuren mode the list filters on BIFGoedgekeurd = false, so the approved
			// invoice disappears after this refill.
			await VulDGVAsync();
		}

		/// <summary>
		/// Books the invoice once it has a creditor (or the administration's collective creditor), invoice
		/// number, date, amount and ledger account, and the administration a purchase journal.
		/// </summary>
		private async Task Boeken(DataRow drFactuur)
		{
			dgvSelect.EndEdit();
			// An empty creditor is filled from the administration's VerzamelCrediteur, with quotes
			// doubled for the Select filter (A'B becomes 'A''B'). Without that column or a
			// matching row it stays empty and is reported below. The value is written into the
			// row, so BewaarFactuur saves it.
			if (drFactuur["BIFCrediteur"].ToString().Trim() == "")
			{
				drFactuur["BIFCrediteur"] = pubdtAdmin.Columns.Contains("VerzamelCrediteur") ?
					pubdtAdmin.Select("AdminCode = '" + pubAdminCode.Replace("'", "''") + "'").Select(dr => dr["VerzamelCrediteur"].ToString().Trim()).FirstOrDefault() ?? "" : "";
			}
			// All missing items are collected into one message; for example, no date and an amount
			// of 0 give "vul nog in: factuurdatum, bedrag".
			List<string> ontbreekt = new List<string>();
			if (pubDagboekCode.Trim() == "") { ontbreekt.Add("inkoopdagboek van administratie " + pubAdminCode); }
			if (drFactuur["BIFCrediteur"].ToString().Trim() == "") { ontbreekt.Add("crediteur"); }
			if (drFactuur["BIFFactuurNummerCrediteur"].ToString().Trim() == "") { ontbreekt.Add("factuurnummer"); }
			if (drFactuur["BIFFactuurDatum"] == DBNull.Value) { ontbreekt.Add("factuurdatum"); }
			// DBNull is checked before Convert.ToDecimal, which would throw on it; an amount of 0
			// also counts as missing.
			if (drFactuur["BIFBedrag"] == DBNull.Value || Convert.ToDecimal(drFactuur["BIFBedrag"]) == 0) { ontbreekt.Add("bedrag"); }
			if (drFactuur["BIFGrootboek"].ToString().Trim() == "") { ontbreekt.Add("grootboekrekening"); }
			if (ontbreekt.Count > 0)
			{
				ScriptaMessageBoxNew.Show("Factuur niet geboekt, vul nog in: " + string.Join(", ", ontbreekt), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
				return;
			}
			// Saving before booking keeps the database row equal to what AccountView receives.
			if (!await BewaarFactuur(drFactuur))
			{
				return;
			}
			(int pagina, string fout) = await clAccountView.BoekInkoopFactuur(pubAdminCode, pubDagboekCode, drFactuur);
			// A negative page means the booking failed; the row stays unbooked, and the values
			// saved above remain.
			if (pagina < 0)
			{
				ScriptaMessageBoxNew.Show("Factuur niet geboekt: " + fout, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
				return;
			}
			// Journal, page and BIFGeboekt are stored so that InlezenInkoopAccountView finds this
			// page recorded and skips it.
			await ScriptaMySql.RunSQLParameterAsync("Update " + clBIFUtil.Tabel("BIFFacturen") + " set BIFDagboek = @dagboek, BIFDagboekBladzijde = @pagina, BIFGeboekt = true, BIFGeboektDatum = NOW() where BIFFactuurNummmer = @nummer", true,
				new MySqlParameter("@dagboek", pubDagboekCode), new MySqlParameter("@pagina", pagina), new MySqlParameter("@nummer", drFactuur["BIFFactuurNummmer"]));
			await VulDGVAsync();
		}

		private async void KnBlader_Click(object sender, EventArgs e)
		{
			// After a folder is chosen, the refill runs RegistreerScans on it, so its PDFs are
			// recorded right away.
			Formulieren.ScriptaFolderBrowser(tbZoekDirectory);
			await VulDGVAsync();
		}

		private void DgvSelect_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Suppresses the grid's exception for a value that does not fit its column, such as
			// text in Bedrag, and names the column instead.
			e.ThrowException = false;
			ScriptaMessageBoxNew.Show("Ongeldige waarde in kolom " + dgvSelect.Columns[e.ColumnIndex].HeaderText, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
		}
	}
}
