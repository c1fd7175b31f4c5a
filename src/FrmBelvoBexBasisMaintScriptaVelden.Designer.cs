using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;


namespace BelvoBex
{
    public partial class FrmBelvoBexBasisMaintScriptaVelden : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlScriptaVelden = new ScriptaUtil.ScriptaPanel();
            this.tbLogAantekening = new ScriptaUtil.ScriptaTextBox();
            this.lblLogAantekening = new ScriptaUtil.ScriptaLabel();
            this.tbScriptaGebruiker = new ScriptaUtil.ScriptaTextBox();
            this.lblScriptaGebruiker = new ScriptaUtil.ScriptaLabel();
            this.tbScriptaComputer = new ScriptaUtil.ScriptaTextBox();
            this.lblScriptaComputer = new ScriptaUtil.ScriptaLabel();
            this.tbScriptaDatum = new ScriptaUtil.ScriptaTextBox();
            this.lblScriptaDatum = new ScriptaUtil.ScriptaLabel();
            this.tbKeyValue = new ScriptaUtil.ScriptaTextBox();
            this.lblKeyValue = new ScriptaUtil.ScriptaLabel();
            this.pnlScriptaVelden.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScriptaVelden
            // 
            this.pnlScriptaVelden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlScriptaVelden.ContextHelpID = "pnlScriptaVelden";
            this.pnlScriptaVelden.Controls.Add(this.tbLogAantekening);
            this.pnlScriptaVelden.Controls.Add(this.lblLogAantekening);
            this.pnlScriptaVelden.Controls.Add(this.tbScriptaGebruiker);
            this.pnlScriptaVelden.Controls.Add(this.lblScriptaGebruiker);
            this.pnlScriptaVelden.Controls.Add(this.tbScriptaComputer);
            this.pnlScriptaVelden.Controls.Add(this.lblScriptaComputer);
            this.pnlScriptaVelden.Controls.Add(this.tbScriptaDatum);
            this.pnlScriptaVelden.Controls.Add(this.lblScriptaDatum);
            this.pnlScriptaVelden.Controls.Add(this.tbKeyValue);
            this.pnlScriptaVelden.Controls.Add(this.lblKeyValue);
            this.pnlScriptaVelden.Location = new System.Drawing.Point(593, 25);
            this.pnlScriptaVelden.Name = "pnlScriptaVelden";
            this.pnlScriptaVelden.PanelArts = ((byte)(0));
            this.pnlScriptaVelden.PanelBeschikbaarLocatie = ((byte)(0));
            this.pnlScriptaVelden.PanelDate = new System.DateTime(((long)(0)));
            this.pnlScriptaVelden.PanelString = null;
            this.pnlScriptaVelden.PanelType = null;
            this.pnlScriptaVelden.ScriptaEventClick = "";
            this.pnlScriptaVelden.ScriptaEventDoubleClick = "";
            this.pnlScriptaVelden.ScriptaEventMouseDown = "";
            this.pnlScriptaVelden.ScriptaEventMouseHover = "";
            this.pnlScriptaVelden.ScriptaVeld = true;
            this.pnlScriptaVelden.Size = new System.Drawing.Size(224, 249);
            this.pnlScriptaVelden.TabIndex = 2;
            // 
            // tbLogAantekening
            // 
            this.tbLogAantekening.ContextHelpID = "scriptaTextBox1";
            this.tbLogAantekening.Location = new System.Drawing.Point(22, 133);
            this.tbLogAantekening.Multiline = true;
            this.tbLogAantekening.Name = "tbLogAantekening";
            this.tbLogAantekening.ScriptaDbType = null;
            this.tbLogAantekening.ScriptaHelpNummer = 0;
            this.tbLogAantekening.ScriptaTextDUT = null;
            this.tbLogAantekening.ScriptaTextENG = null;
            this.tbLogAantekening.ScriptaVeld = true;
            this.tbLogAantekening.Size = new System.Drawing.Size(184, 100);
            this.tbLogAantekening.TabIndex = 9;
            this.tbLogAantekening.TextOld = null;
            // 
            // lblLogAantekening
            // 
            this.lblLogAantekening.AutoSize = true;
            this.lblLogAantekening.ContextHelpID = "scriptaLabel1";
            this.lblLogAantekening.Location = new System.Drawing.Point(19, 117);
            this.lblLogAantekening.Name = "lblLogAantekening";
            this.lblLogAantekening.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblLogAantekening.ScriptaTextDUT = null;
            this.lblLogAantekening.ScriptaTextENG = null;
            this.lblLogAantekening.ScriptaVeld = true;
            this.lblLogAantekening.Size = new System.Drawing.Size(85, 13);
            this.lblLogAantekening.TabIndex = 8;
            this.lblLogAantekening.Text = "LogAantekening";
            // 
            // tbScriptaGebruiker
            // 
            this.tbScriptaGebruiker.ContextHelpID = "scriptaTextBox1";
            this.tbScriptaGebruiker.Location = new System.Drawing.Point(106, 91);
            this.tbScriptaGebruiker.Name = "tbScriptaGebruiker";
            this.tbScriptaGebruiker.ScriptaDbType = null;
            this.tbScriptaGebruiker.ScriptaHelpNummer = 0;
            this.tbScriptaGebruiker.ScriptaTextDUT = null;
            this.tbScriptaGebruiker.ScriptaTextENG = null;
            this.tbScriptaGebruiker.ScriptaVeld = true;
            this.tbScriptaGebruiker.Size = new System.Drawing.Size(100, 20);
            this.tbScriptaGebruiker.TabIndex = 7;
            this.tbScriptaGebruiker.TextOld = null;
            // 
            // lblScriptaGebruiker
            // 
            this.lblScriptaGebruiker.AutoSize = true;
            this.lblScriptaGebruiker.ContextHelpID = "scriptaLabel1";
            this.lblScriptaGebruiker.Location = new System.Drawing.Point(19, 94);
            this.lblScriptaGebruiker.Name = "lblScriptaGebruiker";
            this.lblScriptaGebruiker.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblScriptaGebruiker.ScriptaTextDUT = null;
            this.lblScriptaGebruiker.ScriptaTextENG = null;
            this.lblScriptaGebruiker.ScriptaVeld = true;
            this.lblScriptaGebruiker.Size = new System.Drawing.Size(53, 13);
            this.lblScriptaGebruiker.TabIndex = 6;
            this.lblScriptaGebruiker.Text = "Gebruiker";
            // 
            // tbScriptaComputer
            // 
            this.tbScriptaComputer.ContextHelpID = "scriptaTextBox1";
            this.tbScriptaComputer.Location = new System.Drawing.Point(106, 65);
            this.tbScriptaComputer.Name = "tbScriptaComputer";
            this.tbScriptaComputer.ScriptaDbType = null;
            this.tbScriptaComputer.ScriptaHelpNummer = 0;
            this.tbScriptaComputer.ScriptaTextDUT = null;
            this.tbScriptaComputer.ScriptaTextENG = null;
            this.tbScriptaComputer.ScriptaVeld = true;
            this.tbScriptaComputer.Size = new System.Drawing.Size(100, 20);
            this.tbScriptaComputer.TabIndex = 5;
            this.tbScriptaComputer.TextOld = null;
            // 
            // lblScriptaComputer
            // 
            this.lblScriptaComputer.AutoSize = true;
            this.lblScriptaComputer.ContextHelpID = "scriptaLabel1";
            this.lblScriptaComputer.Location = new System.Drawing.Point(19, 68);
            this.lblScriptaComputer.Name = "lblScriptaComputer";
            this.lblScriptaComputer.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblScriptaComputer.ScriptaTextDUT = null;
            this.lblScriptaComputer.ScriptaTextENG = null;
            this.lblScriptaComputer.ScriptaVeld = true;
            this.lblScriptaComputer.Size = new System.Drawing.Size(52, 13);
            this.lblScriptaComputer.TabIndex = 4;
            this.lblScriptaComputer.Text = "Computer";
            // 
            // tbScriptaDatum
            // 
            this.tbScriptaDatum.ContextHelpID = "scriptaTextBox1";
            this.tbScriptaDatum.Location = new System.Drawing.Point(106, 39);
            this.tbScriptaDatum.Name = "tbScriptaDatum";
            this.tbScriptaDatum.ScriptaDbType = null;
            this.tbScriptaDatum.ScriptaHelpNummer = 0;
            this.tbScriptaDatum.ScriptaTextDUT = null;
            this.tbScriptaDatum.ScriptaTextENG = null;
            this.tbScriptaDatum.ScriptaVeld = true;
            this.tbScriptaDatum.Size = new System.Drawing.Size(100, 20);
            this.tbScriptaDatum.TabIndex = 3;
            this.tbScriptaDatum.TextOld = null;
            // 
            // lblScriptaDatum
            // 
            this.lblScriptaDatum.AutoSize = true;
            this.lblScriptaDatum.ContextHelpID = "scriptaLabel1";
            this.lblScriptaDatum.Location = new System.Drawing.Point(19, 42);
            this.lblScriptaDatum.Name = "lblScriptaDatum";
            this.lblScriptaDatum.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblScriptaDatum.ScriptaTextDUT = null;
            this.lblScriptaDatum.ScriptaTextENG = null;
            this.lblScriptaDatum.ScriptaVeld = true;
            this.lblScriptaDatum.Size = new System.Drawing.Size(38, 13);
            this.lblScriptaDatum.TabIndex = 2;
            this.lblScriptaDatum.Text = "Datum";
            // 
            // tbKeyValue
            // 
            this.tbKeyValue.ContextHelpID = "tbKeyValue";
            this.tbKeyValue.Location = new System.Drawing.Point(106, 13);
            this.tbKeyValue.Name = "tbKeyValue";
            this.tbKeyValue.ScriptaDbType = null;
            this.tbKeyValue.ScriptaHelpNummer = 0;
            this.tbKeyValue.ScriptaTextDUT = null;
            this.tbKeyValue.ScriptaTextENG = null;
            this.tbKeyValue.ScriptaVeld = true;
            this.tbKeyValue.Size = new System.Drawing.Size(100, 20);
            this.tbKeyValue.TabIndex = 1;
            this.tbKeyValue.TextOld = null;
            // 
            // lblKeyValue
            // 
            this.lblKeyValue.AutoSize = true;
            this.lblKeyValue.ContextHelpID = "scriptaLabel1";
            this.lblKeyValue.Location = new System.Drawing.Point(19, 16);
            this.lblKeyValue.Name = "lblKeyValue";
            this.lblKeyValue.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblKeyValue.ScriptaTextDUT = null;
            this.lblKeyValue.ScriptaTextENG = null;
            this.lblKeyValue.ScriptaVeld = true;
            this.lblKeyValue.Size = new System.Drawing.Size(52, 13);
            this.lblKeyValue.TabIndex = 0;
            this.lblKeyValue.Text = "KeyValue";
            this.lblKeyValue.Click += new System.EventHandler(this.scriptaLabel1_Click);
            // 
            // FrmBelvoBexBasisMaintScriptaVelden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 470);
            this.Controls.Add(this.pnlScriptaVelden);
            this.Name = "FrmBelvoBexBasisMaintScriptaVelden";
            this.Text = "FrmBelvoBexBasisMaintScriptaVelden";
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.pnlScriptaVelden, 0);
            this.pnlScriptaVelden.ResumeLayout(false);
            this.pnlScriptaVelden.PerformLayout();
            this.ResumeLayout(false);

		}
      #endregion

        protected ScriptaUtil.ScriptaPanel pnlScriptaVelden;
        protected ScriptaUtil.ScriptaTextBox tbLogAantekening;
        protected ScriptaUtil.ScriptaLabel lblLogAantekening;
        protected ScriptaUtil.ScriptaTextBox tbScriptaGebruiker;
        protected ScriptaUtil.ScriptaLabel lblScriptaGebruiker;
        protected ScriptaUtil.ScriptaTextBox tbScriptaComputer;
        protected ScriptaUtil.ScriptaLabel lblScriptaComputer;
        protected ScriptaUtil.ScriptaTextBox tbScriptaDatum;
        protected ScriptaUtil.ScriptaLabel lblScriptaDatum;
        protected ScriptaUtil.ScriptaTextBox tbKeyValue;
        protected ScriptaUtil.ScriptaLabel lblKeyValue;
    }
}
