using BelvoBex.DataLayer.TorroroAVDebiteuren;
using ScriptaUtil;
using System;
using System.Data;
using System.Windows.Forms;

namespace BelvoBex.Torroro20
{
    public class frmTorroro20DebiteurMaint : FrmTorroroBasisMaint
    {
        public System.Data.DataRow drTorroroRegistrant;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            this.Name = "frmTorroro20DebiteurMaint";
        }

        #region "Vaste code voor initializeComponents"

        private ScriptaUtil.ScriptaLabel lblAVDebACCT_NAME;
        private ScriptaUtil.ScriptaTextBox tbAVDebACCT_NAME;
        private ScriptaUtil.ScriptaCheckBox cbAVDebActief;
        private ScriptaUtil.ScriptaLabel lblAVDebADDRESS1;
        private ScriptaUtil.ScriptaTextBox tbAVDebADDRESS1;
        private ScriptaUtil.ScriptaLabel lblAVDebBOX_CITY;
        private ScriptaUtil.ScriptaTextBox tbAVDebBOX_CITY;
        private ScriptaUtil.ScriptaLabel lblAVDebCITY;
        private ScriptaUtil.ScriptaTextBox tbAVDebCITY;
        private ScriptaUtil.ScriptaLabel lblAVDebLastChangeDate;
        private ScriptaUtil.ScriptaTextBox tbAVDebLastChangeDate;
        private ScriptaUtil.ScriptaLabel lblAVDebMAIL_BUS;
        private ScriptaUtil.ScriptaTextBox tbAVDebMAIL_BUS;
        private ScriptaUtil.ScriptaLabel lblAVDebPOST_CODE;
        private ScriptaUtil.ScriptaTextBox tbAVDebPOST_CODE;
        private ScriptaUtil.ScriptaLabel lblAVDebPO_BOX;
        private ScriptaUtil.ScriptaTextBox tbAVDebPO_BOX;
        private ScriptaUtil.ScriptaLabel lblAVDebPO_CITY;
        private ScriptaUtil.ScriptaTextBox tbAVDebPO_CITY;
        private ScriptaUtil.ScriptaLabel lblAVDebPO_CODE;
        private ScriptaUtil.ScriptaTextBox tbAVDebPO_CODE;
        private ScriptaUtil.ScriptaLabel lblAVDebST_STREET;
        private ScriptaUtil.ScriptaTextBox tbAVDebST_STREET;
        private ScriptaUtil.ScriptaLabel lblAVDebSUB_NR;
        private ScriptaUtil.ScriptaTextBox tbAVDebSUB_NR;
        private ScriptaUtil.ScriptaLabel lblAVDebStatus;
        private ScriptaUtil.ScriptaTextBox tbAVDebStatus;
        private ScriptaUtil.ScriptaCheckBox cbAVDebVerzamel;

        private void InitializeComponent()
        {
            this.lblAVDebACCT_NAME = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebACCT_NAME = new ScriptaUtil.ScriptaTextBox();
            this.cbAVDebActief = new ScriptaUtil.ScriptaCheckBox();
            this.lblAVDebADDRESS1 = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebADDRESS1 = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebBOX_CITY = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebBOX_CITY = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebCITY = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebCITY = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebLastChangeDate = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebLastChangeDate = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebMAIL_BUS = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebMAIL_BUS = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebPOST_CODE = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebPOST_CODE = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebPO_BOX = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebPO_BOX = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebPO_CITY = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebPO_CITY = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebPO_CODE = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebPO_CODE = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebST_STREET = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebST_STREET = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebSUB_NR = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebSUB_NR = new ScriptaUtil.ScriptaTextBox();
            this.lblAVDebStatus = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebStatus = new ScriptaUtil.ScriptaTextBox();
            this.cbAVDebVerzamel = new ScriptaUtil.ScriptaCheckBox();
            this.cbBLK_SP = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbCOMMENT1 = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.tbAVDebLNG_CODE = new ScriptaUtil.ScriptaTextBox();
            this.SuspendLayout();
            // 
            // lblAVDebACCT_NAME
            // 
            this.lblAVDebACCT_NAME.AutoSize = true;
            this.lblAVDebACCT_NAME.ContextHelpID = "lblAVDebACCT_NAME";
            this.lblAVDebACCT_NAME.Location = new System.Drawing.Point(67, 165);
            this.lblAVDebACCT_NAME.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebACCT_NAME.Name = "lblAVDebACCT_NAME";
            this.lblAVDebACCT_NAME.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebACCT_NAME.ScriptaTextDUT = null;
            this.lblAVDebACCT_NAME.ScriptaTextENG = null;
            this.lblAVDebACCT_NAME.ScriptaTextGER = null;
            this.lblAVDebACCT_NAME.ScriptaToolTipENG = null;
            this.lblAVDebACCT_NAME.ScriptaVeld = false;
            this.lblAVDebACCT_NAME.Size = new System.Drawing.Size(45, 17);
            this.lblAVDebACCT_NAME.TabIndex = 1;
            this.lblAVDebACCT_NAME.Text = "Naam";
            // 
            // tbAVDebACCT_NAME
            // 
            this.tbAVDebACCT_NAME.ContextHelpID = "tbAVDebACCT_NAME";
            this.tbAVDebACCT_NAME.Location = new System.Drawing.Point(200, 165);
            this.tbAVDebACCT_NAME.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebACCT_NAME.MaxLength = 50;
            this.tbAVDebACCT_NAME.Name = "tbAVDebACCT_NAME";
            this.tbAVDebACCT_NAME.ScriptaAnalyeseerVeld = true;
            this.tbAVDebACCT_NAME.ScriptaAutoTextVeld = true;
            this.tbAVDebACCT_NAME.ScriptaDatumVeld = false;
            this.tbAVDebACCT_NAME.ScriptaDbType = null;
            this.tbAVDebACCT_NAME.ScriptaDoubleVeld = false;
            this.tbAVDebACCT_NAME.ScriptaHelpNummer = 0;
            this.tbAVDebACCT_NAME.ScriptaTextDUT = null;
            this.tbAVDebACCT_NAME.ScriptaTextENG = null;
            this.tbAVDebACCT_NAME.ScriptaTextGER = null;
            this.tbAVDebACCT_NAME.ScriptaToolTipENG = null;
            this.tbAVDebACCT_NAME.ScriptaVeld = false;
            this.tbAVDebACCT_NAME.Size = new System.Drawing.Size(665, 22);
            this.tbAVDebACCT_NAME.TabIndex = 1;
            this.tbAVDebACCT_NAME.TextOld = null;
            // 
            // cbAVDebActief
            // 
            this.cbAVDebActief.Adjustable = false;
            this.cbAVDebActief.AutoSize = true;
            this.cbAVDebActief.Checked = true;
            this.cbAVDebActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAVDebActief.ContextHelpID = "cbAVDebActief";
            this.cbAVDebActief.Location = new System.Drawing.Point(357, 130);
            this.cbAVDebActief.Margin = new System.Windows.Forms.Padding(5);
            this.cbAVDebActief.Name = "cbAVDebActief";
            this.cbAVDebActief.ScriptaBevoegdheidNummer = 0;
            this.cbAVDebActief.ScriptaTextDUT = null;
            this.cbAVDebActief.ScriptaTextENG = null;
            this.cbAVDebActief.ScriptaTextGER = null;
            this.cbAVDebActief.ScriptaToolTipENG = null;
            this.cbAVDebActief.ScriptaVeld = false;
            this.cbAVDebActief.Size = new System.Drawing.Size(65, 21);
            this.cbAVDebActief.TabIndex = 2;
            this.cbAVDebActief.Text = "Actief";
            this.cbAVDebActief.UseVisualStyleBackColor = true;
            // 
            // lblAVDebADDRESS1
            // 
            this.lblAVDebADDRESS1.AutoSize = true;
            this.lblAVDebADDRESS1.ContextHelpID = "lblAVDebADDRESS1";
            this.lblAVDebADDRESS1.Location = new System.Drawing.Point(933, 165);
            this.lblAVDebADDRESS1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebADDRESS1.Name = "lblAVDebADDRESS1";
            this.lblAVDebADDRESS1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebADDRESS1.ScriptaTextDUT = null;
            this.lblAVDebADDRESS1.ScriptaTextENG = null;
            this.lblAVDebADDRESS1.ScriptaTextGER = null;
            this.lblAVDebADDRESS1.ScriptaToolTipENG = null;
            this.lblAVDebADDRESS1.ScriptaVeld = false;
            this.lblAVDebADDRESS1.Size = new System.Drawing.Size(82, 17);
            this.lblAVDebADDRESS1.TabIndex = 3;
            this.lblAVDebADDRESS1.Text = "ADDRESS1";
            this.lblAVDebADDRESS1.Visible = false;
            // 
            // tbAVDebADDRESS1
            // 
            this.tbAVDebADDRESS1.ContextHelpID = "tbAVDebADDRESS1";
            this.tbAVDebADDRESS1.Location = new System.Drawing.Point(1067, 165);
            this.tbAVDebADDRESS1.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebADDRESS1.MaxLength = 100;
            this.tbAVDebADDRESS1.Name = "tbAVDebADDRESS1";
            this.tbAVDebADDRESS1.ScriptaAnalyeseerVeld = true;
            this.tbAVDebADDRESS1.ScriptaAutoTextVeld = true;
            this.tbAVDebADDRESS1.ScriptaDatumVeld = false;
            this.tbAVDebADDRESS1.ScriptaDbType = null;
            this.tbAVDebADDRESS1.ScriptaDoubleVeld = false;
            this.tbAVDebADDRESS1.ScriptaHelpNummer = 0;
            this.tbAVDebADDRESS1.ScriptaTextDUT = null;
            this.tbAVDebADDRESS1.ScriptaTextENG = null;
            this.tbAVDebADDRESS1.ScriptaTextGER = null;
            this.tbAVDebADDRESS1.ScriptaToolTipENG = null;
            this.tbAVDebADDRESS1.ScriptaVeld = false;
            this.tbAVDebADDRESS1.Size = new System.Drawing.Size(52, 22);
            this.tbAVDebADDRESS1.TabIndex = 3;
            this.tbAVDebADDRESS1.TabStop = false;
            this.tbAVDebADDRESS1.TextOld = null;
            this.tbAVDebADDRESS1.Visible = false;
            // 
            // lblAVDebBOX_CITY
            // 
            this.lblAVDebBOX_CITY.AutoSize = true;
            this.lblAVDebBOX_CITY.ContextHelpID = "lblAVDebBOX_CITY";
            this.lblAVDebBOX_CITY.Location = new System.Drawing.Point(933, 202);
            this.lblAVDebBOX_CITY.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebBOX_CITY.Name = "lblAVDebBOX_CITY";
            this.lblAVDebBOX_CITY.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebBOX_CITY.ScriptaTextDUT = null;
            this.lblAVDebBOX_CITY.ScriptaTextENG = null;
            this.lblAVDebBOX_CITY.ScriptaTextGER = null;
            this.lblAVDebBOX_CITY.ScriptaToolTipENG = null;
            this.lblAVDebBOX_CITY.ScriptaVeld = false;
            this.lblAVDebBOX_CITY.Size = new System.Drawing.Size(75, 17);
            this.lblAVDebBOX_CITY.TabIndex = 4;
            this.lblAVDebBOX_CITY.Text = "BOX_CITY";
            this.lblAVDebBOX_CITY.Visible = false;
            // 
            // tbAVDebBOX_CITY
            // 
            this.tbAVDebBOX_CITY.ContextHelpID = "tbAVDebBOX_CITY";
            this.tbAVDebBOX_CITY.Location = new System.Drawing.Point(1067, 202);
            this.tbAVDebBOX_CITY.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebBOX_CITY.MaxLength = 50;
            this.tbAVDebBOX_CITY.Name = "tbAVDebBOX_CITY";
            this.tbAVDebBOX_CITY.ScriptaAnalyeseerVeld = true;
            this.tbAVDebBOX_CITY.ScriptaAutoTextVeld = true;
            this.tbAVDebBOX_CITY.ScriptaDatumVeld = false;
            this.tbAVDebBOX_CITY.ScriptaDbType = null;
            this.tbAVDebBOX_CITY.ScriptaDoubleVeld = false;
            this.tbAVDebBOX_CITY.ScriptaHelpNummer = 0;
            this.tbAVDebBOX_CITY.ScriptaTextDUT = null;
            this.tbAVDebBOX_CITY.ScriptaTextENG = null;
            this.tbAVDebBOX_CITY.ScriptaTextGER = null;
            this.tbAVDebBOX_CITY.ScriptaToolTipENG = null;
            this.tbAVDebBOX_CITY.ScriptaVeld = false;
            this.tbAVDebBOX_CITY.Size = new System.Drawing.Size(52, 22);
            this.tbAVDebBOX_CITY.TabIndex = 4;
            this.tbAVDebBOX_CITY.TabStop = false;
            this.tbAVDebBOX_CITY.TextOld = null;
            this.tbAVDebBOX_CITY.Visible = false;
            // 
            // lblAVDebCITY
            // 
            this.lblAVDebCITY.AutoSize = true;
            this.lblAVDebCITY.ContextHelpID = "lblAVDebCITY";
            this.lblAVDebCITY.Location = new System.Drawing.Point(67, 274);
            this.lblAVDebCITY.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebCITY.Name = "lblAVDebCITY";
            this.lblAVDebCITY.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebCITY.ScriptaTextDUT = null;
            this.lblAVDebCITY.ScriptaTextENG = null;
            this.lblAVDebCITY.ScriptaTextGER = null;
            this.lblAVDebCITY.ScriptaToolTipENG = null;
            this.lblAVDebCITY.ScriptaVeld = false;
            this.lblAVDebCITY.Size = new System.Drawing.Size(47, 17);
            this.lblAVDebCITY.TabIndex = 5;
            this.lblAVDebCITY.Text = "Plaats";
            // 
            // tbAVDebCITY
            // 
            this.tbAVDebCITY.ContextHelpID = "tbAVDebCITY";
            this.tbAVDebCITY.Location = new System.Drawing.Point(200, 274);
            this.tbAVDebCITY.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebCITY.MaxLength = 50;
            this.tbAVDebCITY.Name = "tbAVDebCITY";
            this.tbAVDebCITY.ScriptaAnalyeseerVeld = true;
            this.tbAVDebCITY.ScriptaAutoTextVeld = true;
            this.tbAVDebCITY.ScriptaDatumVeld = false;
            this.tbAVDebCITY.ScriptaDbType = null;
            this.tbAVDebCITY.ScriptaDoubleVeld = false;
            this.tbAVDebCITY.ScriptaHelpNummer = 0;
            this.tbAVDebCITY.ScriptaTextDUT = null;
            this.tbAVDebCITY.ScriptaTextENG = null;
            this.tbAVDebCITY.ScriptaTextGER = null;
            this.tbAVDebCITY.ScriptaToolTipENG = null;
            this.tbAVDebCITY.ScriptaVeld = false;
            this.tbAVDebCITY.Size = new System.Drawing.Size(665, 22);
            this.tbAVDebCITY.TabIndex = 5;
            this.tbAVDebCITY.TextOld = null;
            // 
            // lblAVDebLastChangeDate
            // 
            this.lblAVDebLastChangeDate.AutoSize = true;
            this.lblAVDebLastChangeDate.ContextHelpID = "lblAVDebLastChangeDate";
            this.lblAVDebLastChangeDate.Location = new System.Drawing.Point(933, 37);
            this.lblAVDebLastChangeDate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebLastChangeDate.Name = "lblAVDebLastChangeDate";
            this.lblAVDebLastChangeDate.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebLastChangeDate.ScriptaTextDUT = null;
            this.lblAVDebLastChangeDate.ScriptaTextENG = null;
            this.lblAVDebLastChangeDate.ScriptaTextGER = null;
            this.lblAVDebLastChangeDate.ScriptaToolTipENG = null;
            this.lblAVDebLastChangeDate.ScriptaVeld = true;
            this.lblAVDebLastChangeDate.Size = new System.Drawing.Size(114, 17);
            this.lblAVDebLastChangeDate.TabIndex = 6;
            this.lblAVDebLastChangeDate.Text = "LastChangeDate";
            // 
            // tbAVDebLastChangeDate
            // 
            this.tbAVDebLastChangeDate.ContextHelpID = "tbAVDebLastChangeDate";
            this.tbAVDebLastChangeDate.Location = new System.Drawing.Point(1067, 37);
            this.tbAVDebLastChangeDate.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebLastChangeDate.Name = "tbAVDebLastChangeDate";
            this.tbAVDebLastChangeDate.ScriptaAnalyeseerVeld = true;
            this.tbAVDebLastChangeDate.ScriptaAutoTextVeld = true;
            this.tbAVDebLastChangeDate.ScriptaDatumVeld = false;
            this.tbAVDebLastChangeDate.ScriptaDbType = null;
            this.tbAVDebLastChangeDate.ScriptaDoubleVeld = false;
            this.tbAVDebLastChangeDate.ScriptaHelpNummer = 0;
            this.tbAVDebLastChangeDate.ScriptaTextDUT = null;
            this.tbAVDebLastChangeDate.ScriptaTextENG = null;
            this.tbAVDebLastChangeDate.ScriptaTextGER = null;
            this.tbAVDebLastChangeDate.ScriptaToolTipENG = null;
            this.tbAVDebLastChangeDate.ScriptaVeld = true;
            this.tbAVDebLastChangeDate.Size = new System.Drawing.Size(132, 22);
            this.tbAVDebLastChangeDate.TabIndex = 6;
            this.tbAVDebLastChangeDate.TabStop = false;
            this.tbAVDebLastChangeDate.TextOld = null;
            // 
            // lblAVDebMAIL_BUS
            // 
            this.lblAVDebMAIL_BUS.AutoSize = true;
            this.lblAVDebMAIL_BUS.ContextHelpID = "lblAVDebMAIL_BUS";
            this.lblAVDebMAIL_BUS.Location = new System.Drawing.Point(67, 311);
            this.lblAVDebMAIL_BUS.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebMAIL_BUS.Name = "lblAVDebMAIL_BUS";
            this.lblAVDebMAIL_BUS.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebMAIL_BUS.ScriptaTextDUT = null;
            this.lblAVDebMAIL_BUS.ScriptaTextENG = null;
            this.lblAVDebMAIL_BUS.ScriptaTextGER = null;
            this.lblAVDebMAIL_BUS.ScriptaToolTipENG = null;
            this.lblAVDebMAIL_BUS.ScriptaVeld = false;
            this.lblAVDebMAIL_BUS.Size = new System.Drawing.Size(42, 17);
            this.lblAVDebMAIL_BUS.TabIndex = 7;
            this.lblAVDebMAIL_BUS.Text = "Email";
            // 
            // tbAVDebMAIL_BUS
            // 
            this.tbAVDebMAIL_BUS.ContextHelpID = "tbAVDebMAIL_BUS";
            this.tbAVDebMAIL_BUS.Location = new System.Drawing.Point(200, 311);
            this.tbAVDebMAIL_BUS.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebMAIL_BUS.MaxLength = 250;
            this.tbAVDebMAIL_BUS.Name = "tbAVDebMAIL_BUS";
            this.tbAVDebMAIL_BUS.ScriptaAnalyeseerVeld = true;
            this.tbAVDebMAIL_BUS.ScriptaAutoTextVeld = true;
            this.tbAVDebMAIL_BUS.ScriptaDatumVeld = false;
            this.tbAVDebMAIL_BUS.ScriptaDbType = null;
            this.tbAVDebMAIL_BUS.ScriptaDoubleVeld = false;
            this.tbAVDebMAIL_BUS.ScriptaHelpNummer = 0;
            this.tbAVDebMAIL_BUS.ScriptaTextDUT = null;
            this.tbAVDebMAIL_BUS.ScriptaTextENG = null;
            this.tbAVDebMAIL_BUS.ScriptaTextGER = null;
            this.tbAVDebMAIL_BUS.ScriptaToolTipENG = null;
            this.tbAVDebMAIL_BUS.ScriptaVeld = false;
            this.tbAVDebMAIL_BUS.Size = new System.Drawing.Size(665, 22);
            this.tbAVDebMAIL_BUS.TabIndex = 7;
            this.tbAVDebMAIL_BUS.TextOld = null;
            // 
            // lblAVDebPOST_CODE
            // 
            this.lblAVDebPOST_CODE.AutoSize = true;
            this.lblAVDebPOST_CODE.ContextHelpID = "lblAVDebPOST_CODE";
            this.lblAVDebPOST_CODE.Location = new System.Drawing.Point(67, 234);
            this.lblAVDebPOST_CODE.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebPOST_CODE.Name = "lblAVDebPOST_CODE";
            this.lblAVDebPOST_CODE.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebPOST_CODE.ScriptaTextDUT = null;
            this.lblAVDebPOST_CODE.ScriptaTextENG = null;
            this.lblAVDebPOST_CODE.ScriptaTextGER = null;
            this.lblAVDebPOST_CODE.ScriptaToolTipENG = null;
            this.lblAVDebPOST_CODE.ScriptaVeld = false;
            this.lblAVDebPOST_CODE.Size = new System.Drawing.Size(67, 17);
            this.lblAVDebPOST_CODE.TabIndex = 8;
            this.lblAVDebPOST_CODE.Text = "Postcode";
            // 
            // tbAVDebPOST_CODE
            // 
            this.tbAVDebPOST_CODE.ContextHelpID = "tbAVDebPOST_CODE";
            this.tbAVDebPOST_CODE.Location = new System.Drawing.Point(200, 234);
            this.tbAVDebPOST_CODE.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebPOST_CODE.MaxLength = 10;
            this.tbAVDebPOST_CODE.Name = "tbAVDebPOST_CODE";
            this.tbAVDebPOST_CODE.ScriptaAnalyeseerVeld = true;
            this.tbAVDebPOST_CODE.ScriptaAutoTextVeld = true;
            this.tbAVDebPOST_CODE.ScriptaDatumVeld = false;
            this.tbAVDebPOST_CODE.ScriptaDbType = null;
            this.tbAVDebPOST_CODE.ScriptaDoubleVeld = false;
            this.tbAVDebPOST_CODE.ScriptaHelpNummer = 0;
            this.tbAVDebPOST_CODE.ScriptaTextDUT = null;
            this.tbAVDebPOST_CODE.ScriptaTextENG = null;
            this.tbAVDebPOST_CODE.ScriptaTextGER = null;
            this.tbAVDebPOST_CODE.ScriptaToolTipENG = null;
            this.tbAVDebPOST_CODE.ScriptaVeld = false;
            this.tbAVDebPOST_CODE.Size = new System.Drawing.Size(132, 22);
            this.tbAVDebPOST_CODE.TabIndex = 8;
            this.tbAVDebPOST_CODE.TextOld = null;
            // 
            // lblAVDebPO_BOX
            // 
            this.lblAVDebPO_BOX.AutoSize = true;
            this.lblAVDebPO_BOX.ContextHelpID = "lblAVDebPO_BOX";
            this.lblAVDebPO_BOX.Location = new System.Drawing.Point(933, 350);
            this.lblAVDebPO_BOX.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebPO_BOX.Name = "lblAVDebPO_BOX";
            this.lblAVDebPO_BOX.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebPO_BOX.ScriptaTextDUT = null;
            this.lblAVDebPO_BOX.ScriptaTextENG = null;
            this.lblAVDebPO_BOX.ScriptaTextGER = null;
            this.lblAVDebPO_BOX.ScriptaToolTipENG = null;
            this.lblAVDebPO_BOX.ScriptaVeld = false;
            this.lblAVDebPO_BOX.Size = new System.Drawing.Size(65, 17);
            this.lblAVDebPO_BOX.TabIndex = 9;
            this.lblAVDebPO_BOX.Text = "PO_BOX";
            this.lblAVDebPO_BOX.Visible = false;
            // 
            // tbAVDebPO_BOX
            // 
            this.tbAVDebPO_BOX.ContextHelpID = "tbAVDebPO_BOX";
            this.tbAVDebPO_BOX.Location = new System.Drawing.Point(1067, 350);
            this.tbAVDebPO_BOX.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebPO_BOX.MaxLength = 20;
            this.tbAVDebPO_BOX.Name = "tbAVDebPO_BOX";
            this.tbAVDebPO_BOX.ScriptaAnalyeseerVeld = true;
            this.tbAVDebPO_BOX.ScriptaAutoTextVeld = true;
            this.tbAVDebPO_BOX.ScriptaDatumVeld = false;
            this.tbAVDebPO_BOX.ScriptaDbType = null;
            this.tbAVDebPO_BOX.ScriptaDoubleVeld = false;
            this.tbAVDebPO_BOX.ScriptaHelpNummer = 0;
            this.tbAVDebPO_BOX.ScriptaTextDUT = null;
            this.tbAVDebPO_BOX.ScriptaTextENG = null;
            this.tbAVDebPO_BOX.ScriptaTextGER = null;
            this.tbAVDebPO_BOX.ScriptaToolTipENG = null;
            this.tbAVDebPO_BOX.ScriptaVeld = false;
            this.tbAVDebPO_BOX.Size = new System.Drawing.Size(52, 22);
            this.tbAVDebPO_BOX.TabIndex = 9;
            this.tbAVDebPO_BOX.TabStop = false;
            this.tbAVDebPO_BOX.TextOld = null;
            this.tbAVDebPO_BOX.Visible = false;
            // 
            // lblAVDebPO_CITY
            // 
            this.lblAVDebPO_CITY.AutoSize = true;
            this.lblAVDebPO_CITY.ContextHelpID = "lblAVDebPO_CITY";
            this.lblAVDebPO_CITY.Location = new System.Drawing.Point(933, 386);
            this.lblAVDebPO_CITY.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebPO_CITY.Name = "lblAVDebPO_CITY";
            this.lblAVDebPO_CITY.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebPO_CITY.ScriptaTextDUT = null;
            this.lblAVDebPO_CITY.ScriptaTextENG = null;
            this.lblAVDebPO_CITY.ScriptaTextGER = null;
            this.lblAVDebPO_CITY.ScriptaToolTipENG = null;
            this.lblAVDebPO_CITY.ScriptaVeld = false;
            this.lblAVDebPO_CITY.Size = new System.Drawing.Size(66, 17);
            this.lblAVDebPO_CITY.TabIndex = 10;
            this.lblAVDebPO_CITY.Text = "PO_CITY";
            // 
            // tbAVDebPO_CITY
            // 
            this.tbAVDebPO_CITY.ContextHelpID = "tbAVDebPO_CITY";
            this.tbAVDebPO_CITY.Location = new System.Drawing.Point(1067, 386);
            this.tbAVDebPO_CITY.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebPO_CITY.MaxLength = 50;
            this.tbAVDebPO_CITY.Name = "tbAVDebPO_CITY";
            this.tbAVDebPO_CITY.ScriptaAnalyeseerVeld = true;
            this.tbAVDebPO_CITY.ScriptaAutoTextVeld = true;
            this.tbAVDebPO_CITY.ScriptaDatumVeld = false;
            this.tbAVDebPO_CITY.ScriptaDbType = null;
            this.tbAVDebPO_CITY.ScriptaDoubleVeld = false;
            this.tbAVDebPO_CITY.ScriptaHelpNummer = 0;
            this.tbAVDebPO_CITY.ScriptaTextDUT = null;
            this.tbAVDebPO_CITY.ScriptaTextENG = null;
            this.tbAVDebPO_CITY.ScriptaTextGER = null;
            this.tbAVDebPO_CITY.ScriptaToolTipENG = null;
            this.tbAVDebPO_CITY.ScriptaVeld = false;
            this.tbAVDebPO_CITY.Size = new System.Drawing.Size(52, 22);
            this.tbAVDebPO_CITY.TabIndex = 10;
            this.tbAVDebPO_CITY.TextOld = null;
            // 
            // lblAVDebPO_CODE
            // 
            this.lblAVDebPO_CODE.AutoSize = true;
            this.lblAVDebPO_CODE.ContextHelpID = "lblAVDebPO_CODE";
            this.lblAVDebPO_CODE.Location = new System.Drawing.Point(933, 423);
            this.lblAVDebPO_CODE.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebPO_CODE.Name = "lblAVDebPO_CODE";
            this.lblAVDebPO_CODE.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebPO_CODE.ScriptaTextDUT = null;
            this.lblAVDebPO_CODE.ScriptaTextENG = null;
            this.lblAVDebPO_CODE.ScriptaTextGER = null;
            this.lblAVDebPO_CODE.ScriptaToolTipENG = null;
            this.lblAVDebPO_CODE.ScriptaVeld = false;
            this.lblAVDebPO_CODE.Size = new System.Drawing.Size(75, 17);
            this.lblAVDebPO_CODE.TabIndex = 11;
            this.lblAVDebPO_CODE.Text = "PO_CODE";
            this.lblAVDebPO_CODE.Visible = false;
            // 
            // tbAVDebPO_CODE
            // 
            this.tbAVDebPO_CODE.ContextHelpID = "tbAVDebPO_CODE";
            this.tbAVDebPO_CODE.Location = new System.Drawing.Point(1067, 423);
            this.tbAVDebPO_CODE.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebPO_CODE.MaxLength = 50;
            this.tbAVDebPO_CODE.Name = "tbAVDebPO_CODE";
            this.tbAVDebPO_CODE.ScriptaAnalyeseerVeld = true;
            this.tbAVDebPO_CODE.ScriptaAutoTextVeld = true;
            this.tbAVDebPO_CODE.ScriptaDatumVeld = false;
            this.tbAVDebPO_CODE.ScriptaDbType = null;
            this.tbAVDebPO_CODE.ScriptaDoubleVeld = false;
            this.tbAVDebPO_CODE.ScriptaHelpNummer = 0;
            this.tbAVDebPO_CODE.ScriptaTextDUT = null;
            this.tbAVDebPO_CODE.ScriptaTextENG = null;
            this.tbAVDebPO_CODE.ScriptaTextGER = null;
            this.tbAVDebPO_CODE.ScriptaToolTipENG = null;
            this.tbAVDebPO_CODE.ScriptaVeld = false;
            this.tbAVDebPO_CODE.Size = new System.Drawing.Size(52, 22);
            this.tbAVDebPO_CODE.TabIndex = 11;
            this.tbAVDebPO_CODE.TabStop = false;
            this.tbAVDebPO_CODE.TextOld = null;
            this.tbAVDebPO_CODE.Visible = false;
            // 
            // lblAVDebST_STREET
            // 
            this.lblAVDebST_STREET.AutoSize = true;
            this.lblAVDebST_STREET.ContextHelpID = "lblAVDebST_STREET";
            this.lblAVDebST_STREET.Location = new System.Drawing.Point(67, 199);
            this.lblAVDebST_STREET.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebST_STREET.Name = "lblAVDebST_STREET";
            this.lblAVDebST_STREET.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebST_STREET.ScriptaTextDUT = null;
            this.lblAVDebST_STREET.ScriptaTextENG = null;
            this.lblAVDebST_STREET.ScriptaTextGER = null;
            this.lblAVDebST_STREET.ScriptaToolTipENG = null;
            this.lblAVDebST_STREET.ScriptaVeld = false;
            this.lblAVDebST_STREET.Size = new System.Drawing.Size(45, 17);
            this.lblAVDebST_STREET.TabIndex = 12;
            this.lblAVDebST_STREET.Text = "Adres";
            // 
            // tbAVDebST_STREET
            // 
            this.tbAVDebST_STREET.ContextHelpID = "tbAVDebST_STREET";
            this.tbAVDebST_STREET.Location = new System.Drawing.Point(200, 199);
            this.tbAVDebST_STREET.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebST_STREET.MaxLength = 50;
            this.tbAVDebST_STREET.Name = "tbAVDebST_STREET";
            this.tbAVDebST_STREET.ScriptaAnalyeseerVeld = true;
            this.tbAVDebST_STREET.ScriptaAutoTextVeld = true;
            this.tbAVDebST_STREET.ScriptaDatumVeld = false;
            this.tbAVDebST_STREET.ScriptaDbType = null;
            this.tbAVDebST_STREET.ScriptaDoubleVeld = false;
            this.tbAVDebST_STREET.ScriptaHelpNummer = 0;
            this.tbAVDebST_STREET.ScriptaTextDUT = null;
            this.tbAVDebST_STREET.ScriptaTextENG = null;
            this.tbAVDebST_STREET.ScriptaTextGER = null;
            this.tbAVDebST_STREET.ScriptaToolTipENG = null;
            this.tbAVDebST_STREET.ScriptaVeld = false;
            this.tbAVDebST_STREET.Size = new System.Drawing.Size(665, 22);
            this.tbAVDebST_STREET.TabIndex = 12;
            this.tbAVDebST_STREET.TextOld = null;
            // 
            // lblAVDebSUB_NR
            // 
            this.lblAVDebSUB_NR.AutoSize = true;
            this.lblAVDebSUB_NR.ContextHelpID = "lblAVDebSUB_NR";
            this.lblAVDebSUB_NR.Location = new System.Drawing.Point(67, 130);
            this.lblAVDebSUB_NR.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebSUB_NR.Name = "lblAVDebSUB_NR";
            this.lblAVDebSUB_NR.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebSUB_NR.ScriptaTextDUT = null;
            this.lblAVDebSUB_NR.ScriptaTextENG = null;
            this.lblAVDebSUB_NR.ScriptaTextGER = null;
            this.lblAVDebSUB_NR.ScriptaToolTipENG = null;
            this.lblAVDebSUB_NR.ScriptaVeld = false;
            this.lblAVDebSUB_NR.Size = new System.Drawing.Size(41, 17);
            this.lblAVDebSUB_NR.TabIndex = 13;
            this.lblAVDebSUB_NR.Text = "Code";
            // 
            // tbAVDebSUB_NR
            // 
            this.tbAVDebSUB_NR.ContextHelpID = "tbAVDebSUB_NR";
            this.tbAVDebSUB_NR.Location = new System.Drawing.Point(200, 130);
            this.tbAVDebSUB_NR.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebSUB_NR.Name = "tbAVDebSUB_NR";
            this.tbAVDebSUB_NR.ScriptaAnalyeseerVeld = true;
            this.tbAVDebSUB_NR.ScriptaAutoTextVeld = true;
            this.tbAVDebSUB_NR.ScriptaDatumVeld = false;
            this.tbAVDebSUB_NR.ScriptaDbType = null;
            this.tbAVDebSUB_NR.ScriptaDoubleVeld = false;
            this.tbAVDebSUB_NR.ScriptaHelpNummer = 0;
            this.tbAVDebSUB_NR.ScriptaTextDUT = null;
            this.tbAVDebSUB_NR.ScriptaTextENG = null;
            this.tbAVDebSUB_NR.ScriptaTextGER = null;
            this.tbAVDebSUB_NR.ScriptaToolTipENG = null;
            this.tbAVDebSUB_NR.ScriptaVeld = false;
            this.tbAVDebSUB_NR.Size = new System.Drawing.Size(132, 22);
            this.tbAVDebSUB_NR.TabIndex = 13;
            this.tbAVDebSUB_NR.TabStop = false;
            this.tbAVDebSUB_NR.TextOld = null;
            this.tbAVDebSUB_NR.Leave += new System.EventHandler(this.tbAVDebSUB_NR_Leave);
            // 
            // lblAVDebStatus
            // 
            this.lblAVDebStatus.AutoSize = true;
            this.lblAVDebStatus.ContextHelpID = "lblAVDebStatus";
            this.lblAVDebStatus.Location = new System.Drawing.Point(933, 108);
            this.lblAVDebStatus.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAVDebStatus.Name = "lblAVDebStatus";
            this.lblAVDebStatus.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblAVDebStatus.ScriptaTextDUT = null;
            this.lblAVDebStatus.ScriptaTextENG = null;
            this.lblAVDebStatus.ScriptaTextGER = null;
            this.lblAVDebStatus.ScriptaToolTipENG = null;
            this.lblAVDebStatus.ScriptaVeld = true;
            this.lblAVDebStatus.Size = new System.Drawing.Size(48, 17);
            this.lblAVDebStatus.TabIndex = 14;
            this.lblAVDebStatus.Text = "Status";
            // 
            // tbAVDebStatus
            // 
            this.tbAVDebStatus.ContextHelpID = "tbAVDebStatus";
            this.tbAVDebStatus.Location = new System.Drawing.Point(1067, 108);
            this.tbAVDebStatus.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebStatus.Name = "tbAVDebStatus";
            this.tbAVDebStatus.ScriptaAnalyeseerVeld = true;
            this.tbAVDebStatus.ScriptaAutoTextVeld = true;
            this.tbAVDebStatus.ScriptaDatumVeld = false;
            this.tbAVDebStatus.ScriptaDbType = null;
            this.tbAVDebStatus.ScriptaDoubleVeld = false;
            this.tbAVDebStatus.ScriptaHelpNummer = 0;
            this.tbAVDebStatus.ScriptaTextDUT = null;
            this.tbAVDebStatus.ScriptaTextENG = null;
            this.tbAVDebStatus.ScriptaTextGER = null;
            this.tbAVDebStatus.ScriptaToolTipENG = null;
            this.tbAVDebStatus.ScriptaVeld = true;
            this.tbAVDebStatus.Size = new System.Drawing.Size(132, 22);
            this.tbAVDebStatus.TabIndex = 14;
            this.tbAVDebStatus.TextOld = null;
            // 
            // cbAVDebVerzamel
            // 
            this.cbAVDebVerzamel.Adjustable = false;
            this.cbAVDebVerzamel.AutoSize = true;
            this.cbAVDebVerzamel.ContextHelpID = "cbAVDebVerzamel";
            this.cbAVDebVerzamel.Location = new System.Drawing.Point(442, 129);
            this.cbAVDebVerzamel.Margin = new System.Windows.Forms.Padding(5);
            this.cbAVDebVerzamel.Name = "cbAVDebVerzamel";
            this.cbAVDebVerzamel.ScriptaBevoegdheidNummer = 0;
            this.cbAVDebVerzamel.ScriptaTextDUT = null;
            this.cbAVDebVerzamel.ScriptaTextENG = null;
            this.cbAVDebVerzamel.ScriptaTextGER = null;
            this.cbAVDebVerzamel.ScriptaToolTipENG = null;
            this.cbAVDebVerzamel.ScriptaVeld = false;
            this.cbAVDebVerzamel.Size = new System.Drawing.Size(89, 21);
            this.cbAVDebVerzamel.TabIndex = 15;
            this.cbAVDebVerzamel.Text = "Verzamel";
            this.cbAVDebVerzamel.UseVisualStyleBackColor = true;
            // 
            // cbBLK_SP
            // 
            this.cbBLK_SP.Adjustable = false;
            this.cbBLK_SP.AutoSize = true;
            this.cbBLK_SP.ContextHelpID = "cbBLK_SP";
            this.cbBLK_SP.Location = new System.Drawing.Point(554, 129);
            this.cbBLK_SP.Name = "cbBLK_SP";
            this.cbBLK_SP.ScriptaBevoegdheidNummer = 0;
            this.cbBLK_SP.ScriptaTextDUT = null;
            this.cbBLK_SP.ScriptaTextENG = null;
            this.cbBLK_SP.ScriptaTextGER = null;
            this.cbBLK_SP.ScriptaToolTipENG = null;
            this.cbBLK_SP.ScriptaVeld = false;
            this.cbBLK_SP.Size = new System.Drawing.Size(188, 21);
            this.cbBLK_SP.TabIndex = 16;
            this.cbBLK_SP.Text = "Geblokkeerd voor orders";
            this.ttScripta.SetToolTip(this.cbBLK_SP, "Bijvoorbeeld als factuur aan medewerkers gezonden moet worden, vul ook aantekenin" +
        "g in!");
            this.cbBLK_SP.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "lblAVDebMAIL_BUS";
            this.scriptaLabel5.Location = new System.Drawing.Point(67, 350);
            this.scriptaLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(87, 17);
            this.scriptaLabel5.TabIndex = 17;
            this.scriptaLabel5.Text = "Aantekening";
            // 
            // tbCOMMENT1
            // 
            this.tbCOMMENT1.ContextHelpID = "tbAVDebMAIL_BUS";
            this.tbCOMMENT1.Location = new System.Drawing.Point(200, 350);
            this.tbCOMMENT1.Margin = new System.Windows.Forms.Padding(5);
            this.tbCOMMENT1.MaxLength = 250;
            this.tbCOMMENT1.Multiline = true;
            this.tbCOMMENT1.Name = "tbCOMMENT1";
            this.tbCOMMENT1.ScriptaAnalyeseerVeld = true;
            this.tbCOMMENT1.ScriptaAutoTextVeld = true;
            this.tbCOMMENT1.ScriptaDatumVeld = false;
            this.tbCOMMENT1.ScriptaDbType = null;
            this.tbCOMMENT1.ScriptaDoubleVeld = false;
            this.tbCOMMENT1.ScriptaHelpNummer = 0;
            this.tbCOMMENT1.ScriptaTextDUT = null;
            this.tbCOMMENT1.ScriptaTextENG = null;
            this.tbCOMMENT1.ScriptaTextGER = null;
            this.tbCOMMENT1.ScriptaToolTipENG = null;
            this.tbCOMMENT1.ScriptaVeld = false;
            this.tbCOMMENT1.Size = new System.Drawing.Size(665, 182);
            this.tbCOMMENT1.TabIndex = 18;
            this.tbCOMMENT1.TextOld = null;
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "lblAVDebPOST_CODE";
            this.scriptaLabel6.Location = new System.Drawing.Point(67, 542);
            this.scriptaLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(67, 17);
            this.scriptaLabel6.TabIndex = 19;
            this.scriptaLabel6.Text = "Taalcode";
            // 
            // tbAVDebLNG_CODE
            // 
            this.tbAVDebLNG_CODE.ContextHelpID = "tbAVDebPOST_CODE";
            this.tbAVDebLNG_CODE.Location = new System.Drawing.Point(200, 542);
            this.tbAVDebLNG_CODE.Margin = new System.Windows.Forms.Padding(5);
            this.tbAVDebLNG_CODE.MaxLength = 10;
            this.tbAVDebLNG_CODE.Name = "tbAVDebLNG_CODE";
            this.tbAVDebLNG_CODE.ScriptaAnalyeseerVeld = true;
            this.tbAVDebLNG_CODE.ScriptaAutoTextVeld = true;
            this.tbAVDebLNG_CODE.ScriptaDatumVeld = false;
            this.tbAVDebLNG_CODE.ScriptaDbType = null;
            this.tbAVDebLNG_CODE.ScriptaDoubleVeld = false;
            this.tbAVDebLNG_CODE.ScriptaHelpNummer = 0;
            this.tbAVDebLNG_CODE.ScriptaTextDUT = null;
            this.tbAVDebLNG_CODE.ScriptaTextENG = null;
            this.tbAVDebLNG_CODE.ScriptaTextGER = null;
            this.tbAVDebLNG_CODE.ScriptaToolTipENG = null;
            this.tbAVDebLNG_CODE.ScriptaVeld = false;
            this.tbAVDebLNG_CODE.Size = new System.Drawing.Size(61, 22);
            this.tbAVDebLNG_CODE.TabIndex = 20;
            this.tbAVDebLNG_CODE.Text = "INI";
            this.tbAVDebLNG_CODE.TextOld = null;
            this.ttScripta.SetToolTip(this.tbAVDebLNG_CODE, "Gebruik INI voor debiteuren met één registrant, STD als meer registranten aan dez" +
        "e debiteur gefactureerd worden");
            // 
            // frmTorroro20DebiteurMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1325, 743);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.tbAVDebLNG_CODE);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbCOMMENT1);
            this.Controls.Add(this.cbBLK_SP);
            this.Controls.Add(this.lblAVDebACCT_NAME);
            this.Controls.Add(this.tbAVDebACCT_NAME);
            this.Controls.Add(this.cbAVDebActief);
            this.Controls.Add(this.lblAVDebADDRESS1);
            this.Controls.Add(this.tbAVDebADDRESS1);
            this.Controls.Add(this.lblAVDebBOX_CITY);
            this.Controls.Add(this.tbAVDebBOX_CITY);
            this.Controls.Add(this.lblAVDebCITY);
            this.Controls.Add(this.tbAVDebCITY);
            this.Controls.Add(this.lblAVDebLastChangeDate);
            this.Controls.Add(this.tbAVDebLastChangeDate);
            this.Controls.Add(this.lblAVDebMAIL_BUS);
            this.Controls.Add(this.tbAVDebMAIL_BUS);
            this.Controls.Add(this.lblAVDebPOST_CODE);
            this.Controls.Add(this.tbAVDebPOST_CODE);
            this.Controls.Add(this.lblAVDebPO_BOX);
            this.Controls.Add(this.tbAVDebPO_BOX);
            this.Controls.Add(this.lblAVDebPO_CITY);
            this.Controls.Add(this.tbAVDebPO_CITY);
            this.Controls.Add(this.lblAVDebPO_CODE);
            this.Controls.Add(this.tbAVDebPO_CODE);
            this.Controls.Add(this.lblAVDebST_STREET);
            this.Controls.Add(this.tbAVDebST_STREET);
            this.Controls.Add(this.lblAVDebSUB_NR);
            this.Controls.Add(this.tbAVDebSUB_NR);
            this.Controls.Add(this.lblAVDebStatus);
            this.Controls.Add(this.tbAVDebStatus);
            this.Controls.Add(this.cbAVDebVerzamel);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmTorroro20DebiteurMaint";
            this.Text = "frmTorroro20DebiteurMaint";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTorroro20DebiteurMaint_FormClosed);
            this.Load += new System.EventHandler(this.frmTorroro20DebiteurMaint_Load);
            this.Shown += new System.EventHandler(this.frmTorroro20DebiteurMaint_Shown);
            this.Controls.SetChildIndex(this.knBewaar, 0);
            this.Controls.SetChildIndex(this.cbAVDebVerzamel, 0);
            this.Controls.SetChildIndex(this.tbAVDebStatus, 0);
            this.Controls.SetChildIndex(this.lblAVDebStatus, 0);
            this.Controls.SetChildIndex(this.tbAVDebSUB_NR, 0);
            this.Controls.SetChildIndex(this.lblAVDebSUB_NR, 0);
            this.Controls.SetChildIndex(this.tbAVDebST_STREET, 0);
            this.Controls.SetChildIndex(this.lblAVDebST_STREET, 0);
            this.Controls.SetChildIndex(this.tbAVDebPO_CODE, 0);
            this.Controls.SetChildIndex(this.lblAVDebPO_CODE, 0);
            this.Controls.SetChildIndex(this.tbAVDebPO_CITY, 0);
            this.Controls.SetChildIndex(this.lblAVDebPO_CITY, 0);
            this.Controls.SetChildIndex(this.tbAVDebPO_BOX, 0);
            this.Controls.SetChildIndex(this.lblAVDebPO_BOX, 0);
            this.Controls.SetChildIndex(this.tbAVDebPOST_CODE, 0);
            this.Controls.SetChildIndex(this.lblAVDebPOST_CODE, 0);
            this.Controls.SetChildIndex(this.tbAVDebMAIL_BUS, 0);
            this.Controls.SetChildIndex(this.lblAVDebMAIL_BUS, 0);
            this.Controls.SetChildIndex(this.tbAVDebLastChangeDate, 0);
            this.Controls.SetChildIndex(this.lblAVDebLastChangeDate, 0);
            this.Controls.SetChildIndex(this.tbAVDebCITY, 0);
            this.Controls.SetChildIndex(this.lblAVDebCITY, 0);
            this.Controls.SetChildIndex(this.tbAVDebBOX_CITY, 0);
            this.Controls.SetChildIndex(this.lblAVDebBOX_CITY, 0);
            this.Controls.SetChildIndex(this.tbAVDebADDRESS1, 0);
            this.Controls.SetChildIndex(this.lblAVDebADDRESS1, 0);
            this.Controls.SetChildIndex(this.cbAVDebActief, 0);
            this.Controls.SetChildIndex(this.tbAVDebACCT_NAME, 0);
            this.Controls.SetChildIndex(this.lblAVDebACCT_NAME, 0);
            this.Controls.SetChildIndex(this.cbBLK_SP, 0);
            this.Controls.SetChildIndex(this.tbCOMMENT1, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.tbAVDebLNG_CODE, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        public string pubDebiteurCode = "";
        public int pubDebiteurStatus = 1;

        private ScriptaLabel scriptaLabel5;
        private ScriptaTextBox tbCOMMENT1;
        private ScriptaCheckBox cbBLK_SP;
        private ScriptaLabel scriptaLabel6;
        private ScriptaTextBox tbAVDebLNG_CODE;

        private TorroroAVDebiteuren TorroroAVDebiteurenDossier = new TorroroAVDebiteuren();

        public frmTorroro20DebiteurMaint()
        {
            InitializeComponent();
        }

        private void frmTorroro20DebiteurMaint_Load(object sender, EventArgs e)
        {
            if ((pubKeyValueIntString == "") && (drTorroroRegistrant != null))
            {
                this.tbAVDebSUB_NR.Text = drTorroroRegistrant["ID"].ToString();
                string naam = drTorroroRegistrant["BedrijfsNaam"].ToString();
                string adres = drTorroroRegistrant["Bedrijfsstraat"].ToString() + " " + drTorroroRegistrant["BedrijfsHuisnummer"].ToString() + drTorroroRegistrant["BedrijfsToevoeging"].ToString();
                string plaats = drTorroroRegistrant["BedrijfsPlaats"].ToString();
                string mail = drTorroroRegistrant["BedrijfsMail"].ToString();
                string postcode = drTorroroRegistrant["BedrijfsPostcode"].ToString();
                if (naam.Trim() == "")
                {
                    string voornaam = drTorroroRegistrant["Voornaam"].ToString();
                    naam = (voornaam.Length > 0 ? voornaam.Substring(0, 1) : "") + " " + drTorroroRegistrant["Tussenvoegsel"].ToString();
                    naam = naam.Trim() + " " + drTorroroRegistrant["Achternaam"].ToString();
                    adres = drTorroroRegistrant["PostAdres"].ToString().Trim() + " " + drTorroroRegistrant["PostHuisnummer"].ToString().Trim() + drTorroroRegistrant["PostToevoeging"].ToString().Trim();
                    plaats = drTorroroRegistrant["PostPlaats"].ToString();
                    mail = drTorroroRegistrant["Email"].ToString();
                    postcode = drTorroroRegistrant["PostPostcode"].ToString();
                }
                this.tbAVDebACCT_NAME.Text = naam;
                this.tbAVDebADDRESS1.Text = adres;
                this.tbAVDebST_STREET.Text = adres;
                this.tbAVDebCITY.Text = plaats;
                this.tbAVDebBOX_CITY.Text = plaats;
                this.tbAVDebMAIL_BUS.Text = mail;
                this.tbAVDebPOST_CODE.Text = postcode;
                return;
            }
            // Laad actuele data
            if (pubKeyValueIntString != "")
            {
                pubDataLayerObject.GetType().GetProperty("pubAVDebSUB_NR").SetValue(pubDataLayerObject, pubKeyValueIntString, null);
                object[] lPara = { this, pubKeyValueIntString };
                pubDataLayerObject.GetType().GetMethod("LaadDataToForm").Invoke(pubDataLayerObject, lPara);
            }
        }

        protected override void knBewaar_Click(object sender, EventArgs e)
        {
            this.tbAVDebStatus.Text = "200";
            this.pubDebiteurCode = this.tbAVDebSUB_NR.Text;
            if (this.cbAVDebVerzamel.Checked)
            {
                this.pubDebiteurStatus = 3;
            }
            base.knBewaar_Click(sender, e);
        }

        private void frmTorroro20DebiteurMaint_FormClosed(object sender, FormClosedEventArgs e)
        {
            TabControl frm = (TabControl)Application.OpenForms[ScriptaUtil.Program.pubNaamContainerFormulierApplicatie].Controls[ScriptaUtil.Program.pubNaamTabcontrolContainerformulier];
            frm.SelectedTab.Controls[0].Show();
            frm.SelectedTab.Controls[0].Focus();
        }

        private void tbAVDebSUB_NR_Leave(object sender, EventArgs e)
        {
            this.tbAVDebSUB_NR.Text = this.tbAVDebSUB_NR.Text.ToUpper();
        }

        private async void frmTorroro20DebiteurMaint_Shown(object sender, EventArgs e)
        {
            ScriptaUtil.Formulieren.ScriptaVelden(this, ScriptaUtil.Program.ScriptaColor);
            if (pubKeyValueIntString != "")
            {
                await TorroroAVDebiteurenDossier.LaadDataToForm(this, pubKeyValueIntString);
                this.tbAVDebPOST_CODE.Text = tbAVDebPOST_CODE.Text.ToUpper();
            }
        }
    } // Klasse
} // Namespace
