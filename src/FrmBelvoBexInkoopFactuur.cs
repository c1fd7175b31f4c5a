/*
 * Shows a PDF viewer to the right of a 400-pixel column of buttons and a directory box. Browsing
 * to a PDF loads every file in that folder into bestanden, and BladerBestanden moves the index
 * bestandnummer through that list, reporting when it goes past either end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ScriptaUtil;
using AxAcroPDFLib;


namespace BelvoBex
{
    public partial class FrmBelvoBexInkoopFactuur : BelvoBex.FrmBelvoBexBasis
    {
        public string pubProjectCode = "";
        /// <summary>
        /// Index into bestanden.
        /// </summary>
        private int bestandnummer;
        AxAcroPDFLib.AxAcroPDF axAcroPDF2 = new AxAcroPDFLib.AxAcroPDF();
        /// <summary>
        /// Before any browse this holds one null entry, so its upper bound is 0.
        /// </summary>
        string[] bestanden = new string[1];
        public FrmBelvoBexInkoopFactuur()
        {
            InitializeComponent();
        }
        private void FrmBelvoBexInkoopFactuur_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // The viewer starts after the 400-pixel control column and leaves a 20-pixel margin.
            // On a 1440-pixel-wide form it is 1020 pixels wide.
            axAcroPDF2.Width = this.Width - 400 - 20;
            axAcroPDF2.Height = this.Height - 20;
            axAcroPDF2.Left = 400;
            axAcroPDF2.Top = 10;
            axAcroPDF2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.Controls.Add(axAcroPDF2);
            axAcroPDF2.Show();
            // Removing the title-bar close box leaves knSluiten as the way to close the form.
            this.ControlBox = false;
        }

        private void SluitFormulier()
        {
            this.Close();
        }

        private void knSluiten_Click(object sender, EventArgs e)
        {
            SluitFormulier();
        }

        private void knBlader_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = "*.pdf";
            openFileDialog1.Multiselect = false; // we doen geen mutliple select
            // FileName starts as "*.pdf", so the dialog result tells whether the dialog was
            // cancelled.
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                tbDirectory.Text = Formulieren.ExtractDirnaam(openFileDialog1.FileName);
                // The list includes all files in the folder, not only PDFs, in the order
                // Directory.GetFiles returns them.
                bestanden = Directory.GetFiles(tbDirectory.Text);
                bestandnummer = 0;
                BladerBestanden(0);

            }
        }

        /// <summary>
        /// Richting is added to the index, so 0 keeps the current file and ±1 moves one file
        /// forward or back.
        /// </summary>
        private void BladerBestanden(int Richting)
        {
            // A step before the first file has already changed bestandnummer before the message, so the
            // index is left outside the array.
            bestandnummer = bestandnummer + Richting;
            if (bestandnummer<0)
            {
                ScriptaMessageBoxNew.Show("Eerste document wordt al weergegeven, bewerking afgebroken");
                return;
            }
            // Past the end, the index is clamped back to the last file. With 3 files at index 2,
            // Richting 1 gives 3, which is reset to 2. An empty folder has upper bound -1, so the
            // index becomes -1 and this message appears.
            if (bestandnummer > bestanden.GetUpperBound(0))
            {
                bestandnummer = bestanden.GetUpperBound(0);
                ScriptaMessageBoxNew.Show("Laatste document wordt al weergegeven, bewerking afgebroken");
                return;
            }
        }


    }
}
