/*
 * Edit form for one InstellingenStam record, with four labelled text boxes for number, code,
 * description and explanation placed over the save and close buttons inherited from
 * FrmBelvoBexBasisMaintScriptaVelden. The select form opens it as an MDI child and passes the
 * row's number in pubKeyValueInt when editing.
 */
namespace BelvoBex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ScriptaUtil;

    public class FrmBelvoBexInstellingenStamMaint : BelvoBex.FrmBelvoBexBasisMaintScriptaVelden
    {
        /// <summary>
        /// Starts at -1; no code in this form reads or changes it.
        /// </summary>
        public int pubInstellingStamNummer = -1;

        private System.ComponentModel.IContainer components;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbInstellingStamNummer;
        private ScriptaUtil.ScriptaTextBox tbInstellingStamCode;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbInstellingStamOmschrijving;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbInstellingStamToelichting;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;

        public FrmBelvoBexInstellingenStamMaint()
        {
            this.InitializeComponent();
            // The number is typed (the code asks for settings by fixed numbers), so none is drawn from the system table.
            pubPrimaryAutoNumber = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x 21 and boxes at x 150, 26 pixels per row, and each label's tab index is
        /// one less than its box's. Each SetChildIndex call with 0 brings that control to the
        /// front, so the fields set later end up above the two base buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbInstellingStamNummer = new ScriptaUtil.ScriptaTextBox();
            this.tbInstellingStamCode = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbInstellingStamOmschrijving = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbInstellingStamToelichting = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.SuspendLayout();
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(21, 77);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(70, 13);
            this.scriptaLabel1.TabIndex = 2;
            this.scriptaLabel1.Text = "StamNummer";
            // 
            // tbInstellingStamNummer
            // 
            this.tbInstellingStamNummer.ContextHelpID = "tbInstellingStamNummer";
            this.tbInstellingStamNummer.Location = new System.Drawing.Point(150, 72);
            this.tbInstellingStamNummer.Name = "tbInstellingStamNummer";
            this.tbInstellingStamNummer.ScriptaDbType = null;
            this.tbInstellingStamNummer.ScriptaHelpNummer = 0;
            this.tbInstellingStamNummer.ScriptaTextDUT = null;
            this.tbInstellingStamNummer.ScriptaTextENG = null;
            this.tbInstellingStamNummer.ScriptaVeld = false;
            this.tbInstellingStamNummer.Size = new System.Drawing.Size(100, 20);
            this.tbInstellingStamNummer.TabIndex = 3;
            this.tbInstellingStamNummer.TextOld = null;
            // 
            // tbInstellingStamCode
            // 
            this.tbInstellingStamCode.ContextHelpID = "scriptaTextBox1";
            this.tbInstellingStamCode.Location = new System.Drawing.Point(150, 98);
            this.tbInstellingStamCode.Name = "tbInstellingStamCode";
            this.tbInstellingStamCode.ScriptaDbType = null;
            this.tbInstellingStamCode.ScriptaHelpNummer = 0;
            this.tbInstellingStamCode.ScriptaTextDUT = null;
            this.tbInstellingStamCode.ScriptaTextENG = null;
            this.tbInstellingStamCode.ScriptaVeld = false;
            this.tbInstellingStamCode.Size = new System.Drawing.Size(100, 20);
            this.tbInstellingStamCode.TabIndex = 5;
            this.tbInstellingStamCode.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(21, 103);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(56, 13);
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "StamCode";
            // 
            // tbInstellingStamOmschrijving
            // 
            this.tbInstellingStamOmschrijving.ContextHelpID = "scriptaTextBox1";
            this.tbInstellingStamOmschrijving.Location = new System.Drawing.Point(150, 124);
            this.tbInstellingStamOmschrijving.Name = "tbInstellingStamOmschrijving";
            this.tbInstellingStamOmschrijving.ScriptaDbType = null;
            this.tbInstellingStamOmschrijving.ScriptaHelpNummer = 0;
            this.tbInstellingStamOmschrijving.ScriptaTextDUT = null;
            this.tbInstellingStamOmschrijving.ScriptaTextENG = null;
            this.tbInstellingStamOmschrijving.ScriptaVeld = false;
            this.tbInstellingStamOmschrijving.Size = new System.Drawing.Size(255, 20);
            this.tbInstellingStamOmschrijving.TabIndex = 7;
            this.tbInstellingStamOmschrijving.TextOld = null;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new System.Drawing.Point(21, 129);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(91, 13);
            this.scriptaLabel3.TabIndex = 6;
            this.scriptaLabel3.Text = "StamOmschrijving";
            // 
            // tbInstellingStamToelichting
            // 
            this.tbInstellingStamToelichting.ContextHelpID = "scriptaTextBox1";
            this.tbInstellingStamToelichting.Location = new System.Drawing.Point(150, 150);
            this.tbInstellingStamToelichting.Name = "tbInstellingStamToelichting";
            this.tbInstellingStamToelichting.ScriptaDbType = null;
            this.tbInstellingStamToelichting.ScriptaHelpNummer = 0;
            this.tbInstellingStamToelichting.ScriptaTextDUT = null;
            this.tbInstellingStamToelichting.ScriptaTextENG = null;
            this.tbInstellingStamToelichting.ScriptaVeld = false;
            this.tbInstellingStamToelichting.Size = new System.Drawing.Size(255, 20);
            this.tbInstellingStamToelichting.TabIndex = 9;
            this.tbInstellingStamToelichting.TextOld = null;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel4.Location = new System.Drawing.Point(21, 155);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(83, 13);
            this.scriptaLabel4.TabIndex = 8;
            this.scriptaLabel4.Text = "StamToelichting";
            // 
            // FrmBelvoBexInstellingenStamMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 509);
            this.Controls.Add(this.tbInstellingStamToelichting);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbInstellingStamOmschrijving);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbInstellingStamCode);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbInstellingStamNummer);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexInstellingenStamMaint";
            this.Text = "FrmBelvoBexInstellingenStamMaint";
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbInstellingStamNummer, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbInstellingStamCode, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbInstellingStamOmschrijving, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbInstellingStamToelichting, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
