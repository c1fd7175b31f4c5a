/*
 * Edits one product group through the data layer. On Shown it fills the advice type pick list and,
 * for a number above 0, loads the group into the form; otherwise it marks the group as new with
 * number -1. Bewaar checks code and description, stamps user, machine and time on the data layer
 * object and hands the whole form to SaveDataFromForm. Only when that succeeds does it flag the
 * opening list for a refresh and close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Maintenance of one product group through DataLayer ProductGroep (fields from MAccFormulierVelden, table ProductGroep).
    /// </summary>
    public class FrmBelvoBexProductGroepMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// The list that opened this form. When it is a FrmBelvoBexProductGroepSelect, its
        /// pubVervers is set after a good save; any other value is ignored.
        /// </summary>
        public Form pubSelectForm;

        /// <summary>
        /// -1 is a new product group; the data layer then draws the number from the system table on save.
        /// </summary>
        public int pubProductGroepNummer = -1;

        /// <summary>
        /// One data layer object per form, so the new flag set on Shown and the stamps set in
        /// Bewaar reach the same save.
        /// </summary>
        private readonly DataLayer.ProductGroep.ProductGroep ProductGroep = new DataLayer.ProductGroep.ProductGroep();

        private ScriptaTextBox tbProductGroepNummer;
        private ScriptaTextBox tbProductGroepCode;
        private ScriptaTextBox tbProductGroepOmschrijving;
        private ScriptaTextBox tbAdviesSoort;
        private ScriptaTextBox tbArtikelNummer;
        private ScriptaCheckBox cbProductGroepActief;
        private ScriptaCheckBox cbProductGroepDeclarabel;
        private ScriptaCheckBox cbProductGroepToonDefaultFacturen;

        public FrmBelvoBexProductGroepMaint()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexProductGroepMaint_Shown(object sender, EventArgs e)
        {
            DataTable dtAdviesSoorten = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "AdviesSoorten order by AdviesSoortCode;", "");
            // Each row of the array gives a column, its caption and a width; the number column
            // gets width 0.
            await Formulieren.MaakMcbAsync(this, tbAdviesSoort, dtAdviesSoorten, "mcbAdviesSoort", new string[,] { { "AdviesSoortNummer", "Nummer", "0" },
                { "AdviesSoortCode", "Code", "50" }, { "AdviesSoortOmschrijving", "Omschrijving", "250" } }, "AdviesSoortNummer", "AdviesSoortCode", ttScripta);
            ((ComboBox)Controls["mcbAdviesSoort"]).SelectedIndex = -1;

            // Below 1 counts as new, so a number of 0 is handled like -1 and then shown as "-1".
            ProductGroep.pubNewProductGroep = pubProductGroepNummer < 1;
            if (pubProductGroepNummer > 0)
            {
                await ProductGroep.LaadDataToForm(this, pubProductGroepNummer);
            }
            else
            {
                ProductGroep.pubProductGroepNummer = -1;
                tbProductGroepNummer.Text = "-1";
            }
        }

        protected override async Task Bewaar()
        {
            // Whitespace counts as empty. The code is checked before the description, so only one
            // message shows per try.
            if (tbProductGroepCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef een code voor de productgroep, bewaren afgebroken");
                return;
            }
            if (tbProductGroepOmschrijving.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef een omschrijving van de productgroep, bewaren afgebroken");
                return;
            }
            ProductGroep.pubProductGroepGebruiker = Program.Gebruiker;
            ProductGroep.pubProductGroepComputer = Environment.MachineName;
            ProductGroep.pubProductGroepDatum = DateTime.Now;
            // On false the form stays open and the list is not flagged.
            if (!await ProductGroep.SaveDataFromForm(this))
            {
                return;
            }
            if (pubSelectForm is FrmBelvoBexProductGroepSelect select)
            {
                select.pubVervers = true;
            }
            Close();
        }

        /// <summary>
        /// Labels sit at 63 + 28 * i, 3 pixels below their boxes: i = 2 gives 119, beside the
        /// description box at 116. The check boxes start checked, so a new group starts active,
        /// declarable and shown on invoices.
        /// </summary>
        private void InitializeComponent()
        {
            tbProductGroepNummer = new ScriptaTextBox { Location = new Point(150, 60), Name = "tbProductGroepNummer", ReadOnly = true, Size = new Size(60, 22), TabStop = false };
            tbProductGroepCode = new ScriptaTextBox { Location = new Point(150, 88), Name = "tbProductGroepCode", Size = new Size(100, 22), TabIndex = 2 };
            tbProductGroepOmschrijving = new ScriptaTextBox { Location = new Point(150, 116), Name = "tbProductGroepOmschrijving", Size = new Size(300, 22), TabIndex = 3 };
            tbAdviesSoort = new ScriptaTextBox { Location = new Point(150, 144), Name = "tbAdviesSoort", Size = new Size(200, 22), TabIndex = 4 };
            tbArtikelNummer = new ScriptaTextBox { Location = new Point(150, 172), Name = "tbArtikelNummer", Size = new Size(100, 22), TabIndex = 5 };
            cbProductGroepActief = new ScriptaCheckBox { AutoSize = true, Checked = true, Location = new Point(150, 200), Name = "cbProductGroepActief", TabIndex = 6, Text = "Actief" };
            cbProductGroepDeclarabel = new ScriptaCheckBox { AutoSize = true, Checked = true, Location = new Point(150, 224), Name = "cbProductGroepDeclarabel", TabIndex = 7, Text = "Declarabel" };
            cbProductGroepToonDefaultFacturen = new ScriptaCheckBox { AutoSize = true, Checked = true, Location = new Point(150, 248), Name = "cbProductGroepToonDefaultFacturen", TabIndex = 8, Text = "Standaard tonen bij facturen" };
            SuspendLayout();
            string[] labels = { "Nummer", "Code", "Omschrijving", "Adviessoort", "Artikel" };
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new ScriptaLabel { AutoSize = true, Location = new Point(20, 63 + 28 * i), Name = "lbl" + labels[i], Text = labels[i] });
            }
            Controls.AddRange(new Control[] { tbProductGroepNummer, tbProductGroepCode, tbProductGroepOmschrijving, tbAdviesSoort, tbArtikelNummer,
                cbProductGroepActief, cbProductGroepDeclarabel, cbProductGroepToonDefaultFacturen });
            ClientSize = new Size(520, 290);
            Name = "FrmBelvoBexProductGroepMaint";
            Text = "Productgroep";
            Shown += new EventHandler(FrmBelvoBexProductGroepMaint_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
