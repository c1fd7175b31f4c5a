/*
 * Edits a single administration record of the per-branch Torroro administrations table. On load,
 * the key passed in through pubKeyValueIntString is pushed by reflection into the data layer
 * object, which then fills the form's controls. On save, a checked Standaard box first clears the
 * default flag on every row of the table and only then passes control to the base save.
 */
using BelvoBex.DataLayer.TorroroAVAdministraties;
using ScriptaUtil;
using System;
using System.ComponentModel;

namespace BelvoBex.Torroro20
{
    public class FrmTorroro20AdmMaint : FrmTorroroBasisMaint
    {
        #region Ontwerpercode

        private IContainer components = null;
        private ScriptaLabel scriptaLabel5;
        private ScriptaTextBox tbAVAdmCode;
        private ScriptaTextBox tbAVAdmJaar;
        private ScriptaLabel scriptaLabel6;
        private ScriptaTextBox tbAVAdmOmschrijving;
        private ScriptaLabel scriptaLabel7;
        private ScriptaCheckBox cbAVAdmActief;
        private ScriptaCheckBox cbAVAdmDefault;
        private ScriptaTextBox tbAVAdmVerzamel;
        private ScriptaLabel scriptaLabel8;

        #endregion Ontwerpercode

        public FrmTorroro20AdmMaint() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The update is awaited before the base save runs, so the table-wide reset finishes first;
        /// with the Standaard box unchecked nothing is reset.
        /// </summary>
        protected override async void knBewaar_Click(object sender, EventArgs e)
        {
            if (cbAVAdmDefault.Checked)
            {
                await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroAVAdministraties set AVAdmDefault = false");
            }

            base.knBewaar_Click(sender, e);
        }

        private void FrmTorroro20AdmMaint_Load(object sender, EventArgs e)
        {
            // The key must be set before LaadDataToForm runs. Both members are looked up by name,
            // so a data layer object lacking pubAVAdmCode or LaadDataToForm makes GetProperty or
            // GetMethod return null and the call throws.
            pubDataLayerObject.GetType().GetProperty("pubAVAdmCode").SetValue(pubDataLayerObject, pubKeyValueIntString);
            object[] parms = {
                this,
                pubKeyValueIntString                    };
            pubDataLayerObject.GetType().GetMethod("LaadDataToForm").Invoke(pubDataLayerObject, parms);
        }

        #region Ontwerpercode

        /// <summary>
        /// Verwijder alle gebruikte bronnen.
        /// </summary>
        /// <param name="disposing">True als beheerde resources verwijderd moeten worden; anders False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            tbAVAdmCode = new ScriptaUtil.ScriptaTextBox();
            tbAVAdmJaar = new ScriptaUtil.ScriptaTextBox();
            scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            tbAVAdmOmschrijving = new ScriptaUtil.ScriptaTextBox();
            scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            cbAVAdmActief = new ScriptaUtil.ScriptaCheckBox();
            cbAVAdmDefault = new ScriptaUtil.ScriptaCheckBox();
            tbAVAdmVerzamel = new ScriptaUtil.ScriptaTextBox();
            scriptaLabel8 = new ScriptaUtil.ScriptaLabel();
            SuspendLayout();
            //
            // scriptaLabel5
            //
            scriptaLabel5.AutoSize = true;
            scriptaLabel5.ContextHelpID = "scriptaLabel5";
            scriptaLabel5.Location = new System.Drawing.Point(337, 134);
            scriptaLabel5.Name = "scriptaLabel5";
            scriptaLabel5.ScriptaDatum = new DateTime(0L);
            scriptaLabel5.ScriptaTextDUT = null;
            scriptaLabel5.ScriptaTextENG = null;
            scriptaLabel5.ScriptaTextGER = null;
            scriptaLabel5.ScriptaToolTipENG = null;
            scriptaLabel5.ScriptaVeld = false;
            scriptaLabel5.Size = new System.Drawing.Size(56, 13);
            scriptaLabel5.TabIndex = 14;
            scriptaLabel5.Text = "Adm Code";
            //
            // tbAVAdmCode
            //
            tbAVAdmCode.ContextHelpID = "scriptaTextBox1";
            tbAVAdmCode.Location = new System.Drawing.Point(438, 131);
            tbAVAdmCode.Name = "tbAVAdmCode";
            tbAVAdmCode.ScriptaAnalyeseerVeld = true;
            tbAVAdmCode.ScriptaAutoTextVeld = true;
            tbAVAdmCode.ScriptaDatumVeld = false;
            tbAVAdmCode.ScriptaDbType = null;
            tbAVAdmCode.ScriptaDoubleVeld = false;
            tbAVAdmCode.ScriptaHelpNummer = 0;
            tbAVAdmCode.ScriptaTextDUT = null;
            tbAVAdmCode.ScriptaTextENG = null;
            tbAVAdmCode.ScriptaTextGER = null;
            tbAVAdmCode.ScriptaToolTipENG = null;
            tbAVAdmCode.ScriptaVeld = false;
            tbAVAdmCode.Size = new System.Drawing.Size(100, 20);
            tbAVAdmCode.TabIndex = 15;
            tbAVAdmCode.TextOld = null;
            //
            // tbAVAdmJaar
            //
            tbAVAdmJaar.ContextHelpID = "scriptaTextBox1";
            tbAVAdmJaar.Location = new System.Drawing.Point(438, 191);
            tbAVAdmJaar.Name = "tbAVAdmJaar";
            tbAVAdmJaar.ScriptaAnalyeseerVeld = true;
            tbAVAdmJaar.ScriptaAutoTextVeld = true;
            tbAVAdmJaar.ScriptaDatumVeld = false;
            tbAVAdmJaar.ScriptaDbType = null;
            tbAVAdmJaar.ScriptaDoubleVeld = false;
            tbAVAdmJaar.ScriptaHelpNummer = 0;
            tbAVAdmJaar.ScriptaTextDUT = null;
            tbAVAdmJaar.ScriptaTextENG = null;
            tbAVAdmJaar.ScriptaTextGER = null;
            tbAVAdmJaar.ScriptaToolTipENG = null;
            tbAVAdmJaar.ScriptaVeld = false;
            tbAVAdmJaar.Size = new System.Drawing.Size(100, 20);
            tbAVAdmJaar.TabIndex = 17;
            tbAVAdmJaar.TextOld = null;
            //
            // scriptaLabel6
            //
            scriptaLabel6.AutoSize = true;
            scriptaLabel6.ContextHelpID = "scriptaLabel5";
            scriptaLabel6.Location = new System.Drawing.Point(337, 194);
            scriptaLabel6.Name = "scriptaLabel6";
            scriptaLabel6.ScriptaDatum = new DateTime(0L);
            scriptaLabel6.ScriptaTextDUT = null;
            scriptaLabel6.ScriptaTextENG = null;
            scriptaLabel6.ScriptaTextGER = null;
            scriptaLabel6.ScriptaToolTipENG = null;
            scriptaLabel6.ScriptaVeld = false;
            scriptaLabel6.Size = new System.Drawing.Size(27, 13);
            scriptaLabel6.TabIndex = 16;
            scriptaLabel6.Text = "Jaar";
            //
            // tbAVAdmOmschrijving
            //
            tbAVAdmOmschrijving.ContextHelpID = "scriptaTextBox1";
            tbAVAdmOmschrijving.Location = new System.Drawing.Point(438, 217);
            tbAVAdmOmschrijving.Name = "tbAVAdmOmschrijving";
            tbAVAdmOmschrijving.ScriptaAnalyeseerVeld = true;
            tbAVAdmOmschrijving.ScriptaAutoTextVeld = true;
            tbAVAdmOmschrijving.ScriptaDatumVeld = false;
            tbAVAdmOmschrijving.ScriptaDbType = null;
            tbAVAdmOmschrijving.ScriptaDoubleVeld = false;
            tbAVAdmOmschrijving.ScriptaHelpNummer = 0;
            tbAVAdmOmschrijving.ScriptaTextDUT = null;
            tbAVAdmOmschrijving.ScriptaTextENG = null;
            tbAVAdmOmschrijving.ScriptaTextGER = null;
            tbAVAdmOmschrijving.ScriptaToolTipENG = null;
            tbAVAdmOmschrijving.ScriptaVeld = false;
            tbAVAdmOmschrijving.Size = new System.Drawing.Size(296, 20);
            tbAVAdmOmschrijving.TabIndex = 19;
            tbAVAdmOmschrijving.TextOld = null;
            //
            // scriptaLabel7
            //
            scriptaLabel7.AutoSize = true;
            scriptaLabel7.ContextHelpID = "scriptaLabel5";
            scriptaLabel7.Location = new System.Drawing.Point(337, 220);
            scriptaLabel7.Name = "scriptaLabel7";
            scriptaLabel7.ScriptaDatum = new DateTime(0L);
            scriptaLabel7.ScriptaTextDUT = null;
            scriptaLabel7.ScriptaTextENG = null;
            scriptaLabel7.ScriptaTextGER = null;
            scriptaLabel7.ScriptaToolTipENG = null;
            scriptaLabel7.ScriptaVeld = false;
            scriptaLabel7.Size = new System.Drawing.Size(67, 13);
            scriptaLabel7.TabIndex = 18;
            scriptaLabel7.Text = "Omschrijving";
            //
            // cbAVAdmActief
            //
            cbAVAdmActief.Adjustable = false;
            cbAVAdmActief.AutoSize = true;
            cbAVAdmActief.Checked = true;
            cbAVAdmActief.CheckState = System.Windows.Forms.CheckState.Checked;
            cbAVAdmActief.ContextHelpID = "cbAVAdmActief";
            cbAVAdmActief.Location = new System.Drawing.Point(348, 257);
            cbAVAdmActief.Name = "cbAVAdmActief";
            cbAVAdmActief.ScriptaBevoegdheidNummer = 0;
            cbAVAdmActief.ScriptaTextDUT = null;
            cbAVAdmActief.ScriptaTextENG = null;
            cbAVAdmActief.ScriptaTextGER = null;
            cbAVAdmActief.ScriptaToolTipENG = null;
            cbAVAdmActief.ScriptaVeld = false;
            cbAVAdmActief.Size = new System.Drawing.Size(53, 17);
            cbAVAdmActief.TabIndex = 20;
            cbAVAdmActief.Text = "Actief";
            cbAVAdmActief.UseVisualStyleBackColor = true;
            //
            // cbAVAdmDefault
            //
            cbAVAdmDefault.Adjustable = false;
            cbAVAdmDefault.AutoSize = true;
            cbAVAdmDefault.Checked = true;
            cbAVAdmDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            cbAVAdmDefault.ContextHelpID = "cbAVAdmActief";
            cbAVAdmDefault.Location = new System.Drawing.Point(463, 257);
            cbAVAdmDefault.Name = "cbAVAdmDefault";
            cbAVAdmDefault.ScriptaBevoegdheidNummer = 0;
            cbAVAdmDefault.ScriptaTextDUT = null;
            cbAVAdmDefault.ScriptaTextENG = null;
            cbAVAdmDefault.ScriptaTextGER = null;
            cbAVAdmDefault.ScriptaToolTipENG = null;
            cbAVAdmDefault.ScriptaVeld = false;
            cbAVAdmDefault.Size = new System.Drawing.Size(75, 17);
            cbAVAdmDefault.TabIndex = 21;
            cbAVAdmDefault.Text = "Standaard";
            cbAVAdmDefault.UseVisualStyleBackColor = true;
            //
            // tbAVAdmVerzamel
            //
            tbAVAdmVerzamel.ContextHelpID = "scriptaTextBox1";
            tbAVAdmVerzamel.Location = new System.Drawing.Point(438, 165);
            tbAVAdmVerzamel.Name = "tbAVAdmVerzamel";
            tbAVAdmVerzamel.ScriptaAnalyeseerVeld = true;
            tbAVAdmVerzamel.ScriptaAutoTextVeld = true;
            tbAVAdmVerzamel.ScriptaDatumVeld = false;
            tbAVAdmVerzamel.ScriptaDbType = null;
            tbAVAdmVerzamel.ScriptaDoubleVeld = false;
            tbAVAdmVerzamel.ScriptaHelpNummer = 0;
            tbAVAdmVerzamel.ScriptaTextDUT = null;
            tbAVAdmVerzamel.ScriptaTextENG = null;
            tbAVAdmVerzamel.ScriptaTextGER = null;
            tbAVAdmVerzamel.ScriptaToolTipENG = null;
            tbAVAdmVerzamel.ScriptaVeld = false;
            tbAVAdmVerzamel.Size = new System.Drawing.Size(100, 20);
            tbAVAdmVerzamel.TabIndex = 23;
            tbAVAdmVerzamel.TextOld = null;
            ttScripta.SetToolTip(tbAVAdmVerzamel, "Verzamelrekening debiteuren");
            //
            // scriptaLabel8
            //
            scriptaLabel8.AutoSize = true;
            scriptaLabel8.ContextHelpID = "scriptaLabel5";
            scriptaLabel8.Location = new System.Drawing.Point(337, 168);
            scriptaLabel8.Name = "scriptaLabel8";
            scriptaLabel8.ScriptaDatum = new DateTime(0L);
            scriptaLabel8.ScriptaTextDUT = null;
            scriptaLabel8.ScriptaTextENG = null;
            scriptaLabel8.ScriptaTextGER = null;
            scriptaLabel8.ScriptaToolTipENG = null;
            scriptaLabel8.ScriptaVeld = false;
            scriptaLabel8.Size = new System.Drawing.Size(50, 13);
            scriptaLabel8.TabIndex = 22;
            scriptaLabel8.Text = "Verzamel";
            ttScripta.SetToolTip(scriptaLabel8, "Nummer verzamelrekening debiteuren");
            //
            // FrmTorroro20AdmMaint
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(tbAVAdmVerzamel);
            Controls.Add(scriptaLabel8);
            Controls.Add(cbAVAdmDefault);
            Controls.Add(cbAVAdmActief);
            Controls.Add(tbAVAdmOmschrijving);
            Controls.Add(scriptaLabel7);
            Controls.Add(tbAVAdmJaar);
            Controls.Add(scriptaLabel6);
            Controls.Add(tbAVAdmCode);
            Controls.Add(scriptaLabel5);
            Name = "FrmTorroro20AdmMaint";
            Text = "FrmTorroro20AdmMaint";
            Load += FrmTorroro20AdmMaint_Load;
            Controls.SetChildIndex(knBewaar, 0);
            Controls.SetChildIndex(scriptaLabel5, 0);
            Controls.SetChildIndex(tbAVAdmCode, 0);
            Controls.SetChildIndex(scriptaLabel6, 0);
            Controls.SetChildIndex(tbAVAdmJaar, 0);
            Controls.SetChildIndex(scriptaLabel7, 0);
            Controls.SetChildIndex(tbAVAdmOmschrijving, 0);
            Controls.SetChildIndex(cbAVAdmActief, 0);
            Controls.SetChildIndex(cbAVAdmDefault, 0);
            Controls.SetChildIndex(scriptaLabel8, 0);
            Controls.SetChildIndex(tbAVAdmVerzamel, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Ontwerpercode
    }
}
