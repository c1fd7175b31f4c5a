/*
 * Presents the generic table maintenance form with a dropdown of the current database's base
 * tables in place of a fixed table. The dropdown is filled on Load, and picking a table sets the
 * table name and reloads the grid. SelectSQL yields nothing until a table has been picked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Het klassieke tabelonderhoud: kies een tabel van de database en wijzig, voeg toe of verwijder zijn regels in de lijst.
    /// </summary>
    public class FrmScriptaTabelOnderhoudKlassiek : FrmScriptaTabelOnderhoud
    {
        private ComboBox cbTabel;

        public FrmScriptaTabelOnderhoudKlassiek(string ConnectString)
            : base(ConnectString, "", "", "", false, "Tabelonderhoud")
        {
            // The base's form-name box is hidden, and the table dropdown is added to the form in
            // its place.
            tbFormulierNaam.Visible = false;
            cbTabel = new ComboBox() { Name = "cbTabel", Location = new Point(396, 15), Width = 400, DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(cbTabel);
            Load += new EventHandler(FrmScriptaTabelOnderhoudKlassiek_Load);
        }

        private async void FrmScriptaTabelOnderhoudKlassiek_Load(object sender, EventArgs e)
        {
            DataTable dtTabellen = await ScriptaMySql.dtAlgemeenAsync("Select TABLE_NAME from information_schema.TABLES where TABLE_SCHEMA = database() and TABLE_TYPE = 'BASE TABLE' order by TABLE_NAME", privConnectString);
            cbTabel.DisplayMember = "TABLE_NAME";
            cbTabel.DataSource = dtTabellen;
            // The selection is cleared and the handler is attached only afterwards, so binding the
            // list does not load the first table by itself.
            cbTabel.SelectedIndex = -1;
            cbTabel.SelectedIndexChanged += async (s, a) =>
            {
                // Clearing the selection again (index -1) leaves the current table and grid
                // unchanged.
                if (cbTabel.SelectedIndex > -1)
                {
                    // Alleen namen uit de lijst van bestaande tabellen komen in de SQL.
                    privTabelNaam = "`" + cbTabel.Text + "`";
                    Text = "Tabelonderhoud " + cbTabel.Text;
                    await VerversDGV();
                }
            };
        }

        protected override string SelectSQL()
        {
            // Until a table is picked, privTabelNaam is empty and an empty statement is returned
            // instead of a select on a nameless table.
            return privTabelNaam == "" ? "" : base.SelectSQL();
        }
    }
}
