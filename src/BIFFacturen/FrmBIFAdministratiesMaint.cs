using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BIFFacturen
{
	/// <summary>
	/// One sorting administration (MA01BIFAdministraties through MAccFormulierVelden): the administration
	/// and the text in a scan's file name that marks it as one of this administration.
	/// </summary>
	public class FrmBIFAdministratiesMaint : FrmBelvoBexBasisMaint
	{
		private ScriptaTextBox tbBIFAdminCode;

		public FrmBIFAdministratiesMaint()
		{
			Name = "FrmBIFAdministratiesMaint";
			Text = "Administratie sorteren";
			ClientSize = new Size(460, 200);
			Veld(new ScriptaTextBox() { Name = "tbBIFAdministratieID", ReadOnly = true, TabStop = false }, "Nummer", 60);
			tbBIFAdminCode = (ScriptaTextBox)Veld(new ScriptaTextBox() { Name = "tbBIFAdminCode" }, "Administratie", 90);
			Veld(new ScriptaTextBox() { Name = "tbBIFHerkenning", Width = 300 }, "Herkenning", 120);
			Veld(new ScriptaCheckBox() { Name = "cbBIFActief", Checked = true }, "Actief", 150);
		}

		private Control Veld(Control Invoer, string Label, int Boven)
		{
			Controls.Add(new ScriptaLabel() { Text = Label, Location = new Point(16, Boven + 3), AutoSize = true });
			Invoer.Location = new Point(120, Boven);
			Controls.Add(Invoer);
			return Invoer;
		}

		/// <summary>
		/// Saves only an administration that exists; the module's cache is read again afterwards.
		/// </summary>
		protected override async Task Bewaar()
		{
			DataTable dt = await ScriptaMySql.dtParameterAsync("Select AdminCode from " + clBIFUtil.Tabel("Administraties") + " where AdminCode = @adm", true, new MySqlParameter("@adm", tbBIFAdminCode.Text.Trim()));
			if (dt.Rows.Count == 0)
			{
				ScriptaMessageBoxNew.Show("Administratie '" + tbBIFAdminCode.Text.Trim() + "' bestaat niet", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
				return;
			}
			clBIFUtil.dtBIFAdministraties = new DataTable();
			await base.Bewaar();
		}
	}
}
