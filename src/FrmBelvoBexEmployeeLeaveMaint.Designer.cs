namespace BelvoBex
{
    partial class FrmBelvoBexEmployeeLeaveMaint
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
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbMedewerker = new ScriptaUtil.ScriptaTextBox();
            this.tbVerlofJaar = new ScriptaUtil.ScriptaTextBox();
            this.tbBeginSaldo = new ScriptaUtil.ScriptaTextBox();
            this.tbOpbouw = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.pnlScriptaVelden.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbLogAantekening
            // 
            this.tbLogAantekening.Margin = new System.Windows.Forms.Padding(5);
            this.tbLogAantekening.Size = new System.Drawing.Size(244, 149);
            this.tbLogAantekening.TabStop = false;
            // 
            // tbScriptaGebruiker
            // 
            this.tbScriptaGebruiker.Margin = new System.Windows.Forms.Padding(5);
            this.tbScriptaGebruiker.TabStop = false;
            // 
            // tbScriptaComputer
            // 
            this.tbScriptaComputer.Margin = new System.Windows.Forms.Padding(5);
            this.tbScriptaComputer.TabStop = false;
            // 
            // tbScriptaDatum
            // 
            this.tbScriptaDatum.Margin = new System.Windows.Forms.Padding(5);
            this.tbScriptaDatum.TabStop = false;
            // 
            // tbKeyValue
            // 
            this.tbKeyValue.Margin = new System.Windows.Forms.Padding(5);
            this.tbKeyValue.TabStop = false;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(21, 94);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(85, 17);
            this.scriptaLabel1.TabIndex = 3;
            this.scriptaLabel1.Text = "Medewerker";
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(21, 122);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(69, 17);
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "Verlofjaar";
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new System.Drawing.Point(21, 150);
            this.scriptaLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(78, 17);
            this.scriptaLabel3.TabIndex = 5;
            this.scriptaLabel3.Text = "Beginsaldo";
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel4.Location = new System.Drawing.Point(21, 180);
            this.scriptaLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(60, 17);
            this.scriptaLabel4.TabIndex = 6;
            this.scriptaLabel4.Text = "Opbouw";
            // 
            // tbMedewerker
            // 
            this.tbMedewerker.ContextHelpID = "scriptaTextBox1";
            this.tbMedewerker.Location = new System.Drawing.Point(140, 89);
            this.tbMedewerker.Margin = new System.Windows.Forms.Padding(4);
            this.tbMedewerker.Name = "tbMedewerker";
            this.tbMedewerker.ScriptaAnalyeseerVeld = true;
            this.tbMedewerker.ScriptaDatumVeld = false;
            this.tbMedewerker.ScriptaDbType = null;
            this.tbMedewerker.ScriptaDoubleVeld = false;
            this.tbMedewerker.ScriptaHelpNummer = 0;
            this.tbMedewerker.ScriptaTextDUT = null;
            this.tbMedewerker.ScriptaTextENG = null;
            this.tbMedewerker.ScriptaTextGER = null;
            this.tbMedewerker.ScriptaToolTipENG = null;
            this.tbMedewerker.ScriptaVeld = false;
            this.tbMedewerker.Size = new System.Drawing.Size(132, 22);
            this.tbMedewerker.TabIndex = 7;
            this.tbMedewerker.TextOld = null;
            // 
            // tbVerlofJaar
            // 
            this.tbVerlofJaar.ContextHelpID = "scriptaTextBox1";
            this.tbVerlofJaar.Location = new System.Drawing.Point(140, 118);
            this.tbVerlofJaar.Margin = new System.Windows.Forms.Padding(4);
            this.tbVerlofJaar.Name = "tbVerlofJaar";
            this.tbVerlofJaar.ScriptaAnalyeseerVeld = true;
            this.tbVerlofJaar.ScriptaDatumVeld = false;
            this.tbVerlofJaar.ScriptaDbType = null;
            this.tbVerlofJaar.ScriptaDoubleVeld = false;
            this.tbVerlofJaar.ScriptaHelpNummer = 0;
            this.tbVerlofJaar.ScriptaTextDUT = null;
            this.tbVerlofJaar.ScriptaTextENG = null;
            this.tbVerlofJaar.ScriptaTextGER = null;
            this.tbVerlofJaar.ScriptaToolTipENG = null;
            this.tbVerlofJaar.ScriptaVeld = false;
            this.tbVerlofJaar.Size = new System.Drawing.Size(132, 22);
            this.tbVerlofJaar.TabIndex = 8;
            this.tbVerlofJaar.TextOld = null;
            // 
            // tbBeginSaldo
            // 
            this.tbBeginSaldo.ContextHelpID = "scriptaTextBox1";
            this.tbBeginSaldo.Location = new System.Drawing.Point(140, 146);
            this.tbBeginSaldo.Margin = new System.Windows.Forms.Padding(4);
            this.tbBeginSaldo.Name = "tbBeginSaldo";
            this.tbBeginSaldo.ScriptaAnalyeseerVeld = true;
            this.tbBeginSaldo.ScriptaDatumVeld = false;
            this.tbBeginSaldo.ScriptaDbType = null;
            this.tbBeginSaldo.ScriptaDoubleVeld = true;
            this.tbBeginSaldo.ScriptaHelpNummer = 0;
            this.tbBeginSaldo.ScriptaTextDUT = null;
            this.tbBeginSaldo.ScriptaTextENG = null;
            this.tbBeginSaldo.ScriptaTextGER = null;
            this.tbBeginSaldo.ScriptaToolTipENG = null;
            this.tbBeginSaldo.ScriptaVeld = false;
            this.tbBeginSaldo.Size = new System.Drawing.Size(132, 22);
            this.tbBeginSaldo.TabIndex = 9;
            this.tbBeginSaldo.TextOld = null;
            // 
            // tbOpbouw
            // 
            this.tbOpbouw.ContextHelpID = "scriptaTextBox1";
            this.tbOpbouw.Location = new System.Drawing.Point(140, 176);
            this.tbOpbouw.Margin = new System.Windows.Forms.Padding(4);
            this.tbOpbouw.Name = "tbOpbouw";
            this.tbOpbouw.ScriptaAnalyeseerVeld = true;
            this.tbOpbouw.ScriptaDatumVeld = false;
            this.tbOpbouw.ScriptaDbType = null;
            this.tbOpbouw.ScriptaDoubleVeld = true;
            this.tbOpbouw.ScriptaHelpNummer = 0;
            this.tbOpbouw.ScriptaTextDUT = null;
            this.tbOpbouw.ScriptaTextENG = null;
            this.tbOpbouw.ScriptaTextGER = null;
            this.tbOpbouw.ScriptaToolTipENG = null;
            this.tbOpbouw.ScriptaVeld = false;
            this.tbOpbouw.Size = new System.Drawing.Size(132, 22);
            this.tbOpbouw.TabIndex = 10;
            this.tbOpbouw.TextOld = null;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point(302, 148);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(161, 17);
            this.scriptaLabel5.TabIndex = 11;
            this.scriptaLabel5.Text = "Uren over van vorig jaar";
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel6.Location = new System.Drawing.Point(304, 177);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(198, 17);
            this.scriptaLabel6.TabIndex = 12;
            this.scriptaLabel6.Text = "Opbouw verlofuren huidig jaar";
            // 
            // FrmBelvoBexEmployeeLeaveMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1171, 554);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbOpbouw);
            this.Controls.Add(this.tbBeginSaldo);
            this.Controls.Add(this.tbVerlofJaar);
            this.Controls.Add(this.tbMedewerker);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.scriptaLabel1);
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "FrmBelvoBexEmployeeLeaveMaint";
            this.Text = "FrmBelvoBexEmployeeLeaveMaint";
            this.Load += new System.EventHandler(this.FrmBelvoBexEmployeeLeaveMaint_Load);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.pnlScriptaVelden, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbMedewerker, 0);
            this.Controls.SetChildIndex(this.tbVerlofJaar, 0);
            this.Controls.SetChildIndex(this.tbBeginSaldo, 0);
            this.Controls.SetChildIndex(this.tbOpbouw, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.pnlScriptaVelden.ResumeLayout(false);
            this.pnlScriptaVelden.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbMedewerker;
        private ScriptaUtil.ScriptaTextBox tbVerlofJaar;
        private ScriptaUtil.ScriptaTextBox tbBeginSaldo;
        private ScriptaUtil.ScriptaTextBox tbOpbouw;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;
    }
}
