/*
 * A form where the current user chooses which logbook events to be alerted about. On load it adds
 * one checkbox per public field of TorroroLogboekEvents and ticks those with an active row for the
 * user in the branch's alerts table. On save it compares each checkbox with the user's stored
 * rows. It then inserts, reactivates or deactivates a row, and each change also appends a row to
 * the mutations table through LoggingAlertMutatie. Velden is filled on load and read on save, so
 * saving relies on load having run first.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.Torroro20
{
    public class FrmTorroro20UserEventSubscribe : FrmTorroroBasis
    {
        private System.ComponentModel.IContainer components;

        private ScriptaButton knBewaar;
        private ScriptaLabel scriptaLabel1;
        private ScriptaTextBox tbDatumVanaf;
        private ScriptaButton knKalenderDatumVanaf;
        private ScriptaLabel scriptaLabel2;
        private ScriptaLabel scriptaLabel3;

        /// <summary>
        /// Holds the event fields shared by load and save; it stays empty until the form has
        /// loaded.
        /// </summary>
        FieldInfo[] Velden = new FieldInfo[0];

        public FrmTorroro20UserEventSubscribe()
        {
            InitializeComponent();
        }

        private async void FrmTorroro20UserEventSubscribe_Load(object sender, EventArgs e)
        {
            // Save parses this text back with Convert.ToDateTime, which uses the same current
            // culture as ToShortDateString.
            tbDatumVanaf.Text = DateTime.Now.ToShortDateString();

            // Every public field of TorroroLogboekEvents becomes a checkbox; its field name serves
            // as the control name suffix, the label and the stored event value, so renaming a
            // field detaches existing subscriptions.
            Velden = typeof(TorroroLogboekEvents).GetFields();

            int i = 1;
            foreach (FieldInfo Veld in Velden)
            {
                ScriptaCheckBox Cb = new ScriptaCheckBox();

                Cb.Name = "cb" + Veld.Name;
                Cb.Text = Veld.Name;
                // The checkboxes are stacked 25 pixels apart below the header labels at y=70: the
                // first lands at y=125, the second at y=150.
                Cb.Location = new System.Drawing.Point(50, 100 + 25 * i++);

                this.Controls.Add(Cb);
            }

            // The events this user is subscribed to start ticked, so a save keeps them active.
            DataTable dtActief = await ScriptaMySql.dtParameterAsync("Select TorroroUserAlertsEvent from MA" + Program.VestigingString + "TorroroLogboekUserAlerts where TorroroUserAlertsActief = true and TorroroUserAlertsUser = @Gebruiker", true,
                new MySql.Data.MySqlClient.MySqlParameter("@Gebruiker", Program.Gebruiker));
            foreach (DataRow dr in dtActief.Rows)
            {
                // Stored events with no matching checkbox give a null lookup, which the pattern
                // test skips.
                if (this.Controls["cb" + dr["TorroroUserAlertsEvent"]] is ScriptaCheckBox Cb)
                {
                    Cb.Checked = true;
                }
            }
        }

        private void scriptaLabel1_Click(object sender, EventArgs e)
        {

        }

        private void knKalenderDatumVanaf_Click(object sender, EventArgs e)
        {
            // tbDatumVanaf is disabled in InitializeComponent, so the user cannot type in it; the
            // calendar form gets a reference to it instead.
            clKalender Frm = new ScriptaUtil.clKalender()
            {
                pubTextboxReferentie = tbDatumVanaf
            };
            Frm.Show();
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted MySQL literal by doubling backslashes and
        /// single quotes; null becomes empty. Example: a'b becomes a''b.
        /// </summary>
        private static string SqlTekst(string Waarde)
        {
            return (Waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        private async void knBewaar_Click(object sender, EventArgs e)
        {
            // Fetches all of the user's rows, active or not, once, so each checkbox below is
            // decided by an in-memory filter rather than a query.
            DataTable dtTorroroLogboekUserAlerts = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroLogboekUserAlerts where TorroroUserAlertsUser = '" + SqlTekst(Program.Gebruiker) + "'");

            foreach (FieldInfo Veld in Velden)
            {
                // The cast holds because load created a checkbox for every entry in this same
                // Velden array.
                ScriptaCheckBox Cb = (ScriptaCheckBox)this.Controls["cb" + Veld.Name];

                // Quotes are doubled for DataTable filter syntax; Veld.Name is a C# identifier and
                // so holds no quote.
                string Filter = "TorroroUserAlertsUser = '" + (Program.Gebruiker ?? "").Replace("'", "''") + "' and TorroroUserAlertsEvent = '" + Veld.Name + "'";

                DataRow[] Records = dtTorroroLogboekUserAlerts.Select(Filter);

                if (Cb.Checked)
                {
                    if (Records.GetUpperBound(0) == -1)
                    {
                        // A new subscription takes its start date from tbDatumVanaf; an existing
                        // row is never given a new date.
                        await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "TorroroLogboekUserAlerts (TorroroUserAlertsActief, TorroroUserAlertsDatumVanaf, TorroroUserAlertsEvent, TorroroUserAlertsUser) " +
                            "values (" + true.ToString() + ", " + ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(tbDatumVanaf.Text), true) + ", '" + Veld.Name + "', '" + SqlTekst(Program.Gebruiker) + "')");

                        await LoggingAlertMutatie(Veld.Name, true);
                    }
                    else
                    {
                        // An inactive row is reactivated rather than duplicated. An already active
                        // row is left alone and nothing is logged.
                        if (!Convert.ToBoolean(Records[0]["TorroroUserAlertsActief"]))
                        {
                            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroLogboekUserAlerts set " +
                            "TorroroUserAlertsActief = true " +
                            "where TorroroUserAlertsID = " + Records[0]["TorroroUserAlertsID"].ToString());

                            await LoggingAlertMutatie(Veld.Name, true);
                        }
                    }
                }
                else
                {
                    // Deactivation happens only when exactly one row matches and it is active;
                    // with none or several, nothing is written.
                    if (Records.GetUpperBound(0) == 0 && Convert.ToBoolean(Records[0]["TorroroUserAlertsActief"]) == true)
                    {
                        await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroLogboekUserAlerts set " +
                        "TorroroUserAlertsActief = false " +
                        "where TorroroUserAlertsID = " + Records[0]["TorroroUserAlertsID"].ToString());

                        await LoggingAlertMutatie(Veld.Name, false);
                    }
                }
            }
        }

        /// <summary>
        /// Records one state change with the new Actief value, the current time, the event, the
        /// user and the machine name. It is called only after a row was inserted or updated.
        /// </summary>
        private async Task LoggingAlertMutatie(string Event, bool Actief)
        {
            await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "TorroroLogboekUserAlertsMutaties (TorroroUserAlertsActief, TorroroUserAlertsDatumVanaf, TorroroUserAlertsEvent, TorroroUserAlertsUser, TorroroUserAlertsComputer) " +
                            "values (" + Actief.ToString() + ", " + ScriptaMySql.MaakMySqlDatum(DateTime.Now, true) + ",'" + SqlTekst(Event) + "','" + SqlTekst(Program.Gebruiker) + "','" + SqlTekst(Environment.MachineName) + "')");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds only the fixed controls; the event checkboxes are added at run time in the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            knBewaar = new ScriptaUtil.ScriptaButton();
            scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            tbDatumVanaf = new ScriptaUtil.ScriptaTextBox();
            knKalenderDatumVanaf = new ScriptaUtil.ScriptaButton();
            scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            SuspendLayout();
            // 
            // knBewaar
            // 
            knBewaar.ContextHelpID = "FrmTorroroBasis.knBewaar";
            knBewaar.Location = new System.Drawing.Point(155, 13);
            knBewaar.Name = "knBewaar";
            knBewaar.pubBijbehorendeTextBox = null;
            knBewaar.ScriptaTextDUT = null;
            knBewaar.ScriptaTextENG = null;
            knBewaar.ScriptaTextGER = null;
            knBewaar.ScriptaToolTipENG = null;
            knBewaar.ScriptaVeld = false;
            knBewaar.Size = new System.Drawing.Size(94, 36);
            knBewaar.TabIndex = 1;
            knBewaar.Text = "Bewaar";
            ttScripta.SetToolTip(knBewaar, "Bewaar de gebeurtenissen waarop je geabonneerd wilt zijn");
            knBewaar.UseVisualStyleBackColor = true;
            knBewaar.Click += knBewaar_Click;
            // 
            // scriptaLabel1
            // 
            scriptaLabel1.AutoSize = true;
            scriptaLabel1.ContextHelpID = "scriptaLabel1";
            scriptaLabel1.Location = new System.Drawing.Point(412, 23);
            scriptaLabel1.Name = "scriptaLabel1";
            scriptaLabel1.ScriptaDatum = new DateTime(0L);
            scriptaLabel1.ScriptaTextDUT = null;
            scriptaLabel1.ScriptaTextENG = null;
            scriptaLabel1.ScriptaTextGER = null;
            scriptaLabel1.ScriptaToolTipENG = null;
            scriptaLabel1.ScriptaVeld = false;
            scriptaLabel1.Size = new System.Drawing.Size(88, 17);
            scriptaLabel1.TabIndex = 2;
            scriptaLabel1.Text = "Datum vanaf";
            scriptaLabel1.Click += scriptaLabel1_Click;
            // 
            // tbDatumVanaf
            // 
            tbDatumVanaf.ContextHelpID = "tbDatumVanaf";
            tbDatumVanaf.Enabled = false;
            tbDatumVanaf.Location = new System.Drawing.Point(529, 18);
            tbDatumVanaf.Name = "tbDatumVanaf";
            tbDatumVanaf.ScriptaAnalyeseerVeld = true;
            tbDatumVanaf.ScriptaAutoTextVeld = true;
            tbDatumVanaf.ScriptaDatumVeld = false;
            tbDatumVanaf.ScriptaDbType = null;
            tbDatumVanaf.ScriptaDoubleVeld = false;
            tbDatumVanaf.ScriptaHelpNummer = 0;
            tbDatumVanaf.ScriptaTextDUT = null;
            tbDatumVanaf.ScriptaTextENG = null;
            tbDatumVanaf.ScriptaTextGER = null;
            tbDatumVanaf.ScriptaToolTipENG = null;
            tbDatumVanaf.ScriptaVeld = false;
            tbDatumVanaf.Size = new System.Drawing.Size(100, 22);
            tbDatumVanaf.TabIndex = 3;
            tbDatumVanaf.TextOld = null;
            ttScripta.SetToolTip(tbDatumVanaf, "Terugwerkende kracht voor nieuwe abonnementen is mogelijk!");
            // 
            // knKalenderDatumVanaf
            // 
            knKalenderDatumVanaf.ContextHelpID = "FrmTorroroBasis.knKalenderDatumVanaf";
            knKalenderDatumVanaf.Location = new System.Drawing.Point(653, 16);
            knKalenderDatumVanaf.Name = "knKalenderDatumVanaf";
            knKalenderDatumVanaf.pubBijbehorendeTextBox = null;
            knKalenderDatumVanaf.ScriptaTextDUT = null;
            knKalenderDatumVanaf.ScriptaTextENG = null;
            knKalenderDatumVanaf.ScriptaTextGER = null;
            knKalenderDatumVanaf.ScriptaToolTipENG = null;
            knKalenderDatumVanaf.ScriptaVeld = false;
            knKalenderDatumVanaf.Size = new System.Drawing.Size(49, 23);
            knKalenderDatumVanaf.TabIndex = 4;
            knKalenderDatumVanaf.Text = "...";
            ttScripta.SetToolTip(knKalenderDatumVanaf, "Kies een ingangsdatum met een kalender");
            knKalenderDatumVanaf.UseVisualStyleBackColor = true;
            knKalenderDatumVanaf.Click += knKalenderDatumVanaf_Click;
            // 
            // scriptaLabel2
            // 
            scriptaLabel2.AutoSize = true;
            scriptaLabel2.ContextHelpID = "scriptaLabel2";
            scriptaLabel2.Location = new System.Drawing.Point(50, 70);
            scriptaLabel2.Name = "scriptaLabel2";
            scriptaLabel2.ScriptaDatum = new DateTime(0L);
            scriptaLabel2.ScriptaTextDUT = null;
            scriptaLabel2.ScriptaTextENG = null;
            scriptaLabel2.ScriptaTextGER = null;
            scriptaLabel2.ScriptaToolTipENG = null;
            scriptaLabel2.ScriptaVeld = false;
            scriptaLabel2.Size = new System.Drawing.Size(86, 17);
            scriptaLabel2.TabIndex = 5;
            scriptaLabel2.Text = "Gebeurtenis";
            // 
            // scriptaLabel3
            // 
            scriptaLabel3.AutoSize = true;
            scriptaLabel3.ContextHelpID = "scriptaLabel3";
            scriptaLabel3.Location = new System.Drawing.Point(184, 70);
            scriptaLabel3.Name = "scriptaLabel3";
            scriptaLabel3.ScriptaDatum = new DateTime(0L);
            scriptaLabel3.ScriptaTextDUT = null;
            scriptaLabel3.ScriptaTextENG = null;
            scriptaLabel3.ScriptaTextGER = null;
            scriptaLabel3.ScriptaToolTipENG = null;
            scriptaLabel3.ScriptaVeld = false;
            scriptaLabel3.Size = new System.Drawing.Size(481, 17);
            scriptaLabel3.TabIndex = 6;
            scriptaLabel3.Text = "Klik de gebeurtenissen aan waarvan je op de hoogte gehouden wilt worden";
            // 
            // FrmTorroro20UserEventSubscribe
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(scriptaLabel3);
            Controls.Add(scriptaLabel2);
            Controls.Add(knKalenderDatumVanaf);
            Controls.Add(tbDatumVanaf);
            Controls.Add(scriptaLabel1);
            Controls.Add(knBewaar);
            Name = "FrmTorroro20UserEventSubscribe";
            Text = "FrmTorroro20UserEventSubscribe";
            Load += FrmTorroro20UserEventSubscribe_Load;
            Controls.SetChildIndex(knBewaar, 0);
            Controls.SetChildIndex(scriptaLabel1, 0);
            Controls.SetChildIndex(tbDatumVanaf, 0);
            Controls.SetChildIndex(knKalenderDatumVanaf, 0);
            Controls.SetChildIndex(scriptaLabel2, 0);
            Controls.SetChildIndex(scriptaLabel3, 0);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
