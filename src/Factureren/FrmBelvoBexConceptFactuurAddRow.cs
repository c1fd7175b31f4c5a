/*
 * A dialog that adds one line to a concept invoice table supplied by the caller. The caller sets
 * pubdtConceptFactuur and pubProjectCode before showing it, and reads pubToevoegenGelukt after it
 * closes. On save, the amount is computed as price times quantity and every existing row's
 * RowIndex is shifted up by one. The new row is then appended and the dialog closes.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.Factureren
{
    public class FrmBelvoBexConceptFactuurAddRow : FrmBelvoBexBasisMaint
    {
        #region Public properties

        /// <summary>
        /// Set to true only after a row has been appended; closing without a successful save leaves
        /// it false.
        /// </summary>
        public bool pubToevoegenGelukt = false;
        /// <summary>
        /// The caller's table is edited in place, so its columns must match the positional order
        /// used in Bewaar.
        /// </summary>
        public DataTable pubdtConceptFactuur = new DataTable();
        public string pubProjectCode = "";
        public string pubProjectOmschrijving = "";

        #endregion

        private System.ComponentModel.IContainer components = null;

        #region constructor
        public FrmBelvoBexConceptFactuurAddRow()
        {
            InitializeComponent();
        }

        #endregion

        protected override async Task Bewaar()
        {
            // A missing description stops the save before any calculation or table change.
            await Task.Delay(1);
            if (tbOmschrijving.Text  == "")
            {
                _ = ScriptaMessageBoxNew.Show("Geef nog een omschrijving in", "", MessageBoxButtons.OK);
                return;
            }
            if (tbAantal.Text == "")
            {
                _ = ScriptaMessageBoxNew.Show("Geef nog een aantal in", "", MessageBoxButtons.OK);
            }

            if (tbPrijs.Text == "")
            {
                _ = ScriptaMessageBoxNew.Show("Geef nog een prijs in", "", MessageBoxButtons.OK);
            }
            try
            {
                // Both texts are parsed with the current culture. For example, quantity "2" and
                // price "12.5" give 25, shown as "25.00". Text that cannot be parsed, including
                // empty text, lands in the catch, which returns with the table untouched.
                tbBedrag.Text = (Convert.ToDouble(tbPrijs.Text) * Convert.ToDouble(tbAantal.Text)).ToString("n2");
            }
            catch
            {
                _ = ScriptaMessageBoxNew.Show("Geen bedrag uit kunnen rekenen van aantal maal prijs", "", MessageBoxButtons.OK);
                return;
            }
            // Existing rows move up by one to make room for the new line, e.g. indexes 0, 1, 2
            // become 1, 2, 3.
            for (int x = 0; x < pubdtConceptFactuur.Rows.Count; x++)
            {
                pubdtConceptFactuur.Rows[x]["RowIndex"] = Convert.ToInt32(pubdtConceptFactuur.Rows[x]["RowIndex"]) + 1;
            }
            // Values are matched to columns by position; the last two columns get 0.
            pubdtConceptFactuur.Rows.Add(
                tbOmschrijving.Text,
                tbAantal.Text,
                tbPrijs.Text,
                tbBedrag.Text,
                tbMedewerker.Text,
                0,
                0
                );
            pubToevoegenGelukt = true;
            Close();
        }

        private void FrmBelvoBexConceptFactuurAddRow_Load(object sender, EventArgs e)
        {
            // The project code box is read-only, so this is the only way it gets a value.
            tbProjectCode.Text = pubProjectCode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            scriptaLabel1 = new ScriptaLabel();
            tbProjectCode = new ScriptaTextBox();
            tbProjectOmschrijving = new ScriptaTextBox();
            tbOmschrijving = new ScriptaTextBox();
            scriptaLabel2 = new ScriptaLabel();
            tbAantal = new ScriptaTextBox();
            scriptaLabel3 = new ScriptaLabel();
            tbPrijs = new ScriptaTextBox();
            scriptaLabel4 = new ScriptaLabel();
            tbBedrag = new ScriptaTextBox();
            scriptaLabel5 = new ScriptaLabel();
            tbMedewerker = new ScriptaTextBox();
            scriptaLabel6 = new ScriptaLabel();
            tbUurSoort = new ScriptaTextBox();
            scriptaLabel7 = new ScriptaLabel();
            tbRowIndex = new ScriptaTextBox();
            scriptaLabel8 = new ScriptaLabel();
            SuspendLayout();
            // 
            // scriptaLabel1
            // 
            scriptaLabel1.AutoSize = true;
            scriptaLabel1.ScriptaTextDUT = null;
            scriptaLabel1.ScriptaTextENG = null;
            scriptaLabel1.ContextHelpID = "scriptaLabel1";
            scriptaLabel1.Location = new System.Drawing.Point(26, 64);
            scriptaLabel1.Name = "scriptaLabel1";
            scriptaLabel1.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel1.ScriptaVeld = false;
            scriptaLabel1.Size = new System.Drawing.Size(40, 13);
            scriptaLabel1.TabIndex = 2;
            scriptaLabel1.Text = "Project";
            // 
            // tbProjectCode
            // 
            tbProjectCode.ScriptaTextDUT = null;
            tbProjectCode.ScriptaTextENG = null;
            tbProjectCode.ContextHelpID = "tbProjectCode";
            tbProjectCode.ScriptaDbType = null;
            tbProjectCode.Location = new System.Drawing.Point(146, 59);
            tbProjectCode.Name = "tbProjectCode";
            tbProjectCode.ReadOnly = true;
            tbProjectCode.ScriptaHelpNummer = 0;
            tbProjectCode.ScriptaVeld = false;
            tbProjectCode.Size = new System.Drawing.Size(100, 20);
            tbProjectCode.TabIndex = 3;
            tbProjectCode.TextOld = null;
            // 
            // tbProjectOmschrijving
            // 
            tbProjectOmschrijving.ScriptaTextDUT = null;
            tbProjectOmschrijving.ScriptaTextENG = null;
            tbProjectOmschrijving.ContextHelpID = "scriptaTextBox1";
            tbProjectOmschrijving.ScriptaDbType = null;
            tbProjectOmschrijving.Location = new System.Drawing.Point(275, 59);
            tbProjectOmschrijving.Name = "tbProjectOmschrijving";
            tbProjectOmschrijving.ReadOnly = true;
            tbProjectOmschrijving.ScriptaHelpNummer = 0;
            tbProjectOmschrijving.ScriptaVeld = false;
            tbProjectOmschrijving.Size = new System.Drawing.Size(291, 20);
            tbProjectOmschrijving.TabIndex = 4;
            tbProjectOmschrijving.TextOld = null;
            // 
            // tbOmschrijving
            // 
            tbOmschrijving.ScriptaTextDUT = null;
            tbOmschrijving.ScriptaTextENG = null;
            tbOmschrijving.ContextHelpID = "scriptaTextBox1";
            tbOmschrijving.ScriptaDbType = null;
            tbOmschrijving.Location = new System.Drawing.Point(146, 95);
            tbOmschrijving.Name = "tbOmschrijving";
            tbOmschrijving.ScriptaHelpNummer = 0;
            tbOmschrijving.ScriptaVeld = false;
            tbOmschrijving.Size = new System.Drawing.Size(420, 20);
            tbOmschrijving.TabIndex = 6;
            tbOmschrijving.TextOld = null;
            // 
            // scriptaLabel2
            // 
            scriptaLabel2.AutoSize = true;
            scriptaLabel2.ScriptaTextDUT = null;
            scriptaLabel2.ScriptaTextENG = null;
            scriptaLabel2.ContextHelpID = "scriptaLabel1";
            scriptaLabel2.Location = new System.Drawing.Point(26, 100);
            scriptaLabel2.Name = "scriptaLabel2";
            scriptaLabel2.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel2.ScriptaVeld = false;
            scriptaLabel2.Size = new System.Drawing.Size(67, 13);
            scriptaLabel2.TabIndex = 5;
            scriptaLabel2.Text = "Omschrijving";
            // 
            // tbAantal
            // 
            tbAantal.ScriptaTextDUT = null;
            tbAantal.ScriptaTextENG = null;
            tbAantal.ContextHelpID = "scriptaTextBox1";
            tbAantal.ScriptaDbType = null;
            tbAantal.Location = new System.Drawing.Point(146, 144);
            tbAantal.Name = "tbAantal";
            tbAantal.ScriptaHelpNummer = 0;
            tbAantal.ScriptaVeld = false;
            tbAantal.Size = new System.Drawing.Size(100, 20);
            tbAantal.TabIndex = 8;
            tbAantal.TextOld = null;
            // 
            // scriptaLabel3
            // 
            scriptaLabel3.AutoSize = true;
            scriptaLabel3.ScriptaTextDUT = null;
            scriptaLabel3.ScriptaTextENG = null;
            scriptaLabel3.ContextHelpID = "scriptaLabel1";
            scriptaLabel3.Location = new System.Drawing.Point(26, 149);
            scriptaLabel3.Name = "scriptaLabel3";
            scriptaLabel3.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel3.ScriptaVeld = false;
            scriptaLabel3.Size = new System.Drawing.Size(37, 13);
            scriptaLabel3.TabIndex = 7;
            scriptaLabel3.Text = "Aantal";
            // 
            // tbPrijs
            // 
            tbPrijs.ScriptaTextDUT = null;
            tbPrijs.ScriptaTextENG = null;
            tbPrijs.ContextHelpID = "scriptaTextBox1";
            tbPrijs.ScriptaDbType = null;
            tbPrijs.Location = new System.Drawing.Point(146, 170);
            tbPrijs.Name = "tbPrijs";
            tbPrijs.ScriptaHelpNummer = 0;
            tbPrijs.ScriptaVeld = false;
            tbPrijs.Size = new System.Drawing.Size(100, 20);
            tbPrijs.TabIndex = 10;
            tbPrijs.TextOld = null;
            // 
            // scriptaLabel4
            // 
            scriptaLabel4.AutoSize = true;
            scriptaLabel4.ScriptaTextDUT = null;
            scriptaLabel4.ScriptaTextENG = null;
            scriptaLabel4.ContextHelpID = "scriptaLabel1";
            scriptaLabel4.Location = new System.Drawing.Point(26, 175);
            scriptaLabel4.Name = "scriptaLabel4";
            scriptaLabel4.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel4.ScriptaVeld = false;
            scriptaLabel4.Size = new System.Drawing.Size(26, 13);
            scriptaLabel4.TabIndex = 9;
            scriptaLabel4.Text = "Prijs";
            // 
            // tbBedrag
            // 
            tbBedrag.ScriptaTextDUT = null;
            tbBedrag.ScriptaTextENG = null;
            tbBedrag.ContextHelpID = "scriptaTextBox1";
            tbBedrag.ScriptaDbType = null;
            tbBedrag.Location = new System.Drawing.Point(146, 196);
            tbBedrag.Name = "tbBedrag";
            tbBedrag.ReadOnly = true;
            tbBedrag.ScriptaHelpNummer = 0;
            tbBedrag.ScriptaVeld = false;
            tbBedrag.Size = new System.Drawing.Size(100, 20);
            tbBedrag.TabIndex = 12;
            tbBedrag.TextOld = null;
            // 
            // scriptaLabel5
            // 
            scriptaLabel5.AutoSize = true;
            scriptaLabel5.ScriptaTextDUT = null;
            scriptaLabel5.ScriptaTextENG = null;
            scriptaLabel5.ContextHelpID = "scriptaLabel1";
            scriptaLabel5.Location = new System.Drawing.Point(26, 201);
            scriptaLabel5.Name = "scriptaLabel5";
            scriptaLabel5.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel5.ScriptaVeld = false;
            scriptaLabel5.Size = new System.Drawing.Size(41, 13);
            scriptaLabel5.TabIndex = 11;
            scriptaLabel5.Text = "Bedrag";
            // 
            // tbMedewerker
            // 
            tbMedewerker.ScriptaTextDUT = null;
            tbMedewerker.ScriptaTextENG = null;
            tbMedewerker.ContextHelpID = "scriptaTextBox1";
            tbMedewerker.ScriptaDbType = null;
            tbMedewerker.Location = new System.Drawing.Point(146, 239);
            tbMedewerker.Name = "tbMedewerker";
            tbMedewerker.ScriptaHelpNummer = 0;
            tbMedewerker.ScriptaVeld = false;
            tbMedewerker.Size = new System.Drawing.Size(100, 20);
            tbMedewerker.TabIndex = 14;
            tbMedewerker.TextOld = null;
            ttScripta.SetToolTip(tbMedewerker, "Mag leeg gelaten worden");
            // 
            // scriptaLabel6
            // 
            scriptaLabel6.AutoSize = true;
            scriptaLabel6.ScriptaTextDUT = null;
            scriptaLabel6.ScriptaTextENG = null;
            scriptaLabel6.ContextHelpID = "scriptaLabel1";
            scriptaLabel6.Location = new System.Drawing.Point(26, 244);
            scriptaLabel6.Name = "scriptaLabel6";
            scriptaLabel6.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel6.ScriptaVeld = false;
            scriptaLabel6.Size = new System.Drawing.Size(66, 13);
            scriptaLabel6.TabIndex = 13;
            scriptaLabel6.Text = "Medewerker";
            // 
            // tbUurSoort
            // 
            tbUurSoort.ScriptaTextDUT = null;
            tbUurSoort.ScriptaTextENG = null;
            tbUurSoort.ContextHelpID = "scriptaTextBox1";
            tbUurSoort.ScriptaDbType = null;
            tbUurSoort.Location = new System.Drawing.Point(146, 279);
            tbUurSoort.Name = "tbUurSoort";
            tbUurSoort.ScriptaHelpNummer = 0;
            tbUurSoort.ScriptaVeld = false;
            tbUurSoort.Size = new System.Drawing.Size(100, 20);
            tbUurSoort.TabIndex = 16;
            tbUurSoort.TextOld = null;
            tbUurSoort.Visible = false;
            // 
            // scriptaLabel7
            // 
            scriptaLabel7.AutoSize = true;
            scriptaLabel7.ScriptaTextDUT = null;
            scriptaLabel7.ScriptaTextENG = null;
            scriptaLabel7.ContextHelpID = "scriptaLabel1";
            scriptaLabel7.Location = new System.Drawing.Point(26, 284);
            scriptaLabel7.Name = "scriptaLabel7";
            scriptaLabel7.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel7.ScriptaVeld = false;
            scriptaLabel7.Size = new System.Drawing.Size(47, 13);
            scriptaLabel7.TabIndex = 15;
            scriptaLabel7.Text = "Uursoort";
            scriptaLabel7.Visible = false;
            // 
            // tbRowIndex
            // 
            tbRowIndex.ScriptaTextDUT = null;
            tbRowIndex.ScriptaTextENG = null;
            tbRowIndex.ContextHelpID = "scriptaTextBox1";
            tbRowIndex.ScriptaDbType = null;
            tbRowIndex.Location = new System.Drawing.Point(466, 15);
            tbRowIndex.Name = "tbRowIndex";
            tbRowIndex.ReadOnly = true;
            tbRowIndex.ScriptaHelpNummer = 0;
            tbRowIndex.ScriptaVeld = false;
            tbRowIndex.Size = new System.Drawing.Size(100, 20);
            tbRowIndex.TabIndex = 18;
            tbRowIndex.TextOld = null;
            // 
            // scriptaLabel8
            // 
            scriptaLabel8.AutoSize = true;
            scriptaLabel8.ScriptaTextDUT = null;
            scriptaLabel8.ScriptaTextENG = null;
            scriptaLabel8.ContextHelpID = "scriptaLabel1";
            scriptaLabel8.Location = new System.Drawing.Point(346, 20);
            scriptaLabel8.Name = "scriptaLabel8";
            scriptaLabel8.ScriptaDatum = new DateTime(((long)(0)));
            scriptaLabel8.ScriptaVeld = false;
            scriptaLabel8.Size = new System.Drawing.Size(33, 13);
            scriptaLabel8.TabIndex = 17;
            scriptaLabel8.Text = "Index";
            // 
            // FrmBelvoBexConceptFactuurAddRow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(637, 403);
            Controls.Add(tbRowIndex);
            Controls.Add(scriptaLabel8);
            Controls.Add(tbUurSoort);
            Controls.Add(scriptaLabel7);
            Controls.Add(tbMedewerker);
            Controls.Add(scriptaLabel6);
            Controls.Add(tbBedrag);
            Controls.Add(scriptaLabel5);
            Controls.Add(tbPrijs);
            Controls.Add(scriptaLabel4);
            Controls.Add(tbAantal);
            Controls.Add(scriptaLabel3);
            Controls.Add(tbOmschrijving);
            Controls.Add(scriptaLabel2);
            Controls.Add(tbProjectOmschrijving);
            Controls.Add(tbProjectCode);
            Controls.Add(scriptaLabel1);
            Name = "FrmBelvoBexConceptFactuurAddRow";
            Text = "FrmBelvoBexConceptFactuurAddRow";
            Load += FrmBelvoBexConceptFactuurAddRow_Load;
            Controls.SetChildIndex(knScriptaBewaar, 0);
            Controls.SetChildIndex(knScriptaSluit, 0);
            Controls.SetChildIndex(scriptaLabel1, 0);
            Controls.SetChildIndex(tbProjectCode, 0);
            Controls.SetChildIndex(tbProjectOmschrijving, 0);
            Controls.SetChildIndex(scriptaLabel2, 0);
            Controls.SetChildIndex(tbOmschrijving, 0);
            Controls.SetChildIndex(scriptaLabel3, 0);
            Controls.SetChildIndex(tbAantal, 0);
            Controls.SetChildIndex(scriptaLabel4, 0);
            Controls.SetChildIndex(tbPrijs, 0);
            Controls.SetChildIndex(scriptaLabel5, 0);
            Controls.SetChildIndex(tbBedrag, 0);
            Controls.SetChildIndex(scriptaLabel6, 0);
            Controls.SetChildIndex(tbMedewerker, 0);
            Controls.SetChildIndex(scriptaLabel7, 0);
            Controls.SetChildIndex(tbUurSoort, 0);
            Controls.SetChildIndex(scriptaLabel8, 0);
            Controls.SetChildIndex(tbRowIndex, 0);
            ResumeLayout(false);
            PerformLayout();
        }



        #endregion
        private ScriptaLabel scriptaLabel1;
        private ScriptaTextBox tbProjectCode;
        private ScriptaTextBox tbProjectOmschrijving;
        private ScriptaTextBox tbOmschrijving;
        private ScriptaLabel scriptaLabel2;
        private ScriptaTextBox tbAantal;
        private ScriptaLabel scriptaLabel3;
        private ScriptaTextBox tbPrijs;
        private ScriptaLabel scriptaLabel4;
        private ScriptaTextBox tbBedrag;
        private ScriptaLabel scriptaLabel5;
        private ScriptaTextBox tbMedewerker;
        private ScriptaLabel scriptaLabel6;
        private ScriptaTextBox tbUurSoort;
        private ScriptaLabel scriptaLabel7;
        private ScriptaTextBox tbRowIndex;
        private ScriptaLabel scriptaLabel8;
    }
}
