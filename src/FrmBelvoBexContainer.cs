using System;
using System.Windows.Forms;

namespace BelvoBex
{
	/// <summary>
	/// Hoofdvenster: na het inlogscherm de sessie (clMisaUtil.SetProgramVariables) en het menu; formulieren openen
	/// als tabblad op tcBelvoBex (Formulieren.FormulierOpTabblad).
	/// </summary>
	public partial class FrmBelvoBexContainer : Form
	{
		private TabControl tcBelvoBex;

		public FrmBelvoBexContainer()
		{
			this.tcBelvoBex = new TabControl();
			this.SuspendLayout();
			this.tcBelvoBex.Dock = DockStyle.Fill;
			this.tcBelvoBex.Name = "tcBelvoBex";
			this.Controls.Add(this.tcBelvoBex);
			this.ClientSize = new System.Drawing.Size(1200, 800);
			this.Name = "FrmBelvoBexContainer";
			this.Text = "BelvoBex";
			this.WindowState = FormWindowState.Maximized;
			this.Load += new EventHandler(this.FrmBelvoBexContainer_Load);
			this.ResumeLayout(false);
		}

		private async void FrmBelvoBexContainer_Load(object sender, EventArgs e)
		{
			using (FrmBelvoBexInloggen Inloggen = new FrmBelvoBexInloggen())
			{
				if (Inloggen.ShowDialog(this) != DialogResult.OK)
				{
					Close();
					return;
				}
			}
			await clMisaUtil.SetProgramVariables(Program.Vestiging);
			MakeMenu();
		}

		/// <summary>
		/// Bouwt het menu (opnieuw) op; aangeroepen bij de start en door Help > Ververs menu.
		/// </summary>
		public void MakeMenu()
		{
			MaakMenuStrip();
		}

		partial void MaakMenuStrip();
	}
}
