namespace BelvoBex
{
    partial class FrmBelvoBexAddHighFive
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tbHighFive = new ScriptaUtil.ScriptaTextBox();
            this.SuspendLayout();
            // 
            // tbHighFive
            // 
            this.tbHighFive.ScriptaTextDUT = null;
            this.tbHighFive.ScriptaTextENG = null;
            this.tbHighFive.ContextHelpID = "tbHighFive";
            this.tbHighFive.ScriptaDbType = null;
            this.tbHighFive.Location = new System.Drawing.Point(18, 102);
            this.tbHighFive.Multiline = true;
            this.tbHighFive.Name = "tbHighFive";
            this.tbHighFive.ScriptaHelpNummer = 0;
            this.tbHighFive.ScriptaVeld = false;
            this.tbHighFive.Size = new System.Drawing.Size(540, 113);
            this.tbHighFive.TabIndex = 3;
            this.tbHighFive.TextOld = null;
            // 
            // FrmBelvoBexAddHighFive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 470);
            this.Controls.Add(this.tbHighFive);
            this.Name = "FrmBelvoBexAddHighFive";
            this.Text = "FrmBelvoBexAddHighFive";
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.tbHighFive, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
