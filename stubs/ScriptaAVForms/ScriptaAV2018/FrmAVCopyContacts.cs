// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: copies the debtors
// or creditors of one administration to another (those the other lacks, by SUB_NR), on the
// AccountView stand-in's data.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAVCopyContacts : FrmAVStandInBasis
	{
		protected ComboBox cbNaarAdministratie;
		protected ComboBox cbGrootboek;
		protected Button knKopieer;

		public FrmAVCopyContacts()
		{
			Text = "Debiteuren/crediteuren kopiëren";
			lblAdministratie.Text = "Van";
			knBewaar.Visible = false;

			cbNaarAdministratie = new ComboBox { Name = "cbNaarAdministratie", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
			cbGrootboek = new ComboBox { Name = "cbGrootboek", DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
			cbGrootboek.Items.AddRange(new object[] { "AR1", "AP1" });
			cbGrootboek.SelectedIndex = 0;
			cbGrootboek.SelectedIndexChanged += (s, e) => { LaadGegevens(); };
			knKopieer = new Button { Name = "knKopieer", Text = "Kopieer", AutoSize = true };
			knKopieer.Click += (s, e) => { Kopieer(); };

			pnlKnoppen.Controls.Add(new Label { Text = "Naar", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
			pnlKnoppen.Controls.Add(cbNaarAdministratie);
			pnlKnoppen.Controls.Add(cbGrootboek);
			pnlKnoppen.Controls.Add(knKopieer);
			for (int i = 0; i < 4; i++) { pnlKnoppen.Controls.SetChildIndex(pnlKnoppen.Controls[pnlKnoppen.Controls.Count - 1], 0); }
			cbAdministratie.Width = 200;
			pnlKnoppen.Left = cbAdministratie.Right + 8;

			Load += (s, e) =>
			{
				cbNaarAdministratie.DisplayMember = "ADM_DESC";
				cbNaarAdministratie.ValueMember = "ADM_CODE";
				cbNaarAdministratie.DataSource = AVStandIn.AdministratieLijst();
			};
		}

		protected string Grootboek
		{
			get { return cbGrootboek == null || cbGrootboek.SelectedItem == null ? "AR1" : cbGrootboek.SelectedItem.ToString(); }
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Contacten; }
		}

		protected override string Filter
		{
			get { return "LEDGER = '" + Grootboek + "'"; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "SUB_NR", "ACCT_NAME", "ADDRESS1", "POST_CODE", "CITY", "MAIL_BUS" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new string[0]; }
		}

		/// <summary>
		/// Adds the contacts shown (ledger Grootboek of the Van administration) that the Naar
		/// administration lacks in that ledger; those it has stay as they are.
		/// </summary>
		protected void Kopieer()
		{
			string naar = cbNaarAdministratie.SelectedValue == null ? "" : cbNaarAdministratie.SelectedValue.ToString();
			if (Administratie == "" || naar == "" || naar == Administratie)
			{
				Meld("Kies twee verschillende administraties");
				return;
			}
			DataTable dtContact = AVStandIn.Tabel(AVStandIn.Contacten);
			int aantal = 0;
			foreach (DataRow dr in dtGegevens.Rows)
			{
				string filter = "ADM_CODE = '" + AVStandIn.Filterwaarde(naar) + "' and LEDGER = '" + Grootboek + "' and SUB_NR = '" + AVStandIn.Filterwaarde(dr["SUB_NR"].ToString()) + "'";
				if (dtContact.Select(filter).Length > 0) { continue; }
				DataRow drNieuw = dtContact.NewRow();
				foreach (DataColumn dc in dtContact.Columns) { drNieuw[dc.ColumnName] = dr[dc.ColumnName]; }
				drNieuw["ADM_CODE"] = naar;
				drNieuw["LAST_CHANGE"] = DateTime.Now;
				dtContact.Rows.Add(drNieuw);
				aantal++;
			}
			AVStandIn.Bewaar();
			Meld(aantal.ToString() + " contacten gekopieerd naar " + naar);
		}
	}
}
