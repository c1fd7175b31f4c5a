namespace BelvoBex
{
    partial class FrmBelvoBexEmployeeCompensationMaint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbUrenGewerkt;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbUrenContract;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbUrenVerschil;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox tbUrenCompensatie;
        private ScriptaUtil.ScriptaTextBox tbOmschrijving;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;








        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbUrenGewerkt = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbUrenContract = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbUrenVerschil = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbUrenCompensatie = new ScriptaUtil.ScriptaTextBox();
            this.tbOmschrijving = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.SuspendLayout();
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(25, 98);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(30, 13);
            this.scriptaLabel1.TabIndex = 2;
            this.scriptaLabel1.Text = "Uren";
            // 
            // tbUrenGewerkt
            // 
            this.tbUrenGewerkt.ContextHelpID = "scriptaTextBox1";
            this.tbUrenGewerkt.Location = new System.Drawing.Point(194, 95);
            this.tbUrenGewerkt.Name = "tbUrenGewerkt";
            this.tbUrenGewerkt.ReadOnly = true;
            this.tbUrenGewerkt.ScriptaAnalyeseerVeld = true;
            this.tbUrenGewerkt.ScriptaDatumVeld = false;
            this.tbUrenGewerkt.ScriptaDbType = null;
            this.tbUrenGewerkt.ScriptaDoubleVeld = true;
            this.tbUrenGewerkt.ScriptaHelpNummer = 0;
            this.tbUrenGewerkt.ScriptaTextDUT = null;
            this.tbUrenGewerkt.ScriptaTextENG = null;
            this.tbUrenGewerkt.ScriptaToolTipENG = null;
            this.tbUrenGewerkt.ScriptaVeld = false;
            this.tbUrenGewerkt.Size = new System.Drawing.Size(100, 20);
            this.tbUrenGewerkt.TabIndex = 3;
            this.tbUrenGewerkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUrenGewerkt.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(247, 66);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(47, 13);
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "Gewerkt";
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel3.Location = new System.Drawing.Point(347, 66);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel3.TabIndex = 6;
            this.scriptaLabel3.Text = "Contractueel";
            // 
            // tbUrenContract
            // 
            this.tbUrenContract.ContextHelpID = "scriptaTextBox1";
            this.tbUrenContract.Location = new System.Drawing.Point(314, 95);
            this.tbUrenContract.Name = "tbUrenContract";
            this.tbUrenContract.ReadOnly = true;
            this.tbUrenContract.ScriptaAnalyeseerVeld = true;
            this.tbUrenContract.ScriptaDatumVeld = false;
            this.tbUrenContract.ScriptaDbType = null;
            this.tbUrenContract.ScriptaDoubleVeld = true;
            this.tbUrenContract.ScriptaHelpNummer = 0;
            this.tbUrenContract.ScriptaTextDUT = null;
            this.tbUrenContract.ScriptaTextENG = null;
            this.tbUrenContract.ScriptaToolTipENG = null;
            this.tbUrenContract.ScriptaVeld = false;
            this.tbUrenContract.Size = new System.Drawing.Size(100, 20);
            this.tbUrenContract.TabIndex = 5;
            this.tbUrenContract.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUrenContract.TextOld = null;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel4.Location = new System.Drawing.Point(486, 66);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(44, 13);
            this.scriptaLabel4.TabIndex = 8;
            this.scriptaLabel4.Text = "Verschil";
            // 
            // tbUrenVerschil
            // 
            this.tbUrenVerschil.ContextHelpID = "scriptaTextBox1";
            this.tbUrenVerschil.Location = new System.Drawing.Point(430, 95);
            this.tbUrenVerschil.Name = "tbUrenVerschil";
            this.tbUrenVerschil.ReadOnly = true;
            this.tbUrenVerschil.ScriptaAnalyeseerVeld = true;
            this.tbUrenVerschil.ScriptaDatumVeld = false;
            this.tbUrenVerschil.ScriptaDbType = null;
            this.tbUrenVerschil.ScriptaDoubleVeld = true;
            this.tbUrenVerschil.ScriptaHelpNummer = 0;
            this.tbUrenVerschil.ScriptaTextDUT = null;
            this.tbUrenVerschil.ScriptaTextENG = null;
            this.tbUrenVerschil.ScriptaToolTipENG = null;
            this.tbUrenVerschil.ScriptaVeld = false;
            this.tbUrenVerschil.Size = new System.Drawing.Size(100, 20);
            this.tbUrenVerschil.TabIndex = 7;
            this.tbUrenVerschil.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUrenVerschil.TextOld = null;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel5.Location = new System.Drawing.Point(578, 66);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(68, 13);
            this.scriptaLabel5.TabIndex = 10;
            this.scriptaLabel5.Text = "Compensatie";
            // 
            // tbUrenCompensatie
            // 
            this.tbUrenCompensatie.ContextHelpID = "scriptaTextBox1";
            this.tbUrenCompensatie.Location = new System.Drawing.Point(546, 95);
            this.tbUrenCompensatie.Name = "tbUrenCompensatie";
            this.tbUrenCompensatie.ScriptaAnalyeseerVeld = true;
            this.tbUrenCompensatie.ScriptaDatumVeld = false;
            this.tbUrenCompensatie.ScriptaDbType = null;
            this.tbUrenCompensatie.ScriptaDoubleVeld = true;
            this.tbUrenCompensatie.ScriptaHelpNummer = 0;
            this.tbUrenCompensatie.ScriptaTextDUT = null;
            this.tbUrenCompensatie.ScriptaTextENG = null;
            this.tbUrenCompensatie.ScriptaToolTipENG = null;
            this.tbUrenCompensatie.ScriptaVeld = false;
            this.tbUrenCompensatie.Size = new System.Drawing.Size(100, 20);
            this.tbUrenCompensatie.TabIndex = 9;
            this.tbUrenCompensatie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUrenCompensatie.TextOld = null;
            // 
            // tbOmschrijving
            // 
            this.tbOmschrijving.ContextHelpID = "scriptaTextBox1";
            this.tbOmschrijving.Location = new System.Drawing.Point(194, 121);
            this.tbOmschrijving.Name = "tbOmschrijving";
            this.tbOmschrijving.ScriptaAnalyeseerVeld = true;
            this.tbOmschrijving.ScriptaDatumVeld = false;
            this.tbOmschrijving.ScriptaDbType = null;
            this.tbOmschrijving.ScriptaDoubleVeld = false;
            this.tbOmschrijving.ScriptaHelpNummer = 0;
            this.tbOmschrijving.ScriptaTextDUT = null;
            this.tbOmschrijving.ScriptaTextENG = null;
            this.tbOmschrijving.ScriptaToolTipENG = null;
            this.tbOmschrijving.ScriptaVeld = false;
            this.tbOmschrijving.Size = new System.Drawing.Size(452, 20);
            this.tbOmschrijving.TabIndex = 12;
            this.tbOmschrijving.TextOld = null;
            this.tbOmschrijving.Leave += new System.EventHandler(this.tbOmschrijving_Leave);
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel6.Location = new System.Drawing.Point(25, 124);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel6.TabIndex = 11;
            this.scriptaLabel6.Text = "Omschrijving";
            // 
            // FrmBelvoBexEmployeeCompensationMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tbOmschrijving);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbUrenCompensatie);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbUrenVerschil);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbUrenContract);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbUrenGewerkt);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexEmployeeCompensationMaint";
            this.Text = "FrmBelvoBexEmployeeCompensationMaint";
            this.Load += new System.EventHandler(this.FrmBelvoBexEmployeeCompensationMaint_Load);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbUrenGewerkt, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbUrenContract, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbUrenVerschil, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbUrenCompensatie, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.Controls.SetChildIndex(this.tbOmschrijving, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
