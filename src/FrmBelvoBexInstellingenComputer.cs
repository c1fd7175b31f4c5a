/*
 * Loads two settings for this computer when the form opens, lets the user change them through
 * folder dialogs, and writes them back on save. Settings 1 and 2 are the copy-invoice folder and
 * the post-costing report folder. Each setting has a path box and a small number box; the number
 * box holds the InstellingDataNummer of the stored row. When it is empty, a new number is taken
 * before the insert. Both values are encrypted before storage, and Bewaar skips any path that is
 * empty.
 */
using System;
using System.Windows.Forms;
using ScriptaUtil;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Threading.Tasks;

namespace BelvoBex
{
    public partial class FrmBelvoBexInstellingenComputer : FrmBelvoBexBasisMaintScriptaVelden
    {
        public FrmBelvoBexInstellingenComputer() : base()
        {
            InitializeComponent();
        }
        #region Events

        #region Init
        /// <summary>
        /// LaadInstelling is async void, so both lookups start here without being awaited, and each
        /// pair of boxes fills in once its own lookup finishes.
        /// </summary>
        private void FrmBelvoBexInstellingenComputer_Load(object sender, EventArgs e)
        {
            // Laad de instellingen
            LaadInstelling(1, tbKopieFacturen, tbKopieFactuurNummer, true);
            LaadInstelling(2, tbRapportenLocatie, tbRapportenLocatieNummer, true);
        }
        #endregion

        #region Bewaar
        /// <summary>
        /// An empty path box is skipped rather than saved, so clearing a path leaves the stored row
        /// as it was. Close runs only after both awaited saves.
        /// </summary>
        protected override async Task Bewaar()
        {
            // Bewaar de instellingen
            if (tbKopieFacturen.Text != "")
            {
                await BewaarInstelling(1, tbKopieFacturen, tbKopieFactuurNummer, true);
            }

            if (tbRapportenLocatie.Text != "")
            {
                await BewaarInstelling(2, tbRapportenLocatie, tbRapportenLocatieNummer, true);
            }
                Close();
        }

        /// <summary>
        /// Encrypts the text, makes sure a data number exists, builds one insert-or-update
        /// statement, optionally shows it, and runs it.
        /// </summary>
        private async Task BewaarInstelling(int InstellingStamNummer, TextBox InstellingWaarde, TextBox InstellingDataNummer, bool EncryptStringWaarde, bool WaardeIsString = true)
        {

            if (WaardeIsString)
            {
                string TeBewarenString = InstellingWaarde.Text;
                if (EncryptStringWaarde)
                {
                    TeBewarenString = Encryptie.Encrypt(TeBewarenString, true, Program.EncryptionString);
                }
                // SQL samenstellen
                if (InstellingDataNummer.Text == "")
                {
                    // The number is written back into the box, so saving twice in one session
                    // reuses the same row instead of taking a second number.
                    InstellingDataNummer.Text = (await clMisaUtil.HaalSysteemTabelIntOpNaam("InstellingDataNummer")).ToString();
                }
                // The table name gets Program.VestigingString inside it. The encrypted string sits
                // in double quotes and the other values in single quotes; SqlTekst escapes both
                // kinds. On a duplicate key, only the computer, user, string and date are
                // overwritten.
                string SQL = "Insert into MA" + Program.VestigingString + "InstellingenData(" +
                   "InstellingDataNummer, InstellingDataComputer, InstellingDataGebruiker, InstellingStamNummer, " +
                   "InstellingDataString, InstellingDataDatum) " +
                   " values ('" + SqlTekst(InstellingDataNummer.Text) + "', '" + SqlTekst(Environment.MachineName.ToString()) + "', '" +
                   SqlTekst(Program.Gebruiker) + "', " + InstellingStamNummer.ToString() + ", \"" + SqlTekst(TeBewarenString) + "\", Now()) " +
                   " on duplicate key update " +
                   "  InstellingDataComputer = '" + SqlTekst(Environment.MachineName.ToString()) + "', " +
                   "  InstellingDataGebruiker = '" + SqlTekst(Program.Gebruiker) + "', " +
                   "  InstellingDataString = \"" + SqlTekst(TeBewarenString) + "\", " +
                   "  InstellingDataDatum = Now()";
                // If Clipboard.SetText throws, the SQL is still shown in the message, and the save
                // goes ahead either way.
                if (Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    try
                    {
                        Clipboard.SetText(SQL);
                        ScriptaMessageBoxNew.Show("SQL naar clipboard geschreven: " + "\r\n" + SQL, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    }
                    catch
                    {
                        ScriptaMessageBoxNew.Show("SQL niet naar clipboard kunnen schrijven:" + "\r\n" + SQL, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    }
                }
                await clMisaData.RunSQL(SQL);
            }
            else
            { ScriptaMessageBoxNew.Show("Bewaar integer nog te schrijven", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); }
        }
        #endregion

        #region Ondersteunende routines
        private async void LaadInstelling(int InstellingStamNummer, TextBox InstellingWaarde, TextBox InstellingDataNummer, bool EncryptStringWaarde, bool WaardeIsString = true)
        {
            // The result is read from clMisaData's pubGevonden fields right after the await. When
            // nothing is found, the boxes keep their empty designer text, and Bewaar will then
            // take a new number.
            if (await clMisaData.ZoekInstelling(InstellingStamNummer, EncryptStringWaarde, WaardeIsString))
            {
                InstellingWaarde.Text = clMisaData.pubGevondenInstellingWaarde;
                InstellingDataNummer.Text = clMisaData.pubGevondenInstellingDataNummer.ToString();
            }
        }

        // Maakt een waarde veilig voor gebruik binnen quotes in MySQL
        private static string SqlTekst(object Waarde)
        {
            // Convert.ToString turns null into an empty string, which is returned unchanged.
            string Tekst = Convert.ToString(Waarde);
            if (string.IsNullOrEmpty(Tekst))
            {
                return "";
            }
            // Backslashes are doubled first, so the escape backslashes added after them are not
            // doubled again. For example, a'b"c\d becomes a\'b\"c\\d.
            return Tekst.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");
        }
        #endregion
        #region Knoppen
        private void knZoek_Click(object sender, EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            // The *.pdf file name filters the listing. The user picks any file, and only its
            // folder is kept.
            od.FileName = "*.pdf";
            od.Multiselect = false;
            // A cancelled dialog leaves FileName at "*.pdf", which is not empty, so the check
            // below also looks at the dialog result.
            if (od.ShowDialog() == DialogResult.OK && od.FileName != "")
            {   // Gebruiker heeft een directory gekozen
                tbKopieFacturen.Text = Formulieren.ExtractDirnaam(od.FileName);
                // The yellow save button marks an unsaved change.
                knScriptaBewaar.BackColor = Color.Yellow;
            }
        }

        private void knNacalculatieRapporten_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (tbRapportenLocatie.Text != "")
            {   // zoek huidige directory op
                // Browsing starts at the folder that is already set.
                fd.SelectedPath = tbRapportenLocatie.Text;
            }
            fd.ShowNewFolderButton = true;
            fd.ShowDialog();
            // The dialog result is not used; a non-empty SelectedPath alone decides whether the
            // box and the save marker are updated.
            if (fd.SelectedPath != "")
            {   // Gebruiker heeft een directory gekozen
                tbRapportenLocatie.Text = fd.SelectedPath;
                knScriptaBewaar.BackColor = Color.Yellow;
            }
        }

        #endregion

        #endregion
    }
}
