/*
 * When the form is shown, this user's settings are loaded into the controls by
 * Formulieren.LaadStamgegevensAsync, keyed on Program.Gebruiker. Saving lets the base class store
 * them, then reloads the program-wide values from the saved data.
 */
using System;
using System.Windows.Forms;
using ScriptaUtil;
using System.Threading.Tasks;

namespace BelvoBex
{
    public partial class FrmBelvoBexInstellingenGebruiker : FrmBelvoBexBasisMaint
    {
        public FrmBelvoBexInstellingenGebruiker() : base()
        {
            InitializeComponent();
        }
        #region Events

        #region Init/Load
        private async void FrmBelvoBexInstellingenGebruiker_Shown(object sender, EventArgs e)
        {
            bool Gevonden = await Formulieren.LaadStamgegevensAsync(this, -1, Program.Gebruiker, -1, "MA", 2,
                               Program.ConnectStringMySQL, Name, "", "", "");

        }
        #endregion Init/Load

        #region Bewaarknop
        protected override async Task Bewaar()
        {
            // This is the same -1 that the load call passes as its second argument.
            Vestiging = -1;
            await base.Bewaar();
            // Ververs Program.ToonUurtarief
            await clMisaUtil.SetProgramVariables(Program.Vestiging);
        }

        #endregion
        #endregion
    }
}
