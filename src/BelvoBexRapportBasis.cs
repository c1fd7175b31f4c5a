/*
 * Base dialog for reports with a period range, an employee field and a Preview button whose click
 * calls the virtual Preview, which derived forms override. On load, an employee combo box is built
 * for tbMedewerker and then looked up on the form by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BIFFacturen;
using ScriptaUtil;

namespace BelvoBex
{
    public partial class BelvoBexRapportBasis : FrmBelvoBexBasis
    {
        /// <summary>
        /// The object set here is replaced during load by the control found under the name
        /// mcbEmployee.
        /// </summary>
        protected Edneeis.Controls.MultiColumnComboBox mcbEmployee = new Edneeis.Controls.MultiColumnComboBox();


        public BelvoBexRapportBasis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Derived report forms override Afdruk and Preview; this base only shows the notice.
        /// </summary>
        protected virtual void Afdruk()
        {
            ScriptaUtil.ScriptaMessageBoxNew.Show("Knop Afdruk moet nog overschreven worden in afgeleide formulier", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        protected virtual void Preview()
        {
            ScriptaUtil.ScriptaMessageBoxNew.Show("Knop preview moet nog overschreven worden in afgeleide formulier", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }
        private void knPreview_Click(object sender, EventArgs e)
        {
            Preview();
        }
        private void tbPeriodeVan_Validating(object sender, CancelEventArgs e)
        {
            // Leaving Periode van with Periode tm empty copies the start value, so entering 3
            // gives the range 3 to 3; a filled Periode tm is kept.
            if (tbPeriodeTot.Text == "")
            {
                tbPeriodeTot.Text = tbPeriodeVan.Text;
            }
        }

        private async void BelvoBexRapportBasis_Load(object sender, EventArgs e)
        {
            await clMisaMCB.mcbEmployeeCreate(this, tbMedewerker, ttScripta, null, false);
            // The lookup relies on mcbEmployeeCreate adding a control named mcbEmployee to this
            // form's Controls.
            mcbEmployee = (Edneeis.Controls.MultiColumnComboBox)Controls["mcbEmployee"];
            // Index -1 starts the form with no employee selected.
            mcbEmployee.SelectedIndex = -1;
        }
    }
}
