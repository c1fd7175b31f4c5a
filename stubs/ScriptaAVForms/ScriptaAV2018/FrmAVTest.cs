// Stand-in for the test screen of the firm's ScriptaAV2018 wrapper around AccountView: tries the
// wrapper's calls on the AccountView stand-in one by one and shows what comes back.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;

namespace ScriptaAV2018
{
	public class FrmAVTest : ScriptaForm
	{
		protected TextBox tbAdministratie;
		protected TextBox tbResultaat;
		protected DataGridView dgvResultaat;
		protected FlowLayoutPanel pnlKnoppen;

		public FrmAVTest()
		{
			Text = "AccountView test";
			Size = new Size(900, 560);

			pnlKnoppen = new FlowLayoutPanel { Name = "pnlKnoppen", Dock = DockStyle.Top, Height = 34, WrapContents = false };
			pnlKnoppen.Controls.Add(new Label { Text = "Administratie", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
			tbAdministratie = new TextBox { Name = "tbAdministratie", Width = 120 };
			pnlKnoppen.Controls.Add(tbAdministratie);
			Knop("knApplicatie", "Koppel", async () => { Schrijf("AVApplicatie: " + await clAVApplication.AVApplicatie()); });
			Knop("knLicentie", "Licentienaam", async () => { Schrijf("AVLicenceName: " + await clAVApplication.AVLicenceName()); });
			Knop("knAdministraties", "Administraties", async () => { Toon("AdministratieLijst", await clAVApplication.AdministratieLijst()); });
			Knop("knOpenAdmin", "Open administratie", async () => { Schrijf("OpenAdmin " + tbAdministratie.Text + ": " + await clAVAdmin.OpenAdmin(tbAdministratie.Text.Trim())); });
			Knop("knDebiteuren", "Debiteuren", async () => { Toon("AVKopieerDebiteuren", await clAVAdmin.AVKopieerDebiteuren(tbAdministratie.Text.Trim(), "AR1")); });
			Knop("knOpenPosten", "Open posten", async () => { Toon("AVKopieerOpenItems", await clAVAdmin.AVKopieerOpenItems(tbAdministratie.Text.Trim(), "")); });
			Knop("knTransacties", "Transacties", async () => { Toon("AvKopieerTransact", await clAVAdmin.AvKopieerTransact(tbAdministratie.Text.Trim(), "", "")); });
			Knop("knDocumenten", "Documentkoppelingen", async () => { Toon("AVKopieerDocumentKoppelingen", await clAVAdmin.AVKopieerDocumentKoppelingen(tbAdministratie.Text.Trim())); });
			Knop("knMelding", "Laatste melding", async () => { Schrijf("AVLastMessage: " + clAVApplication.AVLastMessage()); });
			Knop("knAfmelden", "Afmelden", async () => { clAVApplication.AvLogout(); Schrijf("AvLogout"); });

			tbResultaat = new TextBox { Name = "tbResultaat", Dock = DockStyle.Bottom, Height = 120, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
			dgvResultaat = new DataGridView { Name = "dgvResultaat", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

			Controls.Add(dgvResultaat);
			Controls.Add(tbResultaat);
			Controls.Add(pnlKnoppen);
		}

		private void Knop(string Naam, string Tekst, Func<System.Threading.Tasks.Task> Actie)
		{
			Button kn = new Button { Name = Naam, Text = Tekst, AutoSize = true };
			kn.Click += async (s, e) =>
			{
				try { await Actie(); }
				catch (Exception ex) { Schrijf(Tekst + " fout: " + ex.Message); }
			};
			pnlKnoppen.Controls.Add(kn);
		}

		private void Schrijf(string Tekst)
		{
			tbResultaat.AppendText(Tekst + Environment.NewLine);
		}

		private void Toon(string Aanroep, DataTable dt)
		{
			dgvResultaat.DataSource = dt;
			Schrijf(Aanroep + ": " + dt.Rows.Count.ToString() + " regels");
		}
	}
}
