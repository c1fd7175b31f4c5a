/*
 * Maintenance form base whose Bewaar button hands saving to the object the caller put in
 * pubDataLayerObject, found by reflection, and closes only when that call succeeds. The method may
 * be synchronous or return a Task. A missing object, a missing method or a thrown error shows a
 * message and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Onderhoudsformulier dat het bewaren overlaat aan een data-layer object (pubDataLayerObject, gezet door
    /// het aanroepende formulier); dat object moet een publieke SaveDataFromForm(formulier) hebben.
    /// </summary>
    public class FrmTorroroBasisMaint : ScriptaForm
    {
        private IContainer components;
        private ScriptaButton knSluit;

        protected ScriptaButton knBewaar;

        public object pubDataLayerObject;
        public string pubKeyValueIntString = "";

        public FrmTorroroBasisMaint()
        {
            InitializeComponent();
            pubCloseTabPageOnClosing = true;
        }

        /// <summary>
        /// Roept SaveDataFromForm(this) van het data-layer object aan, wacht een teruggegeven Task af en sluit.
        /// </summary>
        protected virtual async void knBewaar_Click(object sender, EventArgs e)
        {
            if (pubDataLayerObject == null)
            {
                ScriptaMessageBoxNew.Show("Er is geen DataLayer object gezet, bewaren niet mogelijk", "", MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
                return;
            }

            // Looks for a public method by name only. Its parameters are not checked; it is
            // invoked with this form as its single argument.
            MethodInfo bewaar = pubDataLayerObject.GetType().GetMethod("SaveDataFromForm");
            if (bewaar == null)
            {
                ScriptaMessageBoxNew.Show(pubDataLayerObject.GetType().Name + " heeft geen SaveDataFromForm, bewaren niet mogelijk", "", MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
                return;
            }

            try
            {
                // Invoke wraps exceptions thrown inside the method in TargetInvocationException.
                // An awaited Task rethrows its own exception without that wrapper.
                object resultaat = bewaar.Invoke(pubDataLayerObject, new object[] { this });
                if (resultaat is Task taak)
                {
                    await taak;
                }
            }
            catch (Exception ex)
            {
                // Unwraps the reflection wrapper so the message shows the data layer's own error
                // text.
                Exception fout = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                ScriptaMessageBoxNew.Show("Bewaren niet gelukt: " + fout.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
                return;
            }
            Close();
        }

        private void knSluit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            knBewaar = new ScriptaButton();
            knSluit = new ScriptaButton();
            SuspendLayout();

            knBewaar.Location = new Point(12, 11);
            knBewaar.Name = "knBewaar";
            knBewaar.Size = new Size(96, 29);
            knBewaar.TabIndex = 0;
            knBewaar.Text = "Bewaar";
            knBewaar.UseVisualStyleBackColor = true;
            knBewaar.Click += knBewaar_Click;

            knSluit.Location = new Point(118, 11);
            knSluit.Name = "knSluit";
            knSluit.Size = new Size(96, 29);
            knSluit.TabIndex = 1;
            knSluit.Text = "Sluit";
            knSluit.UseVisualStyleBackColor = true;
            knSluit.Click += knSluit_Click;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(knSluit);
            Controls.Add(knBewaar);
            Name = "FrmTorroroBasisMaint";
            Text = "FrmTorroroBasisMaint";
            ResumeLayout(false);
        }
    }
}
