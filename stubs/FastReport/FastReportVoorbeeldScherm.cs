// Stand-in for FastReport (the FastReport .NET report engine, not served by any registry here): the preview window of Report.Show.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FastReport
{
    /// <summary>
    /// Shows a prepared report: header lines and parameters above, one tab with a grid per table,
    /// the footer lines below.
    /// </summary>
    internal class FastReportVoorbeeldScherm : Form
    {
        public FastReportVoorbeeldScherm(OpgemaaktRapport Rapport)
        {
            Text = Rapport.Titel;
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;

            TabControl Tabbladen = new TabControl();
            Tabbladen.Dock = DockStyle.Fill;
            foreach (OpgemaakteTabel Tabel in Rapport.Tabellen)
            {
                TabPage Tabblad = new TabPage(Tabel.Titel);
                DataGridView Rooster = new DataGridView();
                Rooster.Dock = DockStyle.Fill;
                Rooster.ReadOnly = true;
                Rooster.AllowUserToAddRows = false;
                Rooster.AllowUserToDeleteRows = false;
                Rooster.RowHeadersVisible = false;
                // A table of one or two columns (e.g. messages) gets the full width.
                Rooster.AutoSizeColumnsMode = Tabel.Tabel.Columns.Count <= 2 ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.DisplayedCells;
                Rooster.DataSource = Tabel.Tabel;
                Tabblad.Controls.Add(Rooster);
                Tabbladen.TabPages.Add(Tabblad);
            }
            Controls.Add(Tabbladen);

            List<string> Kop = Rapport.Kopregels.Select(r => r.Tekst).ToList();
            Kop.AddRange(Rapport.Parameters.Select(p => p.Key + ": " + p.Value));
            if (Kop.Count > 0)
            {
                TextBox Kopregels = new TextBox();
                Kopregels.Multiline = true;
                Kopregels.ReadOnly = true;
                Kopregels.ScrollBars = ScrollBars.Vertical;
                Kopregels.Dock = DockStyle.Top;
                Kopregels.Height = System.Math.Min(Kop.Count, 8) * 16 + 8;
                Kopregels.Text = string.Join("\r\n", Kop);
                Controls.Add(Kopregels);
            }

            if (Rapport.Voetregels.Count > 0)
            {
                Label Voetregels = new Label();
                Voetregels.Dock = DockStyle.Bottom;
                Voetregels.AutoSize = false;
                Voetregels.Height = 20;
                Voetregels.Text = string.Join("   ", Rapport.Voetregels.Select(r => r.Tekst));
                Controls.Add(Voetregels);
            }
        }
    }
}
