/*
 * Maintenance window on top of the close-button base. It adds labelled text boxes for log user,
 * computer, date, note, program version and last change date, plus a save button. The calling form
 * must put a data-layer object in pubDataLayerObject before the window loads. Saving passes this
 * whole form to that object's SaveDataFromForm method through reflection and then closes the
 * window.
 */
namespace BelvoBex.Torroro20
{
    using ScriptaUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmTorroroBasisMaint : FrmTorroroBasis
    {
        private IContainer components;
        protected ScriptaButton knBewaar;
        /// <summary>
        /// Set by the calling form. Its type must expose one public method named SaveDataFromForm
        /// that takes this form as its single argument.
        /// </summary>
        public object pubDataLayerObject;
        public string pubKeyValueIntString = "";
        private ScriptaLabel scriptaLabel1;
        private ScriptaLabel scriptaLabel2;
        private ScriptaLabel scriptaLabel3;
        private ScriptaLabel scriptaLabel4;
        private ScriptaTextBox tbLastChangeDate;
        private ScriptaTextBox tbLogAantekening;
        private ScriptaTextBox tbLogComputer;
        private ScriptaTextBox tbLogDatum;
        private ScriptaTextBox tbLogProgramVersion;
        private ScriptaLabel tbLogLastChangeDate;
        private ScriptaLabel tbLogVersie;
        private ScriptaTextBox tbLogUser;

        public FrmTorroroBasisMaint()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Virtual so that derived forms can replace the save step.
        /// </summary>
        protected virtual void knBewaar_Click(object sender, EventArgs e)
        {
            Type type = this.pubDataLayerObject.GetType();
            object[] parameters = new object[] { this };
            // Close runs only after SaveDataFromForm returns without throwing, so a failing save
            // leaves the window open.
            type.GetMethod("SaveDataFromForm").Invoke(this.pubDataLayerObject, parameters);
            base.Close();
        }

        private void FrmTorroroBasisMaint_Load(object sender, EventArgs e)
        {
            // A missing data-layer object only produces a warning; the window still opens.
            if (this.pubDataLayerObject == null)
            {
                ScriptaMessageBoxNew.Show("DataLayer object moet vanuit aanroepende formulier gezet worden, waarschuw Demo Adviesbureau", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.scriptaLabel1 = new ScriptaLabel();
            this.tbLogUser = new ScriptaTextBox();
            this.tbLogComputer = new ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaLabel();
            this.tbLogDatum = new ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaLabel();
            this.tbLogAantekening = new ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaLabel();
            this.tbLogProgramVersion = new ScriptaTextBox();
            this.tbLogVersie = new ScriptaLabel();
            this.tbLastChangeDate = new ScriptaTextBox();
            this.tbLogLastChangeDate = new ScriptaLabel();
            this.knBewaar = new ScriptaButton();
            base.SuspendLayout();
            this.scriptaLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new Point(0x229, 0x1a);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = true;
            this.scriptaLabel1.Size = new Size(0x2f, 13);
            this.scriptaLabel1.TabIndex = 1;
            this.scriptaLabel1.Text = "LogUser";
            this.tbLogUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogUser.ContextHelpID = "scriptaTextBox1";
            this.tbLogUser.Location = new Point(0x28c, 0x12);
            this.tbLogUser.Name = "tbLogUser";
            this.tbLogUser.ScriptaAnalyeseerVeld = true;
            this.tbLogUser.ScriptaDatumVeld = false;
            this.tbLogUser.ScriptaDbType = null;
            this.tbLogUser.ScriptaDoubleVeld = false;
            this.tbLogUser.ScriptaHelpNummer = 0;
            this.tbLogUser.ScriptaTextDUT = null;
            this.tbLogUser.ScriptaTextENG = null;
            this.tbLogUser.ScriptaTextGER = null;
            this.tbLogUser.ScriptaToolTipENG = null;
            this.tbLogUser.ScriptaVeld = true;
            this.tbLogUser.Size = new Size(100, 20);
            this.tbLogUser.TabIndex = 2;
            this.tbLogUser.TextOld = null;
            this.tbLogComputer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogComputer.ContextHelpID = "scriptaTextBox1";
            this.tbLogComputer.Location = new Point(0x28c, 0x2c);
            this.tbLogComputer.Name = "tbLogComputer";
            this.tbLogComputer.ScriptaAnalyeseerVeld = true;
            this.tbLogComputer.ScriptaDatumVeld = false;
            this.tbLogComputer.ScriptaDbType = null;
            this.tbLogComputer.ScriptaDoubleVeld = false;
            this.tbLogComputer.ScriptaHelpNummer = 0;
            this.tbLogComputer.ScriptaTextDUT = null;
            this.tbLogComputer.ScriptaTextENG = null;
            this.tbLogComputer.ScriptaTextGER = null;
            this.tbLogComputer.ScriptaToolTipENG = null;
            this.tbLogComputer.ScriptaVeld = true;
            this.tbLogComputer.Size = new Size(100, 20);
            this.tbLogComputer.TabIndex = 4;
            this.tbLogComputer.TextOld = null;
            this.scriptaLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new Point(0x229, 0x34);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = true;
            this.scriptaLabel2.Size = new Size(70, 13);
            this.scriptaLabel2.TabIndex = 3;
            this.scriptaLabel2.Text = "LogComputer";
            this.tbLogDatum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogDatum.ContextHelpID = "scriptaTextBox1";
            this.tbLogDatum.Location = new Point(0x28c, 70);
            this.tbLogDatum.Name = "tbLogDatum";
            this.tbLogDatum.ScriptaAnalyeseerVeld = true;
            this.tbLogDatum.ScriptaDatumVeld = false;
            this.tbLogDatum.ScriptaDbType = null;
            this.tbLogDatum.ScriptaDoubleVeld = false;
            this.tbLogDatum.ScriptaHelpNummer = 0;
            this.tbLogDatum.ScriptaTextDUT = null;
            this.tbLogDatum.ScriptaTextENG = null;
            this.tbLogDatum.ScriptaTextGER = null;
            this.tbLogDatum.ScriptaToolTipENG = null;
            this.tbLogDatum.ScriptaVeld = true;
            this.tbLogDatum.Size = new Size(100, 20);
            this.tbLogDatum.TabIndex = 6;
            this.tbLogDatum.TextOld = null;
            this.scriptaLabel3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new Point(0x229, 0x4e);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new DateTime(0L);
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = true;
            this.scriptaLabel3.Size = new Size(0x38, 13);
            this.scriptaLabel3.TabIndex = 5;
            this.scriptaLabel3.Text = "LogDatum";
            this.tbLogAantekening.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogAantekening.ContextHelpID = "scriptaTextBox1";
            this.tbLogAantekening.Location = new Point(0x28c, 0x60);
            this.tbLogAantekening.Name = "tbLogAantekening";
            this.tbLogAantekening.ScriptaAnalyeseerVeld = true;
            this.tbLogAantekening.ScriptaDatumVeld = false;
            this.tbLogAantekening.ScriptaDbType = null;
            this.tbLogAantekening.ScriptaDoubleVeld = false;
            this.tbLogAantekening.ScriptaHelpNummer = 0;
            this.tbLogAantekening.ScriptaTextDUT = null;
            this.tbLogAantekening.ScriptaTextENG = null;
            this.tbLogAantekening.ScriptaTextGER = null;
            this.tbLogAantekening.ScriptaToolTipENG = null;
            this.tbLogAantekening.ScriptaVeld = true;
            this.tbLogAantekening.Size = new Size(100, 20);
            this.tbLogAantekening.TabIndex = 8;
            this.tbLogAantekening.TextOld = null;
            this.scriptaLabel4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel4.Location = new Point(0x229, 0x68);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new DateTime(0L);
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = true;
            this.scriptaLabel4.Size = new Size(0x55, 13);
            this.scriptaLabel4.TabIndex = 7;
            this.scriptaLabel4.Text = "LogAantekening";
            this.tbLogProgramVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogProgramVersion.ContextHelpID = "scriptaTextBox1";
            this.tbLogProgramVersion.Location = new Point(0x28c, 0x7a);
            this.tbLogProgramVersion.Name = "tbLogProgramVersion";
            this.tbLogProgramVersion.ScriptaAnalyeseerVeld = true;
            this.tbLogProgramVersion.ScriptaDatumVeld = false;
            this.tbLogProgramVersion.ScriptaDbType = null;
            this.tbLogProgramVersion.ScriptaDoubleVeld = false;
            this.tbLogProgramVersion.ScriptaHelpNummer = 0;
            this.tbLogProgramVersion.ScriptaTextDUT = null;
            this.tbLogProgramVersion.ScriptaTextENG = null;
            this.tbLogProgramVersion.ScriptaTextGER = null;
            this.tbLogProgramVersion.ScriptaToolTipENG = null;
            this.tbLogProgramVersion.ScriptaVeld = true;
            this.tbLogProgramVersion.Size = new Size(100, 20);
            this.tbLogProgramVersion.TabIndex = 10;
            this.tbLogProgramVersion.TextOld = null;
            this.tbLogVersie.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogVersie.AutoSize = true;
            this.tbLogVersie.ContextHelpID = "scriptaLabel1";
            this.tbLogVersie.Location = new Point(0x229, 130);
            this.tbLogVersie.Name = "tbLogVersie";
            this.tbLogVersie.ScriptaDatum = new DateTime(0L);
            this.tbLogVersie.ScriptaTextDUT = null;
            this.tbLogVersie.ScriptaTextENG = null;
            this.tbLogVersie.ScriptaTextGER = null;
            this.tbLogVersie.ScriptaToolTipENG = null;
            this.tbLogVersie.ScriptaVeld = true;
            this.tbLogVersie.Size = new Size(0x36, 13);
            this.tbLogVersie.TabIndex = 9;
            this.tbLogVersie.Text = "LogVersie";
            this.tbLastChangeDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLastChangeDate.ContextHelpID = "scriptaTextBox1";
            this.tbLastChangeDate.Location = new Point(0x28c, 0x94);
            this.tbLastChangeDate.Name = "tbLastChangeDate";
            this.tbLastChangeDate.ScriptaAnalyeseerVeld = true;
            this.tbLastChangeDate.ScriptaDatumVeld = false;
            this.tbLastChangeDate.ScriptaDbType = null;
            this.tbLastChangeDate.ScriptaDoubleVeld = false;
            this.tbLastChangeDate.ScriptaHelpNummer = 0;
            this.tbLastChangeDate.ScriptaTextDUT = null;
            this.tbLastChangeDate.ScriptaTextENG = null;
            this.tbLastChangeDate.ScriptaTextGER = null;
            this.tbLastChangeDate.ScriptaToolTipENG = null;
            this.tbLastChangeDate.ScriptaVeld = true;
            this.tbLastChangeDate.Size = new Size(100, 20);
            this.tbLastChangeDate.TabIndex = 12;
            this.tbLastChangeDate.TextOld = null;
            this.tbLogLastChangeDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogLastChangeDate.AutoSize = true;
            this.tbLogLastChangeDate.ContextHelpID = "scriptaLabel1";
            this.tbLogLastChangeDate.Location = new Point(0x229, 0x9c);
            this.tbLogLastChangeDate.Name = "tbLogLastChangeDate";
            this.tbLogLastChangeDate.ScriptaDatum = new DateTime(0L);
            this.tbLogLastChangeDate.ScriptaTextDUT = null;
            this.tbLogLastChangeDate.ScriptaTextENG = null;
            this.tbLogLastChangeDate.ScriptaTextGER = null;
            this.tbLogLastChangeDate.ScriptaToolTipENG = null;
            this.tbLogLastChangeDate.ScriptaVeld = true;
            this.tbLogLastChangeDate.Size = new Size(0x57, 13);
            this.tbLogLastChangeDate.TabIndex = 11;
            this.tbLogLastChangeDate.Text = "LastChangeDate";
            this.knBewaar.ContextHelpID = "FrmTorroroBasis.knBewaar";
            this.knBewaar.Location = new Point(0x76, 11);
            this.knBewaar.Name = "knBewaar";
            this.knBewaar.pubBijbehorendeTextBox = null;
            this.knBewaar.ScriptaTextDUT = null;
            this.knBewaar.ScriptaTextENG = null;
            this.knBewaar.ScriptaTextGER = null;
            this.knBewaar.ScriptaToolTipENG = null;
            this.knBewaar.ScriptaVeld = false;
            this.knBewaar.Size = new Size(0x60, 0x1d);
            this.knBewaar.TabIndex = 13;
            this.knBewaar.Text = "Bewaar";
            this.knBewaar.UseVisualStyleBackColor = true;
            this.knBewaar.Click += new EventHandler(this.knBewaar_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 450);
            base.Controls.Add(this.knBewaar);
            base.Controls.Add(this.tbLastChangeDate);
            base.Controls.Add(this.tbLogLastChangeDate);
            base.Controls.Add(this.tbLogProgramVersion);
            base.Controls.Add(this.tbLogVersie);
            base.Controls.Add(this.tbLogAantekening);
            base.Controls.Add(this.scriptaLabel4);
            base.Controls.Add(this.tbLogDatum);
            base.Controls.Add(this.scriptaLabel3);
            base.Controls.Add(this.tbLogComputer);
            base.Controls.Add(this.scriptaLabel2);
            base.Controls.Add(this.tbLogUser);
            base.Controls.Add(this.scriptaLabel1);
            base.Name = "FrmTorroroBasisMaint";
            this.Text = "FrmTorroroBasisMaint";
            base.Load += new EventHandler(this.FrmTorroroBasisMaint_Load);
            base.Controls.SetChildIndex(this.scriptaLabel1, 0);
            base.Controls.SetChildIndex(this.tbLogUser, 0);
            base.Controls.SetChildIndex(this.scriptaLabel2, 0);
            base.Controls.SetChildIndex(this.tbLogComputer, 0);
            base.Controls.SetChildIndex(this.scriptaLabel3, 0);
            base.Controls.SetChildIndex(this.tbLogDatum, 0);
            base.Controls.SetChildIndex(this.scriptaLabel4, 0);
            base.Controls.SetChildIndex(this.tbLogAantekening, 0);
            base.Controls.SetChildIndex(this.tbLogVersie, 0);
            base.Controls.SetChildIndex(this.tbLogProgramVersion, 0);
            base.Controls.SetChildIndex(this.tbLogLastChangeDate, 0);
            base.Controls.SetChildIndex(this.tbLastChangeDate, 0);
            base.Controls.SetChildIndex(this.knBewaar, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
