/*
 * A small date picker window. On load it shows pubDatumInitieel in a month calendar that allows
 * one date at a time. Picking a date by mouse, or pressing Enter, writes that date in short date
 * format into pubTextboxReferentie and closes the window. Escape closes it without writing
 * anything. KeyPreview lets the form's KeyDown handler see these keys before the calendar does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Kalender: toont pubDatumInitieel en schrijft de gekozen datum (korte datumnotatie) in pubTextboxReferentie.
    /// </summary>
    public class clKalender : Form
    {
        private IContainer components;
        private MonthCalendar mcKalender;

        /// <summary>
        /// Datum die bij openen gekozen is; zonder waarde vandaag.
        /// </summary>
        public DateTime pubDatumInitieel = DateTime.Today;

        /// <summary>
        /// Tekstvak dat de gekozen datum krijgt.
        /// </summary>
        public TextBox pubTextboxReferentie;

        public clKalender()
        {
            InitializeComponent();
        }

        private void clKalender_Load(object sender, EventArgs e)
        {
            DateTime datum = pubDatumInitieel;
            // MonthCalendar.SetDate throws for a date outside MinDate..MaxDate, so an out-of-range
            // start value such as DateTime.MinValue falls back to today.
            if (datum < mcKalender.MinDate || datum > mcKalender.MaxDate)
            {
                datum = DateTime.Today;
            }
            mcKalender.SetDate(datum);
        }

        private void mcKalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The target text box may be unset, or already disposed because its form closed while
            // the calendar was open; the window closes in either case.
            if (pubTextboxReferentie != null && !pubTextboxReferentie.IsDisposed)
            {
                pubTextboxReferentie.Text = e.Start.ToShortDateString();
            }
            Close();
        }

        private void clKalender_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the DateSelected handler with the current selection, so
                // keyboard and mouse write the same text and both close the window.
                mcKalender_DateSelected(mcKalender, new DateRangeEventArgs(mcKalender.SelectionStart, mcKalender.SelectionEnd));
            }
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
            mcKalender = new MonthCalendar();
            SuspendLayout();

            mcKalender.Location = new Point(0, 0);
            mcKalender.MaxSelectionCount = 1;
            mcKalender.Name = "mcKalender";
            mcKalender.ShowWeekNumbers = true;
            mcKalender.TabIndex = 0;
            mcKalender.DateSelected += mcKalender_DateSelected;

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(250, 180);
            Controls.Add(mcKalender);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "clKalender";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kies een datum";
            TopMost = true;
            Load += clKalender_Load;
            KeyDown += clKalender_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
