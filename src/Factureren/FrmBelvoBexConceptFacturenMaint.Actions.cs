/*
 * Turns a project's open hours into a concept invoice and handles the form's menu and grid
 * actions. knZetKlaar_Click checks the debtor, project code and product-group article. It then
 * reserves one volume number plus one line number per grid row, writes the lines to the "MA" +
 * Program.VestigingString + "ConceptFactuurRegels" table and writes the header with their summed
 * amount. After that it marks the hours as invoiced, refreshes the caller and closes the form. The
 * other handlers build context menus wired to handlers in this file, rebuild hour summaries per
 * period through clMisaUtil.SamenvattenUren, and work on the detail-grid row that
 * dgvDetails_CellContentClick stores in RegelNummerDetail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using ScriptaUtil;
using Edneeis.Controls;
using MySql.Data.MySqlClient;

namespace BelvoBex.Factureren
{
    public partial class FrmBelvoBexConceptFacturenMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// The steps run in a fixed order: validation, number reservation, line inserts, header
        /// insert, hour update, summary update and refresh. Lines go in before the header. A failed
        /// line or header insert stops the run, and rows already written stay in the database.
        /// </summary>
        private async void knZetKlaar_Click(object sender, EventArgs e)
        {
            knGecontroleerd.Select();
            // The button is turned red and disabled before the first await, so a second click
            // cannot start a second run while this one is still waiting on the database.
            knZetKlaar.BackColor = Color.Red;
            knZetKlaar.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            // MaakMySqlDatum returns the date already wrapped in single quotes as yyyy-MM-dd, so
            // Vandaag is concatenated into the SQL below without extra quotes.
            string Vandaag = ScriptaMySql.MaakMySqlDatum(DateTime.Today);
            // pubSubNr is the debtor number for the header's ConceptFactuurSub_Nr. Without it the
            // invoice cannot be addressed, so the run stops before any number is reserved.
            if (pubSubNr == "")
            {
                ScriptaMessageBoxNew.Show("Het project heeft geen debiteurnummer, er kan geen conceptfactuur gemaakt worden\r\nAls debiteurnummer inmiddels aan project is toegevoegd dit formulier en formulier conceptfacturen sluiten en weer openen om het debiteurnummer zichtbaar te krijgen");
                this.Cursor = Cursors.Default;
                return;
            }

            if (tbProjectCode.Text == "")
            {
                ScriptaMessageBoxNew.Show("Project code is leeg, waarschuw Voorbeeld Support\r\nMaken conceptfactuur afgebroken");
                this.Cursor = Cursors.Default;
                return;
            }

            string ArtCode = "";
            // The product-group table is loaded lazily and cached on Program. A table with no
            // columns means it was never filled, so the query runs at most once while the cache is
            // populated.
            if (Program.pubDtProductGroep.Columns.Count == 0)
            {
                Program.pubDtProductGroep = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep order by ProductGroepNummer");
            }
            // This is a DataTable.Select filter expression, not SQL. It is built before the empty
            // check but only used after it, because an empty pubProductGroepNummer would leave the
            // filter without a value.
            string SqlString = " ProductGroepNummer = " + pubProductGroepNummer;
            if (pubProductGroepNummer == "")
            {
                ScriptaMessageBoxNew.Show("variabele pubProductGroepNummer is niet gezet vanuit het aanroepende formulier, bewerking afgebroken, waarschuw Voorbeeld Support");
                this.Cursor = Cursors.Default;
                return;
            }
            DataRow[] drProductGROEP = Program.pubDtProductGroep.Select(SqlString);
            // The first matching row supplies the article code, trimmed. If no row matches,
            // ArtCode becomes "" and the empty check below stops the run.
            ArtCode = drProductGROEP.Length == 0 ? "" : drProductGROEP[0]["ArtikelNummer"].ToString().Trim();
            if (ArtCode == "")
            {
                ScriptaMessageBoxNew.Show("De artikelcode moet nog gedefinieerd worden in de artikelgroep, bewerking afgebroken");
                this.Cursor = Cursors.Default;
                return;
            }

            // Stopwatch1 through Stopwatch4 record the moments when each phase starts. They are
            // combined into a timing line at the end of a successful run.
            DateTime Stopwatch1 = DateTime.Now;
            List<int> SysteemTabelWaardes = new List<int>();
            // Index 0 of SysteemTabelWaardes holds the invoice volume number and indices 1 to n
            // hold one line number per grid row, in row order. With three rows the list has four
            // entries, and row 2 uses entry 3. All numbers are fetched before any insert.
            SysteemTabelWaardes.Add(await clMisaUtil.HaalSysteemTabelIntOpNaam("ConceptFactuurVolgnummer"));

            for (int i = 0; i < dgvConceptFactuur.Rows.Count; i++)
            {
                SysteemTabelWaardes.Add(await clMisaUtil.HaalSysteemTabelIntOpNaam("ConceptFactuurRegelNummer"));
            }

            DateTime Stopwatch2 = DateTime.Now;

            // The same VolgNummer is written as both the order number and the volume number on
            // every line and on the header; it is what ties the lines to their header.
            int VolgNummer = SysteemTabelWaardes[0];
            // Bedrag sums the Bedrag cells of all rows and becomes ConceptFactuurBedrag in the
            // header. For rows of 100 and 250.5, the header receives 350.5.
            double Bedrag = 0;
            for (int i = 0; i < dgvConceptFactuur.Rows.Count; i++)
            {
                Bedrag = Bedrag + Convert.ToDouble(dgvConceptFactuur.Rows[i].Cells["Bedrag"].Value);
                int RegelNummer = SysteemTabelWaardes[i + 1];
                // Numbers are formatted with InvariantCulture so the SQL gets a decimal point, not
                // a Dutch comma. The description uses the edited formatted value so text still
                // being typed is included, and apostrophes become backticks so they cannot end the
                // SQL string literal. A result of -1 is treated as failure.
                if (await clMisaData.RunSQL("Insert into MA"
                + Program.VestigingString + "ConceptFactuurRegels ( " +
                "ConceptFactuurRegelArt_Amt" +
                ",ConceptFactuurRegelArt_Code" +
                ",ConceptFactuurRegelArt_Desc1" +
                ",ConceptFactuurRegelArt_Px" +
                ",ConceptFactuurRegelArt_qty" +
                ",ConceptFactuurRegelComputer" +
                ",ConceptFactuurRegelDatum" +
                ",ConceptFactuurRegelEmp_Nr" +
                ",ConceptFactuurRegelGebruiker" +
                ",ConceptFactuurRegelOrd_Nr" +
                ",ConceptFactuurVolgnummer" +
                ",ConceptFactuurRegelNummer" +
                " ) values (" +
                Convert.ToDouble(dgvConceptFactuur.Rows[i].Cells["Bedrag"].Value).ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",'" + ArtCode +
                "','" + dgvConceptFactuur.Rows[i].Cells["Omschrijving"].GetEditedFormattedValue(i, DataGridViewDataErrorContexts.Commit).ToString().Replace("'", "`") +
                "'," + Convert.ToDouble(dgvConceptFactuur.Rows[i].Cells["Prijs"].Value).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "," + Convert.ToDouble(dgvConceptFactuur.Rows[i].Cells["Aantal"].Value).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",'" + Environment.MachineName +
                "'," + Vandaag +
                ",'" + dgvConceptFactuur.Rows[i].Cells["Medewerker"].Value.ToString() +
                "','" + Program.Gebruiker +
                "'," + VolgNummer +
                "," + VolgNummer +
                "," + RegelNummer +
                ")") == -1)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            // regel toevoegen aan hoofdtabel ConceptFactuur
            if (await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "ConceptFactuur ( " +
                "ConceptFactuurComputer" +
                ",ConceptFactuurDatum" +
                ",ConceptFactuurPeriode" +
                ", ConceptFactuurExt_Desc" +
                ",ConceptFactuurGebruiker" +
                ",ConceptFactuurOrd_Date" +
                ",ConceptFactuurOrd_Nr" +
                ",ConceptFactuurProj_Code" +
                ",ConceptFactuurProj_Desc" +
                ",ConceptFactuurSub_Nr" +
                ",ConceptFactuurVolgnummer" +
                ", ConceptFactuurBedrag" +
                ", ConceptFactuurAdministratie" +
                ", ConceptFactuurComment1" +
                ", ConceptFactuurComment2" +
                ", ConceptFactuurComment3" +
                " ) values ('" + Environment.MachineName +
                "'," + Vandaag +
                ", " + pubPeriode.ToString() +
                ", '" + tbProj_Desc.Text.Replace("'", "`") +
                "' ,'" + Program.Gebruiker +
                "'," + Vandaag + "," + VolgNummer +
                ", @Project" +
                ",'" + tbProj_Desc.Text.Replace("'", "`") +
                "','" + pubSubNr +
                "'," + VolgNummer +
                ", " + Bedrag.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", '" + mcbAdministratie.SelectedValue.ToString() +
                "', @Comment1" +
                ", '" + tbComment2.Text.Replace("'", "`") +
                "', '" + tbFactuurTekst.Text.Replace("'", "`") +
                "' )", true, new MySqlParameter("@Project", tbProjectCode.Text), new MySqlParameter("@Comment1", tbProjectCode.Text + ", " + pubSubNr + ", periode " + pubPeriode.ToString())) == -1)
            {
                // This branch runs when the header insert returns -1. RunSQLParameterAsync has
                // already shown the error because ToonFoutmelding is true. The line rows inserted
                // above remain in the table without a header.
                this.Cursor = Cursors.Default;
                return;
            }

            // Only uninvoiced, not written-off hours of this project are marked. These are hours
            // in pubJaar up to and including pubPeriode, plus any period of an earlier year. With
            // pubPeriode 3 this covers periods 1 to 3 of pubJaar and all earlier years. The result
            // is not checked, so the run continues even if the update fails.
            await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "Uren set UurGefactureerd = true where ((UurPeriode <= " + pubPeriode.ToString() + " and UurJaar = " + pubJaar.ToString() + ") or UurJaar < " + pubJaar.ToString() + ") and UurGefactureerd = false and UurAfgeboekt = false and UurProject = @Project", true, new MySqlParameter("@Project", tbProjectCode.Text));

            DateTime Stopwatch3a = DateTime.Now;
            clMisaUtil.UpdateUurSamenvatting(pubUursamenvattingNummer, tbProjectCode.Text, pubJaar, pubPeriode, AantalKM, AantalUren, BedragKM, BedragUren, 0, false, true);
            // pubSelectScherm is set only when this form was opened from a selection screen. Its
            // grid is refreshed so the project shows its new state there.
            if (pubSelectScherm != null) 
            {
                await pubSelectScherm.VerversDGV();
            }

            DateTime Stopwatch4 = DateTime.Now;
            // The timing line uses "h:m:ss", a 12-hour clock without leading zeros, and is added
            // to Program.pubStopwatches. It is recorded only on a successful run, because every
            // earlier exit returns before this point.
            string Stopwatch = "Project: " + pubProjectCode + ", Aantal factuurregels:  " + dgvConceptFactuur.Rows.Count.ToString() + "\r\nStart fase 1: " + Stopwatch1.ToString("h:m:ss") + "\r\nStart fase 2: " + Stopwatch2.ToString("h:m:ss") + "\r\nStart fase 3: " + Stopwatch3a.ToString("h:m:ss") + "\r\nEinde fase 2: " + Stopwatch4.ToString("h:m:ss");
            Program.pubStopwatches.Add(Stopwatch);

            this.Cursor = Cursors.Default;
            this.Close();
            return;
        }

        /// <summary>
        /// A new context menu is built on every click, and each item calls a handler in this file.
        /// The Kleuren item is added only when Program.ScriptaMedewerker is set.
        /// </summary>
        private void knFactuurOpties_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cmsContext = new ContextMenuStrip();

            ToolStripMenuItem toolstripmenuDetails = new ToolStripMenuItem("Alle details", null, knDetails_Click)
            {
                ToolTipText = "Laat alle details van dit project zien"
            };
            cmsContext.Items.Add(toolstripmenuDetails);

            ToolStripMenuItem toolstripmenuHerrekenen = new ToolStripMenuItem("Herrekenen", null, knHerrekenFactuur_Click)
            {
                ToolTipText = "Herreken de conceptregels van dit project opnieuw"
            };
            cmsContext.Items.Add(toolstripmenuHerrekenen);

            ToolStripMenuItem toolstripmenuSamenvatten = new ToolStripMenuItem("Samenvatten", null, knSamenvatten_Click)
            {
                ToolTipText = "Vat dit project opnieuw samen"
            };
            cmsContext.Items.Add(toolstripmenuSamenvatten);

            ToolStripMenuItem toolstripmenuHandmatig = new ToolStripMenuItem("Handmatig", null, handmatig)
            {
                ToolTipText = "Merk dit project als handmatig gefactureerd aan"
            };
            cmsContext.Items.Add(toolstripmenuHandmatig);

            ToolStripMenuItem toolstripmenuLegen = new ToolStripMenuItem("Leeg samenvatting", null, knSamenvattenLegen_Click)
            {
                ToolTipText = "Verwijder samenvatting van een periode en vat dit project opnieuw samen"
            };
            cmsContext.Items.Add(toolstripmenuLegen);

            ToolStripMenuItem toolstripmenuOverboeken = new ToolStripMenuItem("Regels overboeken", null, UurRegelsOverboeken)
            {
                ToolTipText = "Selecteer 1 of meer regels, en boek deze in hun geheel over naar een ander project"
            };
            cmsContext.Items.Add(toolstripmenuOverboeken);

            ToolStripMenuItem toolstripmenuAfboeken = new ToolStripMenuItem("Regels afboeken", null, UurRegelsAfboeken)
            {
                ToolTipText = "Selecteer 1 of meer regels, en markeer deze als afgeboekt"
            };
            cmsContext.Items.Add(toolstripmenuAfboeken);

            if (Program.ScriptaMedewerker)
            {
                ToolStripMenuItem toolstripKleur = new ToolStripMenuItem("Kleuren", null, dgvDetailsKleuren)
                {
                    ToolTipText = "Stel de kleuren van de detailuren nogmaals in"
                };
                cmsContext.Items.Add(toolstripKleur);
            }


            // The menu is positioned from the button's own Left + Width and Top values, which puts
            // it next to the button's right edge.
            int x = knFactuurOpties.Left + knFactuurOpties.Width;
            int y = knFactuurOpties.Top;
            cmsContext.Show(x, y);
        }

        private void UurRegelsOverboeken(object sender, EventArgs e)
        {

            ScriptaMessageBoxNew.Show("Optie nog te programmeren, vraag Voorbeeld Support");
        }

        private void UurRegelsAfboeken(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Optie nog te programmeren, vraag Voorbeeld Support");
        }

        private void knHerrekenFactuur_Click(object sender, EventArgs e)
        {
            MaakFactuurTekst();
        }

        private void knDetails_Click(object sender, EventArgs e)
        {
            vulDGVDetails(false, "", -1);
        }

        /// <summary>
        /// Rebuilds the summary for one chosen period of the selected administration's year.
        /// Compared with knSamenvatten_Click, it passes an extra true argument to SamenvattenUren.
        /// The hours grid is reloaded afterwards.
        /// </summary>
        private async void knSamenvattenLegen_Click(object sender, EventArgs e)
        {
            if (mcbAdministratie.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies eerst een administraties");
                return;
            }
            // The suggested period is the current month number minus one. In May the prompt
            // proposes 4, and in January it proposes 0.
            int Periode = DateTime.Today.Month- 1;
            // Any text that Convert.ToInt32 cannot parse, including an empty answer, throws. The
            // bare catch then ends the handler without a message or any change.
            try { Periode = Convert.ToInt32(InputBox.Show("Voor welke periode moet dit project samengevat worden?", "Periode", Periode.ToString()).Text); } catch { return; }

            await clMisaUtil.SamenvattenUren(mcbAdministratie.SelectedValue.ToString(), Convert.ToInt32(mcbAdministratie.GetSelectedColumn("Jaar")), Periode, tbProjectCode.Text, true, true);
            VulDGVUren();

        }

        /// <summary>
        /// Asks for a start and an end period and summarizes each period in that range separately.
        /// The calls are awaited one after another, so each period finishes before the next one
        /// starts.
        /// </summary>
        private async void knSamenvatten_Click(object sender, EventArgs e)
        {
            if (mcbAdministratie.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies eerst een administratie");
                return;
            }

            int Periode = DateTime.Today.Month- 1;
            try { Periode = Convert.ToInt32(InputBox.Show("Vanaf welke periode moet dit project samengevat worden?", "Periode", Periode.ToString()).Text); } catch { return; }
            int PeriodeTot = Periode;
            try { PeriodeTot = Convert.ToInt32(InputBox.Show("Tot en met welke periode moet dit project samengevat worden?", "PeriodeTot", PeriodeTot.ToString()).Text); } catch { return; }

            // Periods above 12 and negative start periods stop the handler before anything is
            // summarized.
            if (Periode < 0 || Periode > 12 || PeriodeTot > 12)
            {
                ScriptaMessageBoxNew.Show("Kies periode tussen 1 en 12, bewerking afgebroken");
                return;
            }
            // A range entered backwards collapses to a single period. For example, a start of 4
            // with an end of 1 summarizes only period 4.
            if (PeriodeTot < Periode)
            {
                PeriodeTot = Periode;
            }

            // The loop bounds are inclusive: from 3 to 5 summarizes periods 3, 4 and 5.
            for (int i = Periode; i <= PeriodeTot; i++)
            {
                await clMisaUtil.SamenvattenUren(mcbAdministratie.SelectedValue.ToString(), Convert.ToInt32(mcbAdministratie.GetSelectedColumn("Jaar")), i, tbProjectCode.Text, true);
            }
            VulDGVUren();
            ScriptaMessageBoxNew.Show("Project " + tbProjectCode.Text + " opnieuw samengevat van periode: " + Periode.ToString() + " tot en met: " + PeriodeTot.ToString());
            
        }

        private async void dgvDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or the row-header column arrive with index -1 and are
            // ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            var KolomNaam = dgvDetails.Columns[e.ColumnIndex].Name;

            // RegelNummerDetail is stored before branching on the column, because handlers that
            // run later from the knOpties menu, such as VerbergUrenRegel, read the row from this
            // field.
            RegelNummerDetail = e.RowIndex;
            if (KolomNaam == "knWijzig")
            {
                // The edit dialog handles one hour line at a time. With more than one row
                // selected, the user is only shown the count, but the grids below are still
                // reloaded.
                if (dgvDetails.SelectedRows.Count > 1)
                {
                    ScriptaMessageBoxNew.Show("Aantal geselecteerde regels: " + dgvDetails.SelectedRows.Count + "\r\nGebruik de knop 'Meerdere regels' rechtsboven deze datagridview", false);
                }
                else
                {
                    // The grid's first visible row is saved in EersteRegelDetails before the modal
                    // dialog opens and the grids are reloaded.
                    EersteRegelDetails = dgvDetails.FirstDisplayedScrollingRowIndex;
                    FrmBelvoBexConceptFacturenUrenMaint frmUrenMaint = new FrmBelvoBexConceptFacturenUrenMaint();
                    frmUrenMaint.pubAdm_Code = mcbAdministratie.SelectedValue.ToString();
                    frmUrenMaint.pubJaar = Convert.ToInt32(mcbAdministratie.GetSelectedColumn("Jaar"));
                    frmUrenMaint.pubUurNummer = Convert.ToInt32(dgvDetails.Rows[e.RowIndex].Cells["UurNummer"].Value);
                    // The dialog needs the date of the last general summary. The selection screen
                    // supplies it when one exists; otherwise it is read here from the summaries
                    // table.
                    if (pubSelectScherm == null)
                    {
                        if (dtUurSamenvattingen.Columns.Count == 0)
                        {
                            int Periode;
                            // AddMonths(-1).Month wraps around the year, so in January this gives
                            // period 12, not 0.
                            Periode = DateTime.Today.AddMonths(-1).Month;
                            // The query is run only when dtUurSamenvattingen is still empty, and
                            // its result is kept for later clicks. The newest summary comes first,
                            // so row 0 holds the latest date.
                            dtUurSamenvattingen = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "UrenSamenvattingen where UrenSamenvattingAdministratie = '" + mcbAdministratie.SelectedValue.ToString() + "'  and UrenSamenvattingPeriode = " + Periode.ToString() + " and UrenProjectSelectie = '' order by UrenSamenvattingenNummer DESC");
                        }
                        if (dtUurSamenvattingen.Rows.Count > 0)
                        {
                            frmUrenMaint.pubDatumLaatsteAlgemeneSamenvatting = Convert.ToDateTime(dtUurSamenvattingen.Rows[0]["UrenSamenvattingDatum"]);
                        }
                    }
                    else
                    {
                        frmUrenMaint.pubDatumLaatsteAlgemeneSamenvatting = pubSelectScherm.pubDatumLaatsteAlgemeneSamenvatting;
                    }
                    // ShowDialog blocks until the dialog closes. The three grids below are then
                    // reloaded to show whatever the dialog changed.
                    frmUrenMaint.ShowDialog();

                }
                vulDGVDetails(false, "", -1);
                VulDGVUren();
                VulDGVConceptFactuur();
            }
            if (KolomNaam == "knUpdate")
            {
                // Program.DatabaseMededelingGegeven makes the two notices appear only once per run
                // of the application, however often the button is used.
                if (Program.DatabaseMededelingGegeven == false)
                {
                    ScriptaMessageBoxNew.Show("Met deze knop worden alleen gewijzigde uursoorten en tarieven opgeslagen");
                    ScriptaMessageBoxNew.Show("Regels waarbij de update instructie gegeven is worden niet meer bijgewerkt in tarief bij samenvatten");
                    Program.DatabaseMededelingGegeven = true;
                }
                // Rate, kilometre rate and hour type come from the clicked row, and FixeerTarief
                // is set to true. According to the notice above, summarizing then no longer
                // updates this line's rate. A null hour type becomes an empty string through ?.
                // and concatenation.
                await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Uren set UurTarief = " + Convert.ToDouble(dgvDetails.Rows[e.RowIndex].Cells["UurTarief"].Value).ToString("n2", System.Globalization.CultureInfo.InvariantCulture) + ", UurTariefKM = " + Convert.ToDouble(dgvDetails.Rows[e.RowIndex].Cells["UurTariefKM"].Value).ToString("n2", System.Globalization.CultureInfo.InvariantCulture) + ", UurSoortCode = '" + dgvDetails.Rows[e.RowIndex].Cells["UurSoortCode"].Value?.ToString().Replace("'", "`") + "', FixeerTarief = true Where UurNummer = " + dgvDetails.Rows[e.RowIndex].Cells["UurNummer"].Value.ToString());
            }
            if (KolomNaam == "knOpties")
            {
                ContextMenuStrip cmsContext = new ContextMenuStrip();

                ToolStripMenuItem toolstripmenuUitstellen = new ToolStripMenuItem("Uitstellen", null, eventUitstellen)
                {
                    ToolTipText = "Stel deze urenregel uit naar een volgende periode"
                };
                cmsContext.Items.Add(toolstripmenuUitstellen);

                ToolStripMenuItem toolstripmenuAfboeken = new ToolStripMenuItem("Afboeken", null, eventAfboeken)
                {
                    ToolTipText = "Boek deze urenregel af"
                };
                cmsContext.Items.Add(toolstripmenuAfboeken);

                ToolStripMenuItem toolstripmenuVerberg = new ToolStripMenuItem("Verberg", null, VerbergUrenRegel)
                {
                    ToolTipText = "Verberg deze regel, ook niet meenemen op nacalculaties en conceptfacturen"
                };
                cmsContext.Items.Add(toolstripmenuVerberg);

                ToolStripMenuItem toolstripmenuToon = new ToolStripMenuItem("Toon", null, ToonVerborgenUren)
                {
                    ToolTipText = "Toon/verberg de verborgen uren "
                };
                cmsContext.Items.Add(toolstripmenuToon);

                // The menu opens at the mouse position, shifted 25 pixels to the left.
                cmsContext.Show(Cursor.Position.X-25, Cursor.Position.Y);
            }
        }

        private void ToonVerborgenUren(object sender, EventArgs e)
        {
            // This flips a form-level flag and reloads the detail grid, so the same menu item both
            // shows and hides hidden lines.
            prvToonVerborgenUren = !prvToonVerborgenUren;
            vulDGVDetails(false, "", -1);
        }

        private async void VerbergUrenRegel(object sender, EventArgs e)
        {
            // The row is the one stored in RegelNummerDetail by the last cell click, not the
            // current selection.
            int UrenNummer = Convert.ToInt32(dgvDetails.Rows[RegelNummerDetail].Cells["UurNummer"].Value);
            
            // The ! negation runs in SQL, so one menu item both hides and unhides the same hour
            // line.
            await clMisaData.RunSQL("update MA" + Program.VestigingString + "Uren set UurRegelVerborgen = !UurRegelVerborgen where UurNummer = " + UrenNummer);
            vulDGVDetails(false, "", -1);
        }

        private void eventNietFactureren(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Functie is nog niet af");
        }

        private void eventUitstellen(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Functionaliteit uitstellen moet nog bepaald worden");
        }

        private void eventAfboeken(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("functionaliteit afboeken dient nog bepaald te worden");
        }

        private void FrmBelvoBexConceptFacturenMaint_Shown(object sender, EventArgs e)
        {
            // Each half of the layout gets half the primary monitor's width minus 50. With a
            // 1920-pixel monitor this gives 910.
            int Breedte = (SystemInformation.PrimaryMonitorSize.Width / 2) - 50;
            tcFactuur.Width = Breedte;

            dgvInkoopFacturen.Width = tcFactuur.Width - 20;
            knAlleInkoopFacturen.Left = dgvInkoopFacturen.Width - 10 - knAlleInkoopFacturen.Width;
            dgvConceptFactuur.Width = tcFactuur.Width - 20;
            dgvFacturen.Width = tcFactuur.Width - 20;
            dgvAVFactuur.Width = tcFactuur.Width - 20;
            // dgvConceptFactuur's width was set from tcFactuur a few lines above. This later
            // assignment replaces it, so its final width is Breedte.
            dgvConceptFactuur.Width = Breedte;
            dgvDetails.Width = Breedte;
            dgvUren.Width = Breedte;
            tbComment2.Width = Breedte;

            // The right-hand column starts one Breedte plus a 25-pixel gap to the right of the
            // concept-invoice grid. With Breedte 910 and a grid at Left 10, that puts it at 945.
            int Links = dgvConceptFactuur.Left + (Breedte) + 25;
            tcUren.Left = Links;
            tcUren.Width = Breedte;
            tbComment2.Left = Links;
            knMeerdereRegels.Left = (tcUren.Left + tcUren.Width) - knMeerdereRegels.Width;

            tcTeksten.Left = Links;
            tcTeksten.Width = Breedte - 20;
            tcProjectAantekening.Left = Links;
            tcProjectAantekening.Width = Breedte - 20;
            tbProjectAantekening.Width = tcProjectAantekening.Width - 20;
            // knZetKlaar is placed just left of the right-hand column, so its right edge lies 25
            // pixels before Links.
            knZetKlaar.Left = (Links - 25) - knZetKlaar.Width;
            dgvDetailsKleuren();
            tcFactuur.BringToFront();
        }

        private void tbFactuurTekst_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for an instalment amount and a description for it. Entering "0", an amount that
        /// parses to zero, or an empty description ends the handler.
        /// </summary>
        private void knTermijn_Click(object sender, EventArgs e)
        {
            string Bedrag = InputBox.Show("Wat is het bedrag van deze termijn?\r\n\r\nGeef 0 om af te breken, zorg dat factuurteksten al goed staan", "Bedrag", "0").Text;
            if (Bedrag.Trim() == "0")
            {
                return;
            }
            
            double BedragD = 0;
            try
            {
                BedragD = Convert.ToDouble(Bedrag);
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Ingevoerd bedrag kon niet tot een getal herleid worden, bewerking afgebroken");
                return;
            }

            if (BedragD == 0)
            {
                return;
            }

            string Omschrijving = InputBox.Show("Wat is de omschrijving van de regel\r\nMax 40 tekens, AccountView limiet", "Omschrijving", "").Text;
            Omschrijving = Omschrijving.Trim();
            // The prompt repeats, pre-filled with the current text and showing its length, until
            // the trimmed description is 40 characters or shorter.
            while (Omschrijving.Length > 40)
            {
                Omschrijving = InputBox.Show("Wat is de omschrijving van de regel\r\nHuidige lengte: " + Omschrijving.Length + " tekens\r\nMax 40 tekens, AccountView limiet", "Omschrijving", Omschrijving).Text.Trim();
            }
            if (Omschrijving.Length == 0)
            {
                ScriptaMessageBoxNew.Show("Lege omschrijving, bewerking afgebroken");
                return;
            }

        }

        /// <summary>
        /// Makes the selection screen visible again when this form closes, if the form was opened
        /// from one.
        /// </summary>
        private void FrmBelvoBexConceptFacturenMaint_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (pubSelectScherm != null)
            {
                pubSelectScherm.Visible = true;
            }
        }
    }
}
