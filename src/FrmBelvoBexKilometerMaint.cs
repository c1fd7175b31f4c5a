/*
 * Maintains one kilometer definition: a debtor, a description, a transport means, a kilometer
 * count, and the active and default flags. Load builds the debtor and transport combo boxes from
 * tbSubNr and tbVervoerNummer, then looks each one up by its control name. It preselects the first
 * transport row flagged as default, and for an existing record (pubKilometerNummer > -1) calls
 * LaadStamgegevens and aligns both combos with the text boxes. Bewaar checks its inputs in a fixed
 * order and copies the combo selections back into the text boxes. It then clears other defaults of
 * the debtor if needed, saves through the base class and closes.
 */
using Edneeis.Controls;
using ScriptaUtil;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexKilometerMaint : FrmBelvoBexBasisMaintScriptaVelden
    {
        public FrmBelvoBexKilometerMaint()
        {
            InitializeComponent();
            pubNaamSysteemTabelWaarde = "KilometerNummer";
        }

        /// <summary>
        /// Stays -1 for a new definition; any value above -1 makes Load and Shown pass it to
        /// LaadStamgegevens.
        /// </summary>
        public int pubKilometerNummer = -1;
        /// <summary>
        /// When not empty, Load preselects this debtor in the combo and in tbSubNr.
        /// </summary>
        public string pubDebiteur = "";
        /// <summary>
        /// Load replaces both instances with the controls found under "mcbDebiteuren" and
        /// "mcbVervoerMiddel".
        /// </summary>
        MultiColumnComboBox mcbDebiteur = new MultiColumnComboBox();
        MultiColumnComboBox mcbVervoer = new MultiColumnComboBox();


        private async void FrmBelvoBexKilometerMaint_Shown(object sender, EventArgs e)
        {
            if (pubKilometerNummer > -1)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubKilometerNummer);
            }
        }

        protected override async Task Bewaar()
        {
            // Each failed check shows a message and returns before anything is written, so the
            // form stays open.
            if (mcbDebiteur.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies nog een debiteur waar deze definitie van toepassing is", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            tbSubNr.Text = mcbDebiteur.SelectedValue.ToString();

            // A 4-character text such as "Auto" is rejected, while "Woon-werk" passes.
            if (tbKilometerOmschrijving.Text.Length < 5)
            {
                ScriptaMessageBoxNew.Show("Geef een omschrijving van minimaal 5 tekens, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            int ikmAantal = 0;

            try
            {
                // Empty or non-numeric text throws, and so does a value beyond the int range; the
                // catch aborts the save.
                ikmAantal = Convert.ToInt32(tbKilometerAantal.Text);
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Geef een geldig aantal kilometers op, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Writes back the parsed number, so input such as " 42 " is stored as "42".
            tbKilometerAantal.Text = ikmAantal.ToString();

            if (mcbVervoer.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies een vervoerswijze, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                mcbVervoer.Select();
                return;
            }

            tbVervoerNummer.Text = mcbVervoer.SelectedValue.ToString();

            // Clears KilometerDefault on every row of this debtor before base.Bewaar runs.
            // Backslashes and quotes in the debtor number are doubled for the SQL literal.
            if (cbKilometerDefault.Checked)
            {
                await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Kilometers " +
                " set KilometerDefault = false where Sub_Nr = '" + tbSubNr.Text.Replace("\\", "\\\\").Replace("'", "''") + "';");
            }

            await base.Bewaar();

            // Reached only when every check passed and the base save returned.
            this.Close();
        }

        private async void FrmBelvoBexKilometerMaint_Load(object sender, EventArgs e)
        {
            clMisaMCB.mcbDebiteurenCreate(this, tbSubNr, ttScripta);
            mcbDebiteur = (MultiColumnComboBox)Controls["mcbDebiteuren"];

            if (pubDebiteur != "")
            {
                mcbDebiteur.SelectedValue = pubDebiteur;
                tbSubNr.Text = pubDebiteur;
            }

            clMisaMCB.mcbVervoerMiddelCreate(this, tbVervoerNummer, ttScripta);
            mcbVervoer = (MultiColumnComboBox)Controls["mcbVervoerMiddel"];

            // Picks the first row whose VervoerDefault is "1". For flags 0,1,1 the index becomes
            // 1, and with no match it stays -1.
            for (int x = 0; x < mcbVervoer.Items.Count; x++)
            {
                if (((DataTable)mcbVervoer.DataSource).Rows[x]["VervoerDefault"].ToString() == "1")
                {
                    mcbVervoer.SelectedIndex = x;
                    break;
                }
                else
                {
                    mcbVervoer.SelectedIndex = -1;
                }
            }

            // For an existing record the combos follow the loaded text boxes, which overrides the
            // default transport chosen above.
            if (pubKilometerNummer > -1)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubKilometerNummer);
                mcbDebiteur.SelectedValue = tbSubNr.Text;
                mcbVervoer.SelectedValue = tbVervoerNummer.Text;
            }
        }
    }
}
