/*
 * Replaces the standard message box with a self-built modal dialog. Show may first start storing
 * the message in the database without waiting for it. It then shows the dialog on the
 * user-interface thread, going through the first open form when called from another thread. The
 * form lays out an icon, the text and a right-aligned row of buttons; each button's DialogResult
 * closes the form, so ShowDialog returns the chosen button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Vervanger van MessageBox: toont de melding in een eigen modaal venster (FrmScriptaMessageBox) en geeft
    /// de gekozen DialogResult terug.
    /// </summary>
    public static class ScriptaMessageBoxNew
    {
        /// <summary>
        /// Toont tekst met titel, knoppen en icoon. bron is de plaats waar de melding vandaan komt (formuliernaam,
        /// "n/a"); vlag en extraTekst worden door deze versie niet gebruikt.
        /// </summary>
        public static DialogResult Show(string tekst, string titel = "", MessageBoxButtons knoppen = MessageBoxButtons.OK,
            MessageBoxIcon icoon = MessageBoxIcon.None, bool vlag = true, string extraTekst = "", string bron = "")
        {
            // Storing starts before the dialog opens and is not awaited, so a slow database does
            // not delay the message.
            if (Program.pubBewarenMessages)
            {
                BewaarMelding(tekst, titel, bron);
            }
            // Meldingen uit een achtergrondtaak worden op de thread van de gebruikersinterface getoond.
            Form uiFormulier = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            // InvokeRequired is true only off the thread that created the form. Invoke then runs
            // Toon on that thread and blocks until the dialog closes, passing its result back.
            // With no open form, or a disposed one, the dialog is shown on the calling thread.
            if (uiFormulier != null && !uiFormulier.IsDisposed && uiFormulier.InvokeRequired)
            {
                return (DialogResult)uiFormulier.Invoke(new Func<DialogResult>(() => Toon(tekst, titel, knoppen, icoon)));
            }
            return Toon(tekst, titel, knoppen, icoon);
        }

        /// <summary>
        /// Shorthand for a plain OK message with no title or icon; vlag is passed through
        /// unchanged.
        /// </summary>
        public static DialogResult Show(string tekst, bool vlag)
        {
            return Show(tekst, "", MessageBoxButtons.OK, MessageBoxIcon.None, vlag);
        }

        /// <summary>
        /// Legt de melding vast in MAccUserMessages (FrmScriptaUserMessages toont ze); in een eigen taak, zodat de melding
        /// er niet op wacht. Een fout bij het vastleggen wordt niet getoond.
        /// </summary>
        private static void BewaarMelding(string tekst, string titel, string bron)
        {
            // The returned task is neither awaited nor observed. A null user, title, text or
            // source is stored as an empty string, and the time stamp is the local time of the
            // call.
            Task.Run(() => ScriptaMySql.RunSQLParameterAsync("Insert into MAccUserMessages (UserName, UserMessageVestiging, UserMessageDatum, UserMessageTitel, UserMessageTekst, UserMessageFormulier, UserMessageComputer)" +
                " values (@Gebruiker, @Vestiging, @Datum, @Titel, @Tekst, @Formulier, @Computer)", false,
                new MySqlParameter("@Gebruiker", Program.Gebruiker ?? ""),
                new MySqlParameter("@Vestiging", Program.Vestiging),
                new MySqlParameter("@Datum", DateTime.Now),
                new MySqlParameter("@Titel", titel ?? ""),
                new MySqlParameter("@Tekst", tekst ?? ""),
                new MySqlParameter("@Formulier", bron ?? ""),
                new MySqlParameter("@Computer", Environment.MachineName)));
        }

        private static DialogResult Toon(string tekst, string titel, MessageBoxButtons knoppen, MessageBoxIcon icoon)
        {
            // A form shown with ShowDialog is only hidden when a button closes it, so the using
            // block is what disposes it after the result is read.
            using (FrmScriptaMessageBox frm = new FrmScriptaMessageBox(tekst, titel, knoppen, icoon))
            {
                return frm.ShowDialog();
            }
        }
    }

    /// <summary>
    /// Het meldingsvenster; de knoppen heten naar hun DialogResult ("OK", "Cancel", "Yes", "No", "Abort", "Retry", "Ignore").
    /// </summary>
    public class FrmScriptaMessageBox : Form
    {
        private readonly Label lblTekst;
        private readonly PictureBox pbIcoon;
        private readonly FlowLayoutPanel pnlKnoppen;

        public FrmScriptaMessageBox(string tekst, string titel, MessageBoxButtons knoppen, MessageBoxIcon icoon)
        {
            Name = "FrmScriptaMessageBox";
            // A null or empty title falls back to the application's product name.
            Text = string.IsNullOrEmpty(titel) ? Application.ProductName : titel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            TableLayoutPanel tabel = new TableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 2,
                RowCount = 2,
                Dock = DockStyle.Fill
            };

            pbIcoon = new PictureBox { Name = "pbIcoon", Size = new Size(32, 32), Margin = new Padding(0, 0, 12, 0) };
            Icon systeemIcoon = SysteemIcoon(icoon);
            if (systeemIcoon != null)
            {
                pbIcoon.Image = systeemIcoon.ToBitmap();
            }
            else
            {
                // Without an icon, the picture box is hidden rather than removed, so the text
                // keeps its place in the second column.
                pbIcoon.Visible = false;
            }

            // A maximum width of 600 with height 0 makes the auto-sized label wrap long text at
            // 600 pixels and grow downward without a height limit.
            lblTekst = new Label
            {
                Name = "lblTekst",
                AutoSize = true,
                MaximumSize = new Size(600, 0),
                Text = tekst ?? "",
                Margin = new Padding(0, 6, 0, 12)
            };

            pnlKnoppen = new FlowLayoutPanel
            {
                Name = "pnlKnoppen",
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                Anchor = AnchorStyles.Right,
                WrapContents = false
            };

            // One button is made per result, in the order Resultaten gives; for example,
            // YesNoCancel gives Yes, No, Cancel. Each button's Name is the result's enum name.
            List<Button> lijst = new List<Button>();
            foreach (DialogResult resultaat in Resultaten(knoppen))
            {
                Button kn = new Button
                {
                    Name = resultaat.ToString(),
                    Text = KnopTekst(resultaat),
                    DialogResult = resultaat,
                    MinimumSize = new Size(80, 28),
                    AutoSize = true
                };
                lijst.Add(kn);
            }
            // RightToLeft: de laatste knop eerst toevoegen zodat de volgorde links-naar-rechts klopt.
            for (int i = lijst.Count - 1; i >= 0; i--)
            {
                pnlKnoppen.Controls.Add(lijst[i]);
            }

            // The first button (OK, Yes, Abort or Retry) answers Enter. Every case in Resultaten
            // returns at least one result, so lijst[0] exists.
            AcceptButton = lijst[0];
            foreach (Button kn in lijst)
            {
                // && binds tighter than ||, so Escape maps to Cancel when that button exists and
                // otherwise to No. YesNo gives No, YesNoCancel gives Cancel, and OK or
                // AbortRetryIgnore get no CancelButton.
                if (kn.DialogResult == DialogResult.Cancel || kn.DialogResult == DialogResult.No && !lijst.Exists(k => k.DialogResult == DialogResult.Cancel))
                {
                    CancelButton = kn;
                }
            }

            // Row 0 holds the icon and the text; row 1 holds the button row, spanning both columns
            // and anchored right.
            tabel.Controls.Add(pbIcoon, 0, 0);
            tabel.Controls.Add(lblTekst, 1, 0);
            tabel.Controls.Add(pnlKnoppen, 0, 1);
            tabel.SetColumnSpan(pnlKnoppen, 2);
            Controls.Add(tabel);
        }

        /// <summary>
        /// Gives the results in left-to-right button order; any value not listed, including OK,
        /// yields a single OK.
        /// </summary>
        private static IEnumerable<DialogResult> Resultaten(MessageBoxButtons knoppen)
        {
            switch (knoppen)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string KnopTekst(DialogResult resultaat)
        {
            switch (resultaat)
            {
                case DialogResult.Cancel: return "Annuleren";
                case DialogResult.Yes: return "Ja";
                case DialogResult.No: return "Nee";
                case DialogResult.Abort: return "Afbreken";
                case DialogResult.Retry: return "Opnieuw";
                case DialogResult.Ignore: return "Negeren";
                default: return "OK";
            }
        }

        /// <summary>
        /// Hand and Stop share Error's value, Exclamation shares Warning's and Asterisk shares
        /// Information's, so they match too. None or any other value gives null.
        /// </summary>
        private static Icon SysteemIcoon(MessageBoxIcon icoon)
        {
            switch (icoon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }
    }
}
