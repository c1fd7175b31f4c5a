using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Uitkomst van InputBox.Show: de ingevoerde tekst ("" bij annuleren) en de gekozen knop.
    /// </summary>
    public class InputBoxResult
    {
        public string Text = "";
        public DialogResult ReturnCode = DialogResult.Cancel;
    }

    /// <summary>
    /// Modaal invoervenster met een vraag, een tekstvak (tbInvoer) en de knoppen OK en Cancel.
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// Vraagt een tekst; standaard staat vooraf ingevuld. De laatste twee parameters worden door deze versie niet gebruikt.
        /// </summary>
        public static InputBoxResult Show(string vraag, string titel, string standaard = "", bool reserve1 = false, bool reserve2 = false)
        {
            InputBoxResult resultaat = new InputBoxResult();
            using (Form frm = new Form())
            {
                frm.Name = "FrmScriptaInputBox";
                frm.Text = titel ?? "";
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ClientSize = new Size(420, 100);

                Label lblVraag = new Label { Name = "lblVraag", Text = vraag ?? "", AutoSize = true, MaximumSize = new Size(396, 0), Location = new Point(12, 12) };
                frm.Controls.Add(lblVraag);
                int onder = 12 + lblVraag.PreferredHeight + 8;

                TextBox tbInvoer = new TextBox { Name = "tbInvoer", Text = standaard ?? "", Location = new Point(12, onder), Width = 396 };
                Button knOK = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, onder + 32), Size = new Size(85, 28) };
                Button knCancel = new Button { Name = "Cancel", Text = "Annuleren", DialogResult = DialogResult.Cancel, Location = new Point(323, onder + 32), Size = new Size(85, 28) };
                frm.Controls.Add(tbInvoer);
                frm.Controls.Add(knOK);
                frm.Controls.Add(knCancel);
                frm.AcceptButton = knOK;
                frm.CancelButton = knCancel;
                frm.ClientSize = new Size(420, onder + 72);

                resultaat.ReturnCode = frm.ShowDialog();
                if (resultaat.ReturnCode == DialogResult.OK)
                {
                    resultaat.Text = tbInvoer.Text;
                }
            }
            return resultaat;
        }
    }
}
