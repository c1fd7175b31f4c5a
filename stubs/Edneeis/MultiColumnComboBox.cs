// Stand-in for the Edneeis MultiColumnComboBox (third-party WinForms control, not obtainable here): a ComboBox over a DataTable whose drop-down shows several columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Edneeis.Controls.MultiColumnCombo;

namespace Edneeis.Controls
{
    /// <summary>
    /// Keuzelijst over een DataTable: de waarde komt uit ValueMember, de getoonde tekst uit DisplayMember,
    /// de drop-down toont de kolommen uit Kolommen naast elkaar.
    /// </summary>
    public class MultiColumnComboBox : ComboBox
    {
        private readonly List<MultiColumnComboColumn> kolommen = new List<MultiColumnComboColumn>();

        public MultiColumnComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// De kolommen die de drop-down toont; een kolom met breedte 0 wordt niet getoond maar blijft opvraagbaar.
        /// </summary>
        public List<MultiColumnComboColumn> Kolommen
        {
            get { return kolommen; }
        }

        /// <summary>
        /// Kiest de regel waarvan de ValueMember-kolom (als tekst vergeleken) gelijk is aan de waarde; -1 als er geen is.
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                string gezocht = Convert.ToString(value);
                int gevonden = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is DataRowView drv && ValueMember != "" && Convert.ToString(drv[ValueMember]) == gezocht)
                    {
                        gevonden = i;
                        break;
                    }
                }
                SelectedIndex = gevonden;
            }
        }

        /// <summary>
        /// Waarde van de kolom in de gekozen regel; null als er niets gekozen is.
        /// </summary>
        public object GetSelectedColumn(string kolom)
        {
            if (SelectedItem is DataRowView drv)
            {
                return drv[kolom];
            }
            return null;
        }

        protected override void OnDropDown(EventArgs e)
        {
            int breedte = 0;
            foreach (MultiColumnComboColumn k in kolommen)
            {
                breedte += k.Breedte;
            }
            DropDownWidth = Math.Max(Width, breedte + SystemInformation.VerticalScrollBarWidth);
            base.OnDropDown(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            Color kleur = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : ForeColor;
            DataRowView drv = Items[e.Index] as DataRowView;

            if (drv == null || kolommen.Count == 0 || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, kleur, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            else
            {
                int x = e.Bounds.Left;
                foreach (MultiColumnComboColumn k in kolommen)
                {
                    if (k.Breedte <= 0 || !drv.Row.Table.Columns.Contains(k.Veld))
                    {
                        continue;
                    }
                    Rectangle vak = new Rectangle(x, e.Bounds.Top, k.Breedte, e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(drv[k.Veld]), Font, vak, kleur, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += k.Breedte;
                }
            }
            e.DrawFocusRectangle();
        }
    }
}

namespace Edneeis.Controls.MultiColumnCombo
{
    /// <summary>
    /// Eén kolom van de drop-down: veld in de DataTable, kop en breedte in pixels.
    /// </summary>
    public class MultiColumnComboColumn
    {
        public string Veld;
        public string Kop;
        public int Breedte;
    }
}
