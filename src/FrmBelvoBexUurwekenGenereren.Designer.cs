namespace BelvoBex
{
    partial class FrmBelvoBexUurwekenGenereren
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexUurwekenGenereren));
            this.tbJaar = new ScriptaUtil.ScriptaTextBox();
            this.tbWeek = new ScriptaUtil.ScriptaTextBox();
            this.knGenereerWeek = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbStartDatum = new ScriptaUtil.ScriptaTextBox();
            this.dgvSelect = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbWeekTM = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.scriptaTextBox1 = new ScriptaUtil.ScriptaTextBox();
            this.knKalender = new ScriptaUtil.ScriptaButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // tbJaar
            // 
            this.tbJaar.ContextHelpID = "tbJaar";
            this.tbJaar.Location = new System.Drawing.Point(136, 78);
            this.tbJaar.Margin = new System.Windows.Forms.Padding(4);
            this.tbJaar.Name = "tbJaar";
            this.tbJaar.ScriptaAnalyeseerVeld = true;
            this.tbJaar.ScriptaAutoTextVeld = true;
            this.tbJaar.ScriptaDatumVeld = false;
            this.tbJaar.ScriptaDbType = null;
            this.tbJaar.ScriptaDoubleVeld = false;
            this.tbJaar.ScriptaHelpNummer = 0;
            this.tbJaar.ScriptaTextDUT = null;
            this.tbJaar.ScriptaTextENG = null;
            this.tbJaar.ScriptaTextGER = null;
            this.tbJaar.ScriptaToolTipENG = null;
            this.tbJaar.ScriptaVeld = false;
            this.tbJaar.Size = new System.Drawing.Size(132, 22);
            this.tbJaar.TabIndex = 3;
            this.tbJaar.TextOld = null;
            // 
            // tbWeek
            // 
            this.tbWeek.ContextHelpID = "tbWeek";
            this.tbWeek.Location = new System.Drawing.Point(136, 110);
            this.tbWeek.Margin = new System.Windows.Forms.Padding(4);
            this.tbWeek.Name = "tbWeek";
            this.tbWeek.ScriptaAnalyeseerVeld = true;
            this.tbWeek.ScriptaAutoTextVeld = true;
            this.tbWeek.ScriptaDatumVeld = false;
            this.tbWeek.ScriptaDbType = null;
            this.tbWeek.ScriptaDoubleVeld = false;
            this.tbWeek.ScriptaHelpNummer = 0;
            this.tbWeek.ScriptaTextDUT = null;
            this.tbWeek.ScriptaTextENG = null;
            this.tbWeek.ScriptaTextGER = null;
            this.tbWeek.ScriptaToolTipENG = null;
            this.tbWeek.ScriptaVeld = false;
            this.tbWeek.Size = new System.Drawing.Size(64, 22);
            this.tbWeek.TabIndex = 5;
            this.tbWeek.TextOld = null;
            // 
            // knGenereerWeek
            // 
            this.knGenereerWeek.ContextHelpID = "FrmBelvoBexBasisMaint.knGenereerWeek";
            this.knGenereerWeek.Location = new System.Drawing.Point(608, 139);
            this.knGenereerWeek.Margin = new System.Windows.Forms.Padding(4);
            this.knGenereerWeek.Name = "knGenereerWeek";
            this.knGenereerWeek.pubBijbehorendeTextBox = null;
            this.knGenereerWeek.ScriptaTextDUT = null;
            this.knGenereerWeek.ScriptaTextENG = null;
            this.knGenereerWeek.ScriptaTextGER = null;
            this.knGenereerWeek.ScriptaToolTipENG = null;
            this.knGenereerWeek.ScriptaVeld = false;
            this.knGenereerWeek.Size = new System.Drawing.Size(100, 28);
            this.knGenereerWeek.TabIndex = 13;
            this.knGenereerWeek.Text = "Genereer";
            this.knGenereerWeek.UseVisualStyleBackColor = true;
            this.knGenereerWeek.Click += new System.EventHandler(this.knGenereerWeek_Click);
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(16, 81);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(36, 17);
            this.scriptaLabel1.TabIndex = 2;
            this.scriptaLabel1.Text = "Jaar";
            this.scriptaLabel1.Click += new System.EventHandler(this.scriptaLabel1_Click);
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(16, 113);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(83, 17);
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "Week vanaf";
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(16, 145);
            this.scriptaLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(77, 17);
            this.scriptaLabel3.TabIndex = 8;
            this.scriptaLabel3.Text = "Startdatum";
            // 
            // tbStartDatum
            // 
            this.tbStartDatum.ContextHelpID = "tbStartDatum";
            this.tbStartDatum.Location = new System.Drawing.Point(136, 142);
            this.tbStartDatum.Margin = new System.Windows.Forms.Padding(4);
            this.tbStartDatum.Name = "tbStartDatum";
            this.tbStartDatum.ScriptaAnalyeseerVeld = true;
            this.tbStartDatum.ScriptaAutoTextVeld = true;
            this.tbStartDatum.ScriptaDatumVeld = false;
            this.tbStartDatum.ScriptaDbType = null;
            this.tbStartDatum.ScriptaDoubleVeld = false;
            this.tbStartDatum.ScriptaHelpNummer = 0;
            this.tbStartDatum.ScriptaTextDUT = null;
            this.tbStartDatum.ScriptaTextENG = null;
            this.tbStartDatum.ScriptaTextGER = null;
            this.tbStartDatum.ScriptaToolTipENG = null;
            this.tbStartDatum.ScriptaVeld = false;
            this.tbStartDatum.Size = new System.Drawing.Size(132, 22);
            this.tbStartDatum.TabIndex = 9;
            this.tbStartDatum.TextOld = null;
            this.tbStartDatum.Leave += new System.EventHandler(this.tbStartDatum_Leave);
            // 
            // dgvSelect
            // 
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.ContextHelpID = "dgvSelect";
            this.dgvSelect.Location = new System.Drawing.Point(20, 196);
            this.dgvSelect.Margin = new System.Windows.Forms.Padding(4);
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.RowHeadersWidth = 51;
            this.dgvSelect.ScriptaVeld = false;
            this.dgvSelect.Size = new System.Drawing.Size(876, 324);
            this.dgvSelect.TabIndex = 14;
            this.dgvSelect.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelect_CellClick);
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(341, 113);
            this.scriptaLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(63, 17);
            this.scriptaLabel4.TabIndex = 6;
            this.scriptaLabel4.Text = "Week tm";
            // 
            // tbWeekTM
            // 
            this.tbWeekTM.ContextHelpID = "tbWeekTM";
            this.tbWeekTM.Location = new System.Drawing.Point(461, 110);
            this.tbWeekTM.Margin = new System.Windows.Forms.Padding(4);
            this.tbWeekTM.Name = "tbWeekTM";
            this.tbWeekTM.ScriptaAnalyeseerVeld = true;
            this.tbWeekTM.ScriptaAutoTextVeld = true;
            this.tbWeekTM.ScriptaDatumVeld = false;
            this.tbWeekTM.ScriptaDbType = null;
            this.tbWeekTM.ScriptaDoubleVeld = false;
            this.tbWeekTM.ScriptaHelpNummer = 0;
            this.tbWeekTM.ScriptaTextDUT = null;
            this.tbWeekTM.ScriptaTextENG = null;
            this.tbWeekTM.ScriptaTextGER = null;
            this.tbWeekTM.ScriptaToolTipENG = null;
            this.tbWeekTM.ScriptaVeld = false;
            this.tbWeekTM.Size = new System.Drawing.Size(69, 22);
            this.tbWeekTM.TabIndex = 7;
            this.tbWeekTM.TextOld = null;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point(341, 143);
            this.scriptaLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(85, 17);
            this.scriptaLabel5.TabIndex = 11;
            this.scriptaLabel5.Text = "Medewerker";
            // 
            // scriptaTextBox1
            // 
            this.scriptaTextBox1.ContextHelpID = "scriptaTextBox1";
            this.scriptaTextBox1.Location = new System.Drawing.Point(461, 139);
            this.scriptaTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.scriptaTextBox1.Name = "scriptaTextBox1";
            this.scriptaTextBox1.ScriptaAnalyeseerVeld = true;
            this.scriptaTextBox1.ScriptaAutoTextVeld = true;
            this.scriptaTextBox1.ScriptaDatumVeld = false;
            this.scriptaTextBox1.ScriptaDbType = null;
            this.scriptaTextBox1.ScriptaDoubleVeld = false;
            this.scriptaTextBox1.ScriptaHelpNummer = 0;
            this.scriptaTextBox1.ScriptaTextDUT = null;
            this.scriptaTextBox1.ScriptaTextENG = null;
            this.scriptaTextBox1.ScriptaTextGER = null;
            this.scriptaTextBox1.ScriptaToolTipENG = null;
            this.scriptaTextBox1.ScriptaVeld = false;
            this.scriptaTextBox1.Size = new System.Drawing.Size(132, 22);
            this.scriptaTextBox1.TabIndex = 12;
            this.scriptaTextBox1.TextOld = null;
            this.ttScripta.SetToolTip(this.scriptaTextBox1, "Als een medewerker gekozen wordt worden alleen voor deze medewerker uurweken gegenereerd, laat dus normaliter leeg! ");
            // 
            // knKalender
            // 
            this.knKalender.ContextHelpID = "FrmBelvoBexBasisMaint.knKalender";
            this.knKalender.Location = new System.Drawing.Point(277, 138);
            this.knKalender.Margin = new System.Windows.Forms.Padding(4);
            this.knKalender.Name = "knKalender";
            this.knKalender.pubBijbehorendeTextBox = null;
            this.knKalender.ScriptaTextDUT = null;
            this.knKalender.ScriptaTextENG = null;
            this.knKalender.ScriptaTextGER = null;
            this.knKalender.ScriptaToolTipENG = null;
            this.knKalender.ScriptaVeld = false;
            this.knKalender.Size = new System.Drawing.Size(40, 28);
            this.knKalender.TabIndex = 10;
            this.knKalender.Text = "...";
            this.ttScripta.SetToolTip(this.knKalender, "Zoek de startdatum met een kalender");
            this.knKalender.UseVisualStyleBackColor = true;
            this.knKalender.Click += new System.EventHandler(this.knKalender_Click);
            // 
            // FrmBelvoBexUurwekenGenereren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 534);
            this.Controls.Add(this.knKalender);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.scriptaTextBox1);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbWeekTM);
            this.Controls.Add(this.dgvSelect);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbStartDatum);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.knGenereerWeek);
            this.Controls.Add(this.tbWeek);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.tbJaar);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmBelvoBexUurwekenGenereren";
            this.Text = "FrmBelvoBexUurwekenGenereren";
            this.Shown += new System.EventHandler(this.FrmBelvoBexUurwekenGenereren_Shown);
            this.Controls.SetChildIndex(this.tbJaar, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbWeek, 0);
            this.Controls.SetChildIndex(this.knGenereerWeek, 0);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbStartDatum, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.dgvSelect, 0);
            this.Controls.SetChildIndex(this.tbWeekTM, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.scriptaTextBox1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.knKalender, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ScriptaUtil.ScriptaTextBox tbJaar;
        private ScriptaUtil.ScriptaTextBox tbWeek;
        private ScriptaUtil.ScriptaButton knGenereerWeek;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbStartDatum;
        private ScriptaUtil.ScriptaDataGridView dgvSelect;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbWeekTM;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox scriptaTextBox1;
        private ScriptaUtil.ScriptaButton knKalender;
        private Edneeis.Controls.MultiColumnComboBox mcbEmployee = new Edneeis.Controls.MultiColumnComboBox();
    }
}
