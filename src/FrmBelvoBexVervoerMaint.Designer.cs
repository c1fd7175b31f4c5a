using ScriptaUtil;

namespace BelvoBex
{
    partial class FrmBelvoBexVervoerMaint
    {
        private System.ComponentModel.IContainer components = null;

        private ScriptaLabel scriptaLabel6;
        private ScriptaTextBox tbVervoerCode;
        private ScriptaTextBox tbVervoerOmschrijving;
        private ScriptaLabel scriptaLabel7;
        private ScriptaCheckBox cbVervoerActief;
        private ScriptaCheckBox cbVervoerDefault;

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
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.tbVervoerCode = new ScriptaUtil.ScriptaTextBox();
            this.tbVervoerOmschrijving = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            this.cbVervoerActief = new ScriptaUtil.ScriptaCheckBox();
            this.cbVervoerDefault = new ScriptaUtil.ScriptaCheckBox();
            this.pnlScriptaVelden.SuspendLayout();
            this.SuspendLayout();
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel6.Location = new System.Drawing.Point(25, 97);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(32, 13);
            this.scriptaLabel6.TabIndex = 3;
            this.scriptaLabel6.Text = "Code";
            // 
            // tbVervoerCode
            // 
            this.tbVervoerCode.ScriptaTextDUT = null;
            this.tbVervoerCode.ScriptaTextENG = null;
            this.tbVervoerCode.ContextHelpID = "tbVervoerCode";
            this.tbVervoerCode.ScriptaDbType = null;
            this.tbVervoerCode.Location = new System.Drawing.Point(159, 92);
            this.tbVervoerCode.Name = "tbVervoerCode";
            this.tbVervoerCode.ScriptaHelpNummer = 0;
            this.tbVervoerCode.ScriptaVeld = false;
            this.tbVervoerCode.Size = new System.Drawing.Size(100, 20);
            this.tbVervoerCode.TabIndex = 4;
            this.tbVervoerCode.TextOld = null;
            this.tbVervoerCode.Leave += new System.EventHandler(this.tbVervoerCode_Leave);
            // 
            // tbVervoerOmschrijving
            // 
            this.tbVervoerOmschrijving.ScriptaTextDUT = null;
            this.tbVervoerOmschrijving.ScriptaTextENG = null;
            this.tbVervoerOmschrijving.ContextHelpID = "scriptaTextBox1";
            this.tbVervoerOmschrijving.ScriptaDbType = null;
            this.tbVervoerOmschrijving.Location = new System.Drawing.Point(159, 119);
            this.tbVervoerOmschrijving.Name = "tbVervoerOmschrijving";
            this.tbVervoerOmschrijving.ScriptaHelpNummer = 0;
            this.tbVervoerOmschrijving.ScriptaVeld = false;
            this.tbVervoerOmschrijving.Size = new System.Drawing.Size(325, 20);
            this.tbVervoerOmschrijving.TabIndex = 6;
            this.tbVervoerOmschrijving.TextOld = null;
            // 
            // scriptaLabel7
            // 
            this.scriptaLabel7.AutoSize = true;
            this.scriptaLabel7.ScriptaTextDUT = null;
            this.scriptaLabel7.ScriptaTextENG = null;
            this.scriptaLabel7.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel7.Location = new System.Drawing.Point(25, 124);
            this.scriptaLabel7.Name = "scriptaLabel7";
            this.scriptaLabel7.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel7.ScriptaVeld = false;
            this.scriptaLabel7.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel7.TabIndex = 5;
            this.scriptaLabel7.Text = "Omschrijving";
            // 
            // cbVervoerActief
            // 
            this.cbVervoerActief.Adjustable = false;
            this.cbVervoerActief.AutoSize = true;
            this.cbVervoerActief.Checked = true;
            this.cbVervoerActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVervoerActief.ContextHelpID = "cbVervoerActief";
            this.cbVervoerActief.Location = new System.Drawing.Point(164, 151);
            this.cbVervoerActief.Name = "cbVervoerActief";
            this.cbVervoerActief.ScriptaBevoegdheidNummer = 0;
            this.cbVervoerActief.ScriptaVeld = false;
            this.cbVervoerActief.Size = new System.Drawing.Size(53, 17);
            this.cbVervoerActief.TabIndex = 7;
            this.cbVervoerActief.Text = "Actief";
            this.cbVervoerActief.UseVisualStyleBackColor = true;
            // 
            // cbVervoerDefault
            // 
            this.cbVervoerDefault.Adjustable = false;
            this.cbVervoerDefault.AutoSize = true;
            this.cbVervoerDefault.ContextHelpID = "cbVervoerActief";
            this.cbVervoerDefault.Location = new System.Drawing.Point(245, 151);
            this.cbVervoerDefault.Name = "cbVervoerDefault";
            this.cbVervoerDefault.ScriptaBevoegdheidNummer = 0;
            this.cbVervoerDefault.ScriptaVeld = false;
            this.cbVervoerDefault.Size = new System.Drawing.Size(75, 17);
            this.cbVervoerDefault.TabIndex = 8;
            this.cbVervoerDefault.Text = "Standaard";
            this.ttScripta.SetToolTip(this.cbVervoerDefault, "Standaard vervoerswijze voor nieuwe kilometerrecords");
            this.cbVervoerDefault.UseVisualStyleBackColor = true;
            // 
            // FrmBelvoBexVervoerMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 470);
            this.Controls.Add(this.cbVervoerDefault);
            this.Controls.Add(this.cbVervoerActief);
            this.Controls.Add(this.tbVervoerOmschrijving);
            this.Controls.Add(this.scriptaLabel7);
            this.Controls.Add(this.tbVervoerCode);
            this.Controls.Add(this.scriptaLabel6);
            this.Name = "FrmBelvoBexVervoerMaint";
            this.Text = "FrmBelvoBexVervoerMaint";
            this.Load += new System.EventHandler(this.FrmBelvoBexVervoerMaint_Load);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.pnlScriptaVelden, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.Controls.SetChildIndex(this.tbVervoerCode, 0);
            this.Controls.SetChildIndex(this.scriptaLabel7, 0);
            this.Controls.SetChildIndex(this.tbVervoerOmschrijving, 0);
            this.Controls.SetChildIndex(this.cbVervoerActief, 0);
            this.Controls.SetChildIndex(this.cbVervoerDefault, 0);
            this.pnlScriptaVelden.ResumeLayout(false);
            this.pnlScriptaVelden.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
