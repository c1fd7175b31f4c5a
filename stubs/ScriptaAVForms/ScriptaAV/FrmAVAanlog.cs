// Stand-in for the login screen of the firm's ScriptaAV wrapper around AccountView: asks the
// AccountView user name and password (checked by AccountView.AvOpen against the stand-in's users).
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;

namespace ScriptaAV
{
	public class FrmAVAanlog : ScriptaForm
	{
		/// <summary>
		/// The user name given; "" when the dialog was cancelled.
		/// </summary>
		public string pubAVGebruiker = "";

		/// <summary>
		/// The password given; "" when the dialog was cancelled.
		/// </summary>
		public string pubAVWachtwoord = "";

		protected TextBox tbGebruiker;
		protected TextBox tbWachtwoord;
		protected Button knAanloggen;
		protected Button knAnnuleren;

		public FrmAVAanlog()
		{
			Text = "Aanloggen AccountView";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 120);

			Controls.Add(new Label { Text = "Gebruiker", AutoSize = true, Location = new Point(12, 15) });
			tbGebruiker = new TextBox { Name = "tbGebruiker", Location = new Point(100, 12), Width = 200 };
			Controls.Add(tbGebruiker);
			Controls.Add(new Label { Text = "Wachtwoord", AutoSize = true, Location = new Point(12, 45) });
			tbWachtwoord = new TextBox { Name = "tbWachtwoord", Location = new Point(100, 42), Width = 200, UseSystemPasswordChar = true };
			Controls.Add(tbWachtwoord);

			knAanloggen = new Button { Name = "knAanloggen", Text = "Aanloggen", Location = new Point(100, 80), DialogResult = DialogResult.OK };
			knAanloggen.Click += knAanloggen_Click;
			knAnnuleren = new Button { Name = "knAnnuleren", Text = "Annuleren", Location = new Point(200, 80), DialogResult = DialogResult.Cancel };
			knAnnuleren.Click += knAnnuleren_Click;
			Controls.Add(knAanloggen);
			Controls.Add(knAnnuleren);
			AcceptButton = knAanloggen;
			CancelButton = knAnnuleren;
		}

		private void knAanloggen_Click(object sender, EventArgs e)
		{
			pubAVGebruiker = tbGebruiker.Text.Trim();
			pubAVWachtwoord = tbWachtwoord.Text;
			Close();
		}

		private void knAnnuleren_Click(object sender, EventArgs e)
		{
			pubAVGebruiker = "";
			pubAVWachtwoord = "";
			Close();
		}
	}
}
