// Stand-in for the screens of the firm's ScriptaAV / ScriptaAV2018 wrappers around AccountView:
// the common base of those screens, a grid over one table of the AccountView stand-in
// (ScriptaAV.AVStandIn) for one administration, with Bewaar and Sluiten.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScriptaUtil;

namespace ScriptaAV
{
	public class FrmAVStandInBasis : ScriptaForm
	{
		protected Panel pnlKop;
		protected Label lblAdministratie;
		protected ComboBox cbAdministratie;
		protected FlowLayoutPanel pnlKnoppen;
		protected Button knBewaar;
		protected Button knSluiten;
		protected Label lblStatus;
		protected DataGridView dgvGegevens;
		protected DataTable dtGegevens = new DataTable();

		public FrmAVStandInBasis()
		{
			Size = new Size(900, 560);
			Font = new Font("Microsoft Sans Serif", 8.25F);

			dgvGegevens = new StandInRaster
			{
				Name = "dgvGegevens",
				Dock = DockStyle.Fill,
				AutoGenerateColumns = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect
			};
			dgvGegevens.DataBindingComplete += dgvGegevens_DataBindingComplete;
			dgvGegevens.CellValueChanged += (s, e) => { pubWijzigingenBewaren = true; };

			lblAdministratie = new Label { Name = "lblAdministratie", Text = "Administratie", AutoSize = true, Location = new Point(8, 12) };
			cbAdministratie = new ComboBox { Name = "cbAdministratie", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 8), Width = 260 };
			cbAdministratie.SelectedIndexChanged += (s, e) => { LaadGegevens(); };

			knBewaar = new Button { Name = "knBewaar", Text = "Bewaar", AutoSize = true };
			knBewaar.Click += (s, e) => { Bewaar(); };
			knSluiten = new Button { Name = "knSluiten", Text = "Sluiten", AutoSize = true };
			knSluiten.Click += (s, e) => { Close(); };
			lblStatus = new Label { Name = "lblStatus", Text = "", AutoSize = true, Padding = new Padding(0, 6, 0, 0) };

			pnlKnoppen = new FlowLayoutPanel { Name = "pnlKnoppen", Location = new Point(360, 4), AutoSize = true, WrapContents = false };
			pnlKnoppen.Controls.Add(knBewaar);
			pnlKnoppen.Controls.Add(knSluiten);
			pnlKnoppen.Controls.Add(lblStatus);

			pnlKop = new Panel { Name = "pnlKop", Dock = DockStyle.Top, Height = 38 };
			pnlKop.Controls.Add(lblAdministratie);
			pnlKop.Controls.Add(cbAdministratie);
			pnlKop.Controls.Add(pnlKnoppen);

			Controls.Add(dgvGegevens);
			Controls.Add(pnlKop);

			Load += (s, e) => { LaadAdministraties(); };
		}

		/// <summary>
		/// The stand-in table the grid shows.
		/// </summary>
		protected virtual string Tabelnaam
		{
			get { return ""; }
		}

		/// <summary>
		/// Narrows the rows of the administration (DataTable.Select expression, "" = all).
		/// </summary>
		protected virtual string Filter
		{
			get { return ""; }
		}

		/// <summary>
		/// The columns shown, in order; null = every column but ADM_CODE.
		/// </summary>
		protected virtual string[] Kolommen
		{
			get { return null; }
		}

		/// <summary>
		/// The columns that may be changed; null = every column shown.
		/// </summary>
		protected virtual string[] Wijzigbaar
		{
			get { return null; }
		}

		/// <summary>
		/// Rows may be added and removed.
		/// </summary>
		protected virtual bool RegelsToevoegen
		{
			get { return false; }
		}

		/// <summary>
		/// Values of a row the user adds (besides ADM_CODE, which Bewaar sets).
		/// </summary>
		protected virtual void NieuweRegel(DataRow dr)
		{
		}

		protected string Administratie
		{
			get { return cbAdministratie.SelectedValue == null ? "" : cbAdministratie.SelectedValue.ToString(); }
		}

		protected void LaadAdministraties()
		{
			DataTable dt = AVStandIn.AdministratieLijst();
			cbAdministratie.DisplayMember = "ADM_DESC";
			cbAdministratie.ValueMember = "ADM_CODE";
			cbAdministratie.DataSource = dt;
			if (dt.Rows.Count == 0)
			{
				Meld("Geen administraties in AccountView");
				LaadGegevens();
			}
		}

		protected virtual void LaadGegevens()
		{
			if (Tabelnaam == "") { return; }
			if (Administratie == "")
			{
				dtGegevens = AVStandIn.Tabel(Tabelnaam).Clone();
			}
			else
			{
				dtGegevens = AVStandIn.Kopieer(Tabelnaam, Administratie, Filter);
			}
			dtGegevens.TableNewRow += (s, e) => { NieuweRegel(e.Row); };
			dgvGegevens.AllowUserToAddRows = RegelsToevoegen && Administratie != "";
			dgvGegevens.AllowUserToDeleteRows = RegelsToevoegen;
			dgvGegevens.DataSource = dtGegevens;
			pubWijzigingenBewaren = false;
			Meld(dtGegevens.Rows.Count.ToString() + " regels");
		}

		/// <summary>
		/// Puts the rows of the grid back into the stand-in in place of those of the administration.
		/// </summary>
		protected virtual void Bewaar()
		{
			if (Tabelnaam == "" || Administratie == "") { return; }
			dgvGegevens.EndEdit();
			BindingContext[dtGegevens].EndCurrentEdit();
			AVStandIn.VervangRijen(Tabelnaam, Administratie, Filter, dtGegevens);
			LaadGegevens();
			Meld("Bewaard in " + Administratie);
		}

		protected void Meld(string Tekst)
		{
			lblStatus.Text = Tekst;
		}

		/// <summary>
		/// The grid of the screen. Mono's DataGridView ends the program, or adds empty rows, when the user types in the
		/// new (*) row of a grid bound to a DataTable. So a click on that row first adds a row to the table, and the user
		/// types in that one; the keyboard doesn't move onto the new row. After Bewaar with a cell still in edit, Mono's
		/// click no longer gives the grid the focus, so the grid takes it itself.
		/// </summary>
		private class StandInRaster : DataGridView
		{
			protected override void OnMouseDown(MouseEventArgs e)
			{
				Focus();
				base.OnMouseDown(e);
			}

			protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
			{
				DataTable dt = DataSource as DataTable;
				if (dt != null && rowIndex >= 0 && rowIndex == NewRowIndex)
				{
					if (!throughMouseClick)
					{
						return false;
					}
					dt.Rows.Add(dt.NewRow());
				}
				return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
			}
		}

		private void dgvGegevens_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			string[] kolommen = Kolommen;
			string[] wijzigbaar = Wijzigbaar;
			foreach (DataGridViewColumn kolom in dgvGegevens.Columns)
			{
				string naam = kolom.DataPropertyName;
				kolom.Visible = kolommen == null ? naam != "ADM_CODE" : kolommen.Contains(naam);
				kolom.ReadOnly = wijzigbaar != null && !wijzigbaar.Contains(naam);
				if (kolommen != null && kolom.Visible) { kolom.DisplayIndex = Array.IndexOf(kolommen, naam); }
			}
		}
	}
}
