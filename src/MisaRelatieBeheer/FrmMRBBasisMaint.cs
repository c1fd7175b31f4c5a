using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Basis van de onderhoudformulieren van relatiebeheer: één record met een automatisch nummer (tbKeyValue),
    /// velden via MAccFormulierVelden; pubID -1 is een nieuw record.
    /// </summary>
    public class FrmMRBBasisMaint : FrmBelvoBexBasisMaintScriptaVelden
    {
        public int pubID = -1;

        private int VolgendeBoven = 60;
        private readonly List<Tuple<ComboBox, string>> Keuzes = new List<Tuple<ComboBox, string>>();

        public FrmMRBBasisMaint()
        {
            pubPrimaryAutoNumber = true;
            ClientSize = new Size(900, 320);
            Load += new EventHandler(FrmMRBBasisMaint_Load);
        }

        /// <summary>
        /// Zet een invoerveld met zijn label onder het vorige.
        /// </summary>
        protected T Veld<T>(T Invoer, string Label) where T : Control
        {
            Controls.Add(new ScriptaLabel() { Text = Label, Location = new Point(16, VolgendeBoven + 3), AutoSize = true });
            Invoer.Location = new Point(170, VolgendeBoven);
            Controls.Add(Invoer);
            VolgendeBoven += Invoer.Height + 8;
            if (VolgendeBoven + 20 > ClientSize.Height)
            {
                ClientSize = new Size(ClientSize.Width, VolgendeBoven + 20);
            }
            return Invoer;
        }

        protected ScriptaTextBox Tekst(string Naam, string Label, int Breedte = 300)
        {
            return Veld(new ScriptaTextBox() { Name = Naam, Width = Breedte }, Label);
        }

        /// <summary>
        /// Keuzelijst met sleutel en omschrijving uit SqlKeuze (eerste kolom = waarde, tweede = tekst), gevuld bij het
        /// laden; de eerste regel (waarde 0, leeg) is "geen keuze".
        /// </summary>
        protected ComboBox Keuze(string Naam, string Label, string SqlKeuze)
        {
            ComboBox cb = Veld(new ComboBox() { Name = Naam, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList }, Label);
            Keuzes.Add(Tuple.Create(cb, SqlKeuze));
            return cb;
        }

        private async void FrmMRBBasisMaint_Load(object sender, EventArgs e)
        {
            // The pick lists are filled first, so the loaded values find their row.
            foreach (Tuple<ComboBox, string> Keuze in Keuzes)
            {
                DataTable dt = await clMisaData.dtAlgemeenAsync(Keuze.Item2);
                DataRow Leeg = dt.NewRow();
                Leeg[0] = 0;
                Leeg[1] = "";
                dt.Rows.InsertAt(Leeg, 0);
                Keuze.Item1.DisplayMember = dt.Columns[1].ColumnName;
                Keuze.Item1.ValueMember = dt.Columns[0].ColumnName;
                Keuze.Item1.DataSource = dt;
            }
            await LaadGegevens();
        }

        protected virtual async Task LaadGegevens()
        {
            if (pubID > 0)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubID);
            }
        }

        /// <summary>
        /// De gekozen waarde van een keuzelijst, 0 als er niets gekozen is.
        /// </summary>
        protected static int Gekozen(ComboBox cb)
        {
            return Formulieren.ScriptaConvertToInt32(cb.SelectedValue);
        }

        protected bool Verplicht(bool Ingevuld, string Melding)
        {
            if (!Ingevuld)
            {
                ScriptaMessageBoxNew.Show(Melding, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }
            return Ingevuld;
        }
    }
}
