/*
 * Builds an in-memory table of the PDF files in pubDirectorySorteerFacturen, with a proposed
 * administration for each, binds it to an editable grid, and moves the files on Sorteer.
 * dtAdministraties, loaded in VulDGVAsync, feeds both the combo column and the target-folder
 * lookup in KnSorteer_Click, so a fill has to come before a sort. After moving, the list is filled
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using ScriptaUtil;

namespace BIFFacturen
{
	/// <summary>
	/// Sorts the scanned invoices of the general folder (pubDirectorySorteerFacturen) into the scan
	/// folder of the administration each belongs to. The administration is proposed from the file
	/// name (FrmBIFAdministratiesSelect) and can be chosen in the list; Sorteer moves the files.
	/// </summary>
	public class FrmBIFSorteer : FrmBelvoBexBasisSelect
	{
		public string pubDirectorySorteerFacturen = "";
		private DataTable dtBestanden = new DataTable();
		private DataTable dtAdministraties = new DataTable();

		public FrmBIFSorteer()
		{
			Name = "FrmBIFSorteer";
			tbFormulierNaam.Text = "Sorteren inkoopfacturen";
			pubGebruikDGVAsync = true;
			knScriptaNieuw.Visible = false;
			gbActief.Visible = false;
			ScriptaButton knSorteer = new ScriptaButton() { Name = "knSorteer", Text = "Sorteer", Location = knScriptaToon.Location, Size = knScriptaToon.Size };
			knScriptaToon.Visible = false;
			ttScripta.SetToolTip(knSorteer, "Verplaats de facturen naar de map van de gekozen administratie");
			knSorteer.Click += new EventHandler(KnSorteer_Click);
			Controls.Add(knSorteer);
		}

		protected override async Task VulDGVAsync()
		{
			dtAdministraties = await clBIFUtil.BIFAdministraties();
			dtBestanden = new DataTable();
			dtBestanden.Columns.Add("Bestand", typeof(string));
			dtBestanden.Columns.Add("Administratie", typeof(string));
			dtBestanden.Columns.Add("Pad", typeof(string));
			// A missing or empty folder only shows a message; the grid is still bound, with no
			// rows.
			if (pubDirectorySorteerFacturen.Trim() == "" || !Directory.Exists(pubDirectorySorteerFacturen))
			{
				ScriptaMessageBoxNew.Show("Map met binnengekomen facturen '" + pubDirectorySorteerFacturen + "' niet gevonden, stel hem in bij de vestiging", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
			}
			else
			{
				foreach (string bestand in Directory.GetFiles(pubDirectorySorteerFacturen).OrderBy(b => b))
				{
					if (Path.GetExtension(bestand).ToLowerInvariant() == ".pdf")
					{
						// Pad keeps the full path for File.Move, while Bestand holds the name used
						// for the target.
						dtBestanden.Rows.Add(Path.GetFileName(bestand), clBIFUtil.HerkenAdministratie(dtAdministraties, Path.GetFileName(bestand)), bestand);
					}
				}
			}

			dgvSelect.Columns.Clear();
			dgvSelect.DataSource = dtBestanden;
			Formulieren.AddTekstKolom(dgvSelect, "Bestand", "Bestand", "Bestand", 50, 0, "", "L", true);
			DataGridViewComboBoxColumn kolomAdministratie = new DataGridViewComboBoxColumn() { Name = "Administratie", HeaderText = "Administratie", DataPropertyName = "Administratie", Width = 150 };
			// The empty item lets a file stay unassigned; KnSorteer_Click skips such rows.
			kolomAdministratie.Items.Add("");
			foreach (DataRow dr in dtAdministraties.Rows)
			{
				kolomAdministratie.Items.Add(dr["BIFAdminCode"].ToString());
			}
			dgvSelect.Columns.Add(kolomAdministratie);
			Formulieren.AddTekstKolom(dgvSelect, "Pad", "Pad", "Pad", Program.ScriptaBreedte, 0, "", "L", true);
			await base.VulDGVAsync();
		}

		private async void KnSorteer_Click(object sender, EventArgs e)
		{
			// Commits a combo choice still being edited into dtBestanden before the rows are read.
			dgvSelect.EndEdit();
			int verplaatst = 0;
			List<string> nietVerplaatst = new List<string>();
			foreach (DataRow dr in dtBestanden.Rows)
			{
				string adminCode = dr["Administratie"].ToString();
				if (adminCode == "")
				{
					continue;
				}
				// Quotes in the code are doubled for the DataTable filter. With no matching
				// administration the folder is empty, and the file is reported rather than moved.
				string map = dtAdministraties.Select("BIFAdminCode = '" + adminCode.Replace("'", "''") + "'").Select(a => a["LocatieGescandeFacturen"].ToString()).FirstOrDefault() ?? "";
				string doel = Path.Combine(map, dr["Bestand"].ToString());
				// The checks run in this order: no folder, target already present, then move; an
				// existing target is reported and never overwritten.
				if (map.Trim() == "")
				{
					nietVerplaatst.Add(dr["Bestand"] + ": administratie " + adminCode + " heeft geen map voor gescande facturen");
				}
				else if (File.Exists(doel))
				{
					nietVerplaatst.Add(dr["Bestand"] + ": bestaat al in " + map);
				}
				else
				{
					try
					{
						// CreateDirectory does nothing when the folder exists. An error on one
						// file is caught and listed, so the remaining files are still processed.
						Directory.CreateDirectory(map);
						File.Move(dr["Pad"].ToString(), doel);
						verplaatst++;
					}
					catch (Exception ex)
					{
						nietVerplaatst.Add(dr["Bestand"] + ": " + ex.Message);
					}
				}
			}
			// For example, 5 files of which 3 are assigned, 1 of them already in its target
			// folder, give "2 facturen gesorteerd, niet verplaatst:" followed by that file's line.
			ScriptaMessageBoxNew.Show(verplaatst + " facturen gesorteerd" + (nietVerplaatst.Count == 0 ? "" : ", niet verplaatst:\n" + string.Join("\n", nietVerplaatst)), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
			await VulDGVAsync();
		}
	}
}
