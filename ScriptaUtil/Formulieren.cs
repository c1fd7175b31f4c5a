/*
 * Static helpers shared by the application's forms. Form-field rows are read once from the
 * database and map each control name to a table, a column and a key flag. LaadStamgegevensAsync
 * uses these rows to select a record by key and fill the controls. The save methods read the
 * controls back, convert them by column type, and then update an existing record or insert a new
 * one, writing an auto-numbered key back to the form. Forms can be hosted on tab pages of a
 * container form's TabControl: the tab is removed when its form closes, and Activated is raised
 * again when the tab is reselected. The remaining helpers add grid columns, build multi-column
 * combo boxes in place of a sample text box, apply language and staff-only visibility, and convert
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using Edneeis.Controls.MultiColumnCombo;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Hulpfuncties voor formulieren: kolommen van lijsten, markeren, formulieren op tabbladen, laden en
    /// bewaren van stamgegevens via de formuliervelden (MAccFormulierVelden), keuzelijsten en conversies.
    /// </summary>
    public static class Formulieren
    {
        /// <summary>
        /// Alle regels van de formulierveldentabel (kolommen FormVeldFormulier, FormVeldTabel, FormVeldTabelVeld,
        /// FormVeldControl, FormVeldType, FormVeldKey); gevuld door dtFormulierVeldenAsync.
        /// </summary>
        public static DataTable dtFormulierVelden;

        /// <summary>
        /// Background of a row marked by DGVMarkeerRegel; unmarking sets Color.Empty, so the row
        /// falls back to the grid's normal or alternating default colour.
        /// </summary>
        private static readonly Color kleurGemarkeerd = Color.LightSkyBlue;
        /// <summary>
        /// Alternating row colour applied by VulKleurtjesAlgemeen.
        /// </summary>
        private static readonly Color kleurOmEnOm = Color.FromArgb(240, 245, 250);
        /// <summary>
        /// TabControls that already carry the SelectedIndexChanged handler from VolgTabControl; a
        /// control leaves the set when it is disposed.
        /// </summary>
        private static readonly HashSet<TabControl> gevolgdeTabControls = new HashSet<TabControl>();

        #region Formuliervelden

        /// <summary>
        /// Leest de formulierveldentabel eenmalig in en geeft hem terug.
        /// </summary>
        public static async Task<DataTable> dtFormulierVeldenAsync()
        {
            // A table without columns also counts as not loaded and is read again; once loaded,
            // every caller shares this one DataTable object.
            if (dtFormulierVelden == null || dtFormulierVelden.Columns.Count == 0)
            {
                // Program.pubNaamFormulierVeldenTabel can name another field table; when it is
                // empty, MAccFormulierVelden is used.
                string tabel = string.IsNullOrEmpty(Program.pubNaamFormulierVeldenTabel) ? "MAccFormulierVelden" : Program.pubNaamFormulierVeldenTabel;
                dtFormulierVelden = await ScriptaMySql.dtAlgemeenAsync("Select * from " + tabel, "", "Terug", false);
            }
            return dtFormulierVelden;
        }

        /// <summary>
        /// De formuliervelden van één formulier voor één tabel.
        /// </summary>
        public static async Task<DataTable> ZoekFormulierVelden(string formulierNaam, string tabelNaam)
        {
            DataTable alle = await dtFormulierVeldenAsync();
            // Clone copies only the schema, so the result has the same columns and just the
            // matching imported rows; changes to it leave the shared table untouched.
            DataTable terug = alle.Clone();
            foreach (DataRow dr in alle.Rows)
            {
                // tabelNaam null selects the rows for every table of the form; names are compared
                // exactly, so case matters.
                if (Convert.ToString(dr["FormVeldFormulier"]) == formulierNaam && (tabelNaam == null || Convert.ToString(dr["FormVeldTabel"]) == tabelNaam))
                {
                    terug.ImportRow(dr);
                }
            }
            return terug;
        }

        #endregion

        #region Kolommen en kleuren van lijsten

        /// <summary>
        /// Voegt een tekstkolom toe. breedte in tekens; Program.ScriptaBreedte = verborgen technische kolom.
        /// decimalen: &gt;0 getal met zoveel decimalen, -1 datum, -3 datum en tijd. uitlijning "L", "C" of "R".
        /// alleenLezen maakt de kolom alleen-lezen (ook als de lijst pubColumnsReadOnly heeft), sorteerbaar staat
        /// sorteren op de kolomkop toe. De laatste drie parameters worden door deze versie niet gebruikt.
        /// </summary>
        public static void AddTekstKolom(DataGridView dgv, string naam, string kopTekst, string dataPropertyName, int breedte,
            int decimalen = 0, string toolTip = "", string uitlijning = "L", bool alleenLezen = false, bool sorteerbaar = true,
            bool reserve1 = false, bool reserve2 = false, string reserveTekst = "")
        {
            ScriptaDataGridViewColumn kolom = new ScriptaDataGridViewColumn(new DataGridViewTextBoxCell());
            kolom.DataPropertyName = dataPropertyName;
            kolom.SortMode = sorteerbaar ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;

            if (decimalen > 0)
            {
                // Example: decimalen 2 gives format N2, so 1234.5 shows as 1,234.50 in an English
                // culture and as 1.234,50 in a Dutch one; 0 and negative values other than -1 and
                // -3 set no format.
                kolom.DefaultCellStyle.Format = "N" + decimalen;
            }
            else if (decimalen == -1)
            {
                // d is the culture's short date pattern, and g (below) is short date plus short
                // time.
                kolom.DefaultCellStyle.Format = "d";
            }
            else if (decimalen == -3)
            {
                kolom.DefaultCellStyle.Format = "g";
            }

            // Null or an unknown letter aligns left; the letter is matched without regard to case.
            switch ((uitlijning ?? "L").ToUpperInvariant())
            {
                case "R":
                    kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                case "C":
                    kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                default:
                    kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
            }

            VoegKolomToe(dgv, kolom, naam, kopTekst, breedte, toolTip, alleenLezen);
        }

        /// <summary>
        /// Voegt een knoppenkolom toe; elke regel toont een knop met de tekst.
        /// </summary>
        public static void AddButtonKolom(DataGridView dgv, string naam, string tekst, int breedte, string toolTip)
        {
            ScriptaDataGridViewColumn kolom = new ScriptaDataGridViewColumn(new ScriptaButtonCell { KnopTekst = tekst });
            kolom.SortMode = DataGridViewColumnSortMode.NotSortable;
            kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Button columns have no header text and no data binding, are never sortable, and are
            // always read-only.
            VoegKolomToe(dgv, kolom, naam, "", breedte, toolTip, true);
        }

        /// <summary>
        /// Voegt een vinkjeskolom toe, gebonden aan dataPropertyName.
        /// </summary>
        public static void AddCheckBoxKolom(DataGridView dgv, string naam, string kopTekst, string dataPropertyName, int breedte, string toolTip, bool alleenLezen = false)
        {
            ScriptaDataGridViewColumn kolom = new ScriptaDataGridViewColumn(new DataGridViewCheckBoxCell());
            kolom.DataPropertyName = dataPropertyName;
            kolom.SortMode = DataGridViewColumnSortMode.Automatic;
            // The column is bound and sortable; a ScriptaDataGridView with pubColumnsReadOnly
            // still makes it read-only when alleenLezen is false.
            VoegKolomToe(dgv, kolom, naam, kopTekst, breedte, toolTip, alleenLezen);
        }

        private static void VoegKolomToe(DataGridView dgv, ScriptaDataGridViewColumn kolom, string naam, string kopTekst, int breedte, string toolTip, bool alleenLezen)
        {
            kolom.Name = naam;
            kolom.HeaderText = kopTekst;
            kolom.ToolTipText = toolTip ?? "";

            // Program.ScriptaBreedte marks a technical column; a width of zero or less is shrunk
            // the same way but does not get the ScriptaScriptaBreedte flag.
            if (breedte == Program.ScriptaBreedte || breedte <= 0)
            {
                // Technische kolom: blijft in de lijst (waarden opvraagbaar) maar zo smal mogelijk.
                kolom.ScriptaScriptaBreedte = breedte == Program.ScriptaBreedte;
                // MinimumWidth is lowered first, because a DataGridViewColumn rejects a Width
                // below its MinimumWidth, which defaults to 5.
                kolom.MinimumWidth = 2;
                kolom.Width = 2;
            }
            else
            {
                // The width is given in characters and is multiplied by an estimated pixel width
                // per character. Example: a 9-point font gives round(7.65) = 8, so breedte 10
                // becomes 80 pixels.
                kolom.Width = breedte * TekenBreedte(dgv);
            }

            ScriptaDataGridView sdgv = dgv as ScriptaDataGridView;
            // On a ScriptaDataGridView, the grid-wide pubColumnsReadOnly makes every added column
            // read-only whatever alleenLezen says; a plain DataGridView only uses the parameter.
            kolom.ReadOnly = alleenLezen || (sdgv != null && sdgv.pubColumnsReadOnly);

            // Een eerder (of automatisch) gemaakte kolom met dezelfde naam wordt vervangen.
            if (dgv.Columns.Contains(naam))
            {
                // Remove followed by Add puts the replacement at the end, so the order of the
                // calls decides the column order.
                dgv.Columns.Remove(naam);
            }
            dgv.Columns.Add(kolom);
        }

        private static int TekenBreedte(DataGridView dgv)
        {
            // At least 5 pixels per character, so tiny fonts still give usable columns. Example:
            // an 8.25-point font gives round(7.0125) = 7.
            return Math.Max(5, (int)Math.Round(dgv.Font.Size * 0.85));
        }

        /// <summary>
        /// Markeert regel (true) of haalt de markering weg (false); -1 of een regel buiten de lijst doet niets.
        /// </summary>
        public static void DGVMarkeerRegel(DataGridView dgv, int regel, bool markeer)
        {
            // Rows.Count includes the new-row placeholder when AllowUserToAddRows is on, so that
            // row can be marked as well.
            if (dgv == null || regel < 0 || regel >= dgv.Rows.Count)
            {
                return;
            }
            dgv.Rows[regel].DefaultCellStyle.BackColor = markeer ? kleurGemarkeerd : Color.Empty;
        }

        /// <summary>
        /// Standaardopmaak van een lijst: om en om gekleurde regels, kolomkoppen vet.
        /// </summary>
        public static Task VulKleurtjesAlgemeen(DataGridView dgv)
        {
            dgv.AlternatingRowsDefaultCellStyle.BackColor = kleurOmEnOm;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            // All work is done synchronously; the returned task is already completed.
            return Task.CompletedTask;
        }

        #endregion

        #region Tabbladen

        /// <summary>
        /// Toont het formulier op een nieuw tabblad (ScriptaTabPage, naam en tekst naamTabblad) van de tabcontrol
        /// Program.pubNaamTabcontrolContainerformulier op het open formulier Program.pubNaamContainerFormulierApplicatie.
        /// Sluiten van het formulier sluit het tabblad. Zonder containerformulier wordt het formulier los getoond.
        /// </summary>
        public static Task FormulierOpTabblad(Form formulier, string naamTabblad)
        {
            // Without a configured container form and tab control, the form opens as a normal
            // top-level window and none of the tab bookkeeping applies.
            TabControl tc = ZoekContainerTabControl();
            if (tc == null)
            {
                formulier.Show();
                return Task.CompletedTask;
            }

            // Attaches the activation handler once per TabControl, before the first hosted tab is
            // added.
            VolgTabControl(tc);

            // pubVorigTabblad remembers the tab that was active when this one opened, so
            // SluitTabblad can return there when this tab closes.
            ScriptaTabPage tp = new ScriptaTabPage
            {
                Name = naamTabblad,
                Text = naamTabblad,
                pubVorigTabblad = tc.SelectedTab
            };

            // A form can only be placed inside another control when TopLevel is false; with no
            // border and docked Fill, it fills the tab page like a panel.
            formulier.TopLevel = false;
            formulier.FormBorderStyle = FormBorderStyle.None;
            formulier.Dock = DockStyle.Fill;
            tp.Controls.Add(formulier);

            // A ScriptaForm removes its own tab in OnFormClosing once pubCloseTabPageOnClosing is
            // set; any other form gets an equivalent FormClosing handler here.
            if (formulier is ScriptaForm sf)
            {
                sf.ScriptaNaamTabblad = naamTabblad;
                sf.pubCloseTabPageOnClosing = true;
            }
            else
            {
                formulier.FormClosing += (s, e) =>
                {
                    // When an earlier FormClosing handler cancelled the close, the tab stays.
                    if (!e.Cancel)
                    {
                        VerwijderTabblad(formulier);
                    }
                };
            }

            tc.TabPages.Add(tp);
            // Selecting the tab raises SelectedIndexChanged, but the form has not been shown yet,
            // so the VolgTabControl handler skips it at this point.
            tc.SelectedTab = tp;
            formulier.Show();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Ruimt na het sluiten van formulier formulierNaam zijn tabblad naamTabblad op (als het er nog is).
        /// Andere open formulieren op een gelijknamig tabblad blijven staan.
        /// </summary>
        public static Task FormulierOpTabbladGesloten(string formulierNaam, string naamTabblad)
        {
            // Tabs are matched by tab name, and then by the Name of the form on them, so tabs with
            // the same name are told apart by which one holds the closed form.
            TabControl tc = ZoekContainerTabControl();
            if (tc == null)
            {
                return Task.CompletedTask;
            }

            // Pages are collected first and removed in a second loop, because removing them during
            // the enumeration would change the collection being enumerated.
            List<TabPage> weg = new List<TabPage>();
            foreach (TabPage tp in tc.TabPages)
            {
                if (tp.Name != naamTabblad)
                {
                    continue;
                }
                // An empty tab page with this name is removed too.
                bool leeg = tp.Controls.Count == 0;
                bool gesloten = false;
                foreach (Control c in tp.Controls)
                {
                    // A form counts as closed when it is disposed or being disposed, or when it is
                    // a ScriptaForm whose close went through (Gesloten). A still-open form with
                    // the same name keeps its tab.
                    if (c.Name == formulierNaam && (c.IsDisposed || c.Disposing || (c is ScriptaForm sf && sf.Gesloten)))
                    {
                        gesloten = true;
                    }
                }
                if (leeg || gesloten)
                {
                    weg.Add(tp);
                }
            }
            foreach (TabPage tp in weg)
            {
                SluitTabblad(tc, tp);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Haalt het tabblad weg waarop het formulier staat (aangeroepen bij het sluiten van het formulier).
        /// </summary>
        internal static void VerwijderTabblad(Form formulier)
        {
            // This only acts while the form sits directly on a tab page of a TabControl; a form
            // shown on its own, or already taken off its tab, leaves nothing to do.
            TabPage tp = formulier.Parent as TabPage;
            TabControl tc = tp?.Parent as TabControl;
            if (tc == null)
            {
                return;
            }
            SluitTabblad(tc, tp);
            // A page removed from TabPages is no longer disposed along with the TabControl, so it
            // is disposed together with the form that still sits on it.
            formulier.Disposed += (s, e) => tp.Dispose();
        }

        private static void SluitTabblad(TabControl tc, TabPage tp)
        {
            // Only a ScriptaTabPage carries pubVorigTabblad; for any other page, vorige is null.
            TabPage vorige = (tp as ScriptaTabPage)?.pubVorigTabblad;
            if (tc.SelectedTab == tp)
            {
                // Only the selected tab needs a new selection. The previously active tab is
                // preferred when it is still present and is not this tab itself.
                if (vorige != null && vorige != tp && tc.TabPages.Contains(vorige))
                {
                    tc.SelectedTab = vorige;
                }
                else if (tc.TabPages.Count > 1)
                {
                    // Otherwise a neighbour is selected. Example: closing the tab at index 3
                    // selects index 2, and closing index 0 selects index 1, which becomes index 0
                    // after the removal.
                    tc.SelectedIndex = tc.SelectedIndex > 0 ? tc.SelectedIndex - 1 : 1;
                }
            }
            // De focus mag niet in het te verwijderen tabblad blijven staan (Mono faalt daar anders op).
            Form container = tc.FindForm();
            if (container != null && (tp.ContainsFocus || (container.ActiveControl != null && tp.Contains(container.ActiveControl))))
            {
                container.ActiveControl = tc;
            }
            tc.TabPages.Remove(tp);
        }

        private static TabControl ZoekContainerTabControl()
        {
            // Tabs are only used when Program names both the container form and its tab control.
            if (string.IsNullOrEmpty(Program.pubNaamContainerFormulierApplicatie) || string.IsNullOrEmpty(Program.pubNaamTabcontrolContainerformulier))
            {
                return null;
            }
            // Application.OpenForms is indexed by the form's Name; the result is null while the
            // container form is not open.
            Form container = Application.OpenForms[Program.pubNaamContainerFormulierApplicatie];
            if (container == null)
            {
                return null;
            }
            // The search covers all nested controls and takes the first match; a control with that
            // name that is not a TabControl gives null.
            Control[] gevonden = container.Controls.Find(Program.pubNaamTabcontrolContainerformulier, true);
            return gevonden.Length > 0 ? gevonden[0] as TabControl : null;
        }

        /// <summary>
        /// Formulieren op een tabblad krijgen van Windows geen Activated; bij het kiezen van hun tabblad wordt
        /// die hier doorgegeven (FrmScriptaBasisSelect ververst er zijn lijst op).
        /// </summary>
        private static void VolgTabControl(TabControl tc)
        {
            // HashSet.Add returns false for a control that is already followed, so the handler is
            // attached only once per TabControl.
            if (!gevolgdeTabControls.Add(tc))
            {
                return;
            }
            tc.SelectedIndexChanged += (s, e) =>
            {
                // Only pages of type ScriptaTabPage are handled; selecting any other page raises
                // nothing.
                if (tc.SelectedTab is ScriptaTabPage tp)
                {
                    foreach (Control c in tp.Controls)
                    {
                        // Forms that are not shown, have no window handle yet, or have already
                        // closed do not get Activated.
                        if (c is ScriptaForm sf && sf.Visible && sf.IsHandleCreated && !sf.Gesloten)
                        {
                            sf.TabbladGeactiveerd();
                        }
                    }
                }
            };
            // Dropping the control from the set on Disposed keeps the static set from holding on
            // to disposed TabControls.
            tc.Disposed += (s, e) => gevolgdeTabControls.Remove(tc);
        }

        #endregion

        #region Stamgegevens laden en bewaren

        /// <summary>
        /// Laadt het record met sleutel keyValue (of keyValueString als keyValue kleiner dan 0 is) in de controls
        /// die de formuliervelden van het formulier noemen. prefix "" = Program.ApplicatiePrefix, aantalCijfers -1 =
        /// Program.AantalCijfersClientTabel, vestiging -1 = gedeelde "cc"-tabellen, formulierNaam "" = formulier.Name.
        /// </summary>
        public static async Task LaadStamgegevens(Form formulier, int keyValue, string keyValueString, int vestiging, string prefix,
            int aantalCijfers, string connectString, string formulierNaam, string reserve1, string reserve2, bool reserve3)
        {
            // The boolean result of LaadStamgegevensAsync and the extra parameters are dropped
            // here.
            await LaadStamgegevensAsync(formulier, keyValue, keyValueString, vestiging, prefix, aantalCijfers, connectString, formulierNaam);
        }

        /// <summary>
        /// Als LaadStamgegevens; geeft true als het record gevonden is.
        /// </summary>
        public static async Task<bool> LaadStamgegevensAsync(Form formulier, int keyValue, string keyValueString, int vestiging, string prefix,
            int aantalCijfers, string connectString, string formulierNaam, string reserve1 = "", string reserve2 = "", string reserve3 = "")
        {
            if (string.IsNullOrEmpty(formulierNaam))
            {
                formulierNaam = formulier.Name;
            }
            prefix = string.IsNullOrEmpty(prefix) ? Program.ApplicatiePrefix : prefix;
            // Example: vestiging 1 with aantalCijfers -1 and Program.AantalCijfersClientTabel 2
            // gives "01"; vestiging -1 gives "cc".
            string vestigingString = MaakVestigingString(vestiging, aantalCijfers);
            // Only a negative keyValue switches to keyValueString. Example: -1 with "A12" searches
            // for "A12", while 0 searches for the number 0.
            object sleutel = keyValue >= 0 ? (object)keyValue : keyValueString;

            bool gevonden = false;
            try
            {
                // All tables named in the form's field rows are loaded one after another, each
                // through its own key row.
                DataTable velden = await ZoekFormulierVelden(formulierNaam, null);
                foreach (string tabelBasis in Tabellen(velden))
                {
                    string sleutelVeld = SleutelVeld(velden, tabelBasis);
                    // A table without a key row in the form fields cannot be selected, so it is
                    // skipped.
                    if (sleutelVeld == null)
                    {
                        continue;
                    }
                    string tabel = VolledigeTabelnaam(prefix, vestigingString, tabelBasis);
                    // The key value is passed as the @sleutel parameter; when several rows match,
                    // only the first is loaded.
                    DataTable dt = await SelectAsync("Select * from `" + tabel + "` where `" + sleutelVeld + "` = @sleutel", connectString,
                        new MySqlParameter("@sleutel", sleutel));
                    // A record missing from one table does not stop the others; gevonden becomes
                    // true as soon as any table has the record.
                    if (dt.Rows.Count == 0)
                    {
                        continue;
                    }
                    gevonden = true;
                    DataRow record = dt.Rows[0];
                    foreach (DataRow veld in velden.Rows)
                    {
                        if (Convert.ToString(veld["FormVeldTabel"]) != tabelBasis)
                        {
                            continue;
                        }
                        string kolom = Convert.ToString(veld["FormVeldTabelVeld"]);
                        Control control = ZoekControl(formulier, Convert.ToString(veld["FormVeldControl"]));
                        // Controls that are not on the form, and columns the table does not have,
                        // are skipped without a message.
                        if (control != null && dt.Columns.Contains(kolom))
                        {
                            ZetWaarde(control, record[kolom]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error during loading is shown and reported as not found; controls that were
                // filled before the error keep their new values.
                ScriptaMessageBoxNew.Show("Gegevens konden niet geladen worden: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", formulierNaam);
                return false;
            }
            return gevonden;
        }

        /// <summary>
        /// Bewaart de controls uit de formuliervelden van het formulier in de tabel(len): bijwerken als het record
        /// met de sleutel bestaat, anders toevoegen. vestigingString "cc" = gedeelde tabellen.
        /// </summary>
        public static Task SaveStamgegens2014Async(Form formulier, string vestigingString, string prefix, string formulierNaam)
        {
            // The prefix and the form name default to Program.ApplicatiePrefix and the form's
            // Name; the empty connect string means Program.ConnectString (see Verbinding).
            return BewaarAsync(formulier, string.IsNullOrEmpty(formulierNaam) ? formulier.Name : formulierNaam,
                string.IsNullOrEmpty(prefix) ? Program.ApplicatiePrefix : prefix, vestigingString, "");
        }

        /// <summary>
        /// Als SaveStamgens2014Async met de vestiging als nummer (-1 = gedeelde "cc"-tabellen).
        /// </summary>
        public static Task SaveStamgegevens2014Async(Form formulier, string formulierNaam, string connectString = "", int vestiging = -1)
        {
            // aantalCijfers -1 takes the digit count from Program.AantalCijfersClientTabel, or 2
            // when that is not set.
            return BewaarAsync(formulier, string.IsNullOrEmpty(formulierNaam) ? formulier.Name : formulierNaam,
                Program.ApplicatiePrefix, MaakVestigingString(vestiging, -1), connectString);
        }

        private static async Task BewaarAsync(Form formulier, string formulierNaam, string prefix, string vestigingString, string connectString)
        {
            try
            {
                DataTable velden = await ZoekFormulierVelden(formulierNaam, null);
                // Without form fields nothing is written, and pubWijzigingenBewaren keeps its
                // value.
                if (velden.Rows.Count == 0)
                {
                    ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + formulierNaam + ", niets bewaard", "", MessageBoxButtons.OK, MessageBoxIcon.Warning, true, "", formulierNaam);
                    return;
                }

                foreach (string tabelBasis in Tabellen(velden))
                {
                    string tabel = VolledigeTabelnaam(prefix, vestigingString, tabelBasis);
                    // Tables are saved one after another, each on its own connection. When a table
                    // stops on invalid input, the tables saved before it stay saved and the
                    // remaining ones are not written.
                    if (!await BewaarTabelAsync(formulier, velden, tabelBasis, tabel, connectString))
                    {
                        return;
                    }
                }

                // The unsaved-changes flag is cleared only after every table of the form has been
                // saved.
                if (formulier is ScriptaForm sf)
                {
                    sf.pubWijzigingenBewaren = false;
                }
            }
            catch (Exception ex)
            {
                // An exception in any table is shown and leaves pubWijzigingenBewaren unchanged.
                ScriptaMessageBoxNew.Show("Bewaren niet gelukt: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", formulierNaam);
            }
        }

        private static async Task<bool> BewaarTabelAsync(Form formulier, DataTable velden, string tabelBasis, string tabel, string connectString)
        {
            // Kolomtypen uit de database bepalen hoe de tekst van een control omgezet wordt.
            DataTable kolommen = await SelectAsync("Show columns from `" + tabel + "`", connectString);
            // Column info is keyed case-insensitively, so a form-field column name in a different
            // case still matches. SHOW COLUMNS gives each column's Field and Type, for example
            // varchar(50) or int(11), and the Type picks the conversion in LeesWaarde.
            Dictionary<string, DataRow> kolomInfo = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow k in kolommen.Rows)
            {
                kolomInfo[Convert.ToString(k["Field"])] = k;
            }

            string sleutelVeld = SleutelVeld(velden, tabelBasis);
            Control sleutelControl = null;
            object sleutelWaarde = null;
            List<string> namen = new List<string>();
            List<MySqlParameter> parameters = new List<MySqlParameter>();

            foreach (DataRow veld in velden.Rows)
            {
                if (Convert.ToString(veld["FormVeldTabel"]) != tabelBasis)
                {
                    continue;
                }
                string kolom = Convert.ToString(veld["FormVeldTabelVeld"]);
                string controlNaam = Convert.ToString(veld["FormVeldControl"]);
                Control control = ZoekControl(formulier, controlNaam);
                // Field rows whose control is missing, or whose column the table lacks, are left
                // out of the statement.
                if (control == null || !kolomInfo.ContainsKey(kolom))
                {
                    continue;
                }

                string type = Convert.ToString(kolomInfo[kolom]["Type"]);
                // A non-empty FormVeldType overrides the database type, for example to treat a
                // text column as a number or a date.
                if (velden.Columns.Contains("FormVeldType") && Convert.ToString(veld["FormVeldType"]) != "")
                {
                    type = Convert.ToString(veld["FormVeldType"]);
                }

                object waarde;
                // The first invalid value stops this table: nothing of it is written, the control
                // gets focus, and false makes BewaarAsync skip the remaining tables.
                if (!LeesWaarde(control, type, out waarde))
                {
                    ScriptaMessageBoxNew.Show(string.Format("Een ongeldige waarde is ingevuld in {0}, bewaren afgebroken", controlNaam), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, true, "", formulier.Name);
                    control.Focus();
                    return false;
                }

                // The key column is kept apart: it becomes the WHERE value of an update, or it is
                // added last to an insert, but only when it has a value.
                if (string.Equals(kolom, sleutelVeld, StringComparison.OrdinalIgnoreCase))
                {
                    sleutelControl = control;
                    sleutelWaarde = waarde;
                    continue;
                }
                namen.Add(kolom);
                // Parameters are numbered by position, so @p0 belongs to namen[0]; the key
                // parameter added later is named @sleutel and does not shift this numbering.
                parameters.Add(new MySqlParameter("@p" + parameters.Count, waarde));
            }

            // Null, DBNull, empty text, or a whole number of 0 or below counts as no key, which
            // leads to an insert. Example: with an empty key text box on an int column, LeesWaarde
            // returns DBNull, so sleutelLeeg is true.
            bool sleutelLeeg = sleutelWaarde == null || sleutelWaarde == DBNull.Value || Convert.ToString(sleutelWaarde) == "" ||
                               ((sleutelWaarde is int || sleutelWaarde is long) && Convert.ToInt64(sleutelWaarde) <= 0);

            bool bestaat = false;
            // Without a key field, or without a key value, no existence check runs and the record
            // is inserted.
            if (sleutelVeld != null && !sleutelLeeg)
            {
                DataTable aantal = await SelectAsync("Select count(*) from `" + tabel + "` where `" + sleutelVeld + "` = @sleutel", connectString,
                    new MySqlParameter("@sleutel", sleutelWaarde));
                // count(*) returns one row with one value; anything above zero means the record is
                // updated.
                bestaat = Convert.ToInt64(aantal.Rows[0][0]) > 0;
            }

            if (bestaat)
            {
                // When only the key is mapped there is nothing to set, and the existing record
                // counts as saved.
                if (namen.Count == 0)
                {
                    return true;
                }
                List<string> sets = new List<string>();
                for (int i = 0; i < namen.Count; i++)
                {
                    // Example: namen [Naam, Plaats] gives `Naam` = @p0, `Plaats` = @p1.
                    sets.Add("`" + namen[i] + "` = @p" + i);
                }
                parameters.Add(new MySqlParameter("@sleutel", sleutelWaarde));
                await UitvoerenAsync("Update `" + tabel + "` set " + string.Join(", ", sets) + " where `" + sleutelVeld + "` = @sleutel", connectString, parameters);
            }
            else
            {
                List<string> waarden = new List<string>();
                for (int i = 0; i < namen.Count; i++)
                {
                    waarden.Add("@p" + i);
                }
                // A filled key that does not exist yet is inserted with that value; an empty key
                // is left out of the column list, so the database supplies the value.
                if (sleutelVeld != null && !sleutelLeeg)
                {
                    namen.Add(sleutelVeld);
                    waarden.Add("@sleutel");
                    parameters.Add(new MySqlParameter("@sleutel", sleutelWaarde));
                }
                string sql = "Insert into `" + tabel + "` (" + string.Join(", ", WrapNamen(namen)) + ") values (" + string.Join(", ", waarden) + ")";
                // UitvoerenAsync returns the command's LastInsertedId. When this is 0 or less, for
                // example on a table without an auto-number, nothing is written back.
                long nieuwID = await UitvoerenAsync(sql, connectString, parameters);

                // Een automatisch genummerde sleutel komt terug in het formulier.
                if (sleutelLeeg && nieuwID > 0)
                {
                    if (sleutelControl != null)
                    {
                        ZetWaarde(sleutelControl, nieuwID);
                    }
                    // pubKeyValueInt is an int, so an id above int.MaxValue only reaches the key
                    // control.
                    if (formulier is ScriptaForm sf && nieuwID <= int.MaxValue)
                    {
                        sf.pubKeyValueInt = (int)nieuwID;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Puts backticks around each name for the INSERT column list.
        /// </summary>
        private static IEnumerable<string> WrapNamen(List<string> namen)
        {
            foreach (string n in namen)
            {
                yield return "`" + n + "`";
            }
        }

        private static List<string> Tabellen(DataTable velden)
        {
            List<string> tabellen = new List<string>();
            foreach (DataRow dr in velden.Rows)
            {
                string t = Convert.ToString(dr["FormVeldTabel"]);
                // Empty table names are skipped, and each table is listed once in order of first
                // appearance; this is also the order in which tables are loaded and saved.
                if (t != "" && !tabellen.Contains(t))
                {
                    tabellen.Add(t);
                }
            }
            return tabellen;
        }

        private static string SleutelVeld(DataTable velden, string tabelBasis)
        {
            foreach (DataRow dr in velden.Rows)
            {
                string key = Convert.ToString(dr["FormVeldKey"]);
                // The first row of the table whose FormVeldKey is "1" or "true" (in any case)
                // gives the key column; any later key rows are ignored.
                if (Convert.ToString(dr["FormVeldTabel"]) == tabelBasis && (key == "1" || key.Equals("true", StringComparison.OrdinalIgnoreCase)))
                {
                    return Convert.ToString(dr["FormVeldTabelVeld"]);
                }
            }
            return null;
        }

        /// <summary>
        /// vestiging -1 = "cc" (gedeelde tabellen), anders het nummer aangevuld tot aantalCijfers
        /// (-1 = Program.AantalCijfersClientTabel).
        /// </summary>
        private static string MaakVestigingString(int vestiging, int aantalCijfers)
        {
            if (vestiging < 0)
            {
                return "cc";
            }
            if (aantalCijfers <= 0)
            {
                // Example: vestiging 7 with 3 digits gives "007", and with no count configured
                // anywhere it gives "07". PadLeft never shortens, so 123 with 2 digits stays
                // "123".
                aantalCijfers = Program.AantalCijfersClientTabel > 0 ? Program.AantalCijfersClientTabel : 2;
            }
            return vestiging.ToString().PadLeft(aantalCijfers, '0');
        }

        /// <summary>
        /// FormVeldTabel is de tabelnaam zonder prefix en vestiging ("Kilometers" wordt "MA01Kilometers");
        /// een naam die met "cc" begint is een gedeelde tabel ("ccVestigingen" wordt "MAccVestigingen"),
        /// een naam die al met prefix plus vestiging begint blijft zoals hij is.
        /// </summary>
        internal static string VolledigeTabelnaam(string prefix, string vestigingString, string tabelBasis)
        {
            // The cc test is ordinal and therefore case-sensitive.
            if (tabelBasis.StartsWith("cc", StringComparison.Ordinal))
            {
                return prefix + tabelBasis;
            }
            // Example: with prefix MA, "MA03Kilometers" stays as it is because the two characters
            // after the prefix are digits. "MAKilometers" does not pass this test and becomes
            // "MA01MAKilometers" for vestiging "01". The length test requires at least one
            // character after the prefix and the two marker characters.
            if (tabelBasis.Length > prefix.Length + 2 && tabelBasis.StartsWith(prefix, StringComparison.Ordinal))
            {
                string rest = tabelBasis.Substring(prefix.Length, 2);
                if (rest == "cc" || (char.IsDigit(rest[0]) && char.IsDigit(rest[1])))
                {
                    return tabelBasis;
                }
            }
            return prefix + vestigingString + tabelBasis;
        }

        private static Control ZoekControl(Form formulier, string naam)
        {
            if (string.IsNullOrEmpty(naam))
            {
                return null;
            }
            // The search goes through nested containers too and takes the first control with that
            // name.
            Control[] gevonden = formulier.Controls.Find(naam, true);
            return gevonden.Length > 0 ? gevonden[0] : null;
        }

        private static void ZetWaarde(Control control, object waarde)
        {
            // The type tests run in this order and the first match wins, so a control matching
            // several types is handled by the earliest branch.
            if (control is MultiColumnComboBox mcb)
            {
                mcb.SelectedValue = waarde;
            }
            else if (control is ComboBox cb)
            {
                cb.SelectedValue = waarde;
            }
            else if (control is CheckBox chk)
            {
                chk.Checked = NaarBool(waarde);
            }
            else if (control is DateTimePicker dtp)
            {
                // A null, DBNull or out-of-range date leaves the picker at its current value,
                // since setting Value outside MinDate..MaxDate throws.
                if (waarde is DateTime d && d >= dtp.MinDate && d <= dtp.MaxDate)
                {
                    dtp.Value = d;
                }
            }
            else if (control is ScriptaTextBox stb)
            {
                stb.Text = AlsTekst(waarde, stb.ScriptaDatumVeld, stb.ScriptaTijdVeld);
                stb.TextOld = stb.Text;
            }
            else
            {
                control.Text = AlsTekst(waarde, false, false);
            }
        }

        private static string AlsTekst(object waarde, bool datumVeld, bool tijdVeld)
        {
            if (waarde == null || waarde == DBNull.Value)
            {
                return "";
            }
            if (waarde is DateTime d)
            {
                // Example: a value at 14:30 in a time-only field gives the short time; in a date
                // field, or at midnight, only the short date is shown; otherwise the full date and
                // time appear in the current culture.
                if (tijdVeld && !datumVeld)
                {
                    return d.ToShortTimeString();
                }
                return datumVeld || d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString();
            }
            if (waarde is TimeSpan ts)
            {
                // MySQL TIME values arrive as TimeSpan and are shown as hours and minutes, without
                // seconds.
                return ts.ToString(@"hh\:mm");
            }
            return Convert.ToString(waarde, CultureInfo.CurrentCulture);
        }

        private static bool NaarBool(object waarde)
        {
            if (waarde == null || waarde == DBNull.Value)
            {
                return false;
            }
            if (waarde is bool b)
            {
                return b;
            }
            // Any other value is compared as text: 1, true or ja (in any case) gives true, and
            // everything else, including 0 and -1, gives false.
            string s = Convert.ToString(waarde, CultureInfo.InvariantCulture).Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("ja", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Zet de inhoud van een control om naar een parameterwaarde voor kolomtype type; false bij een ongeldige invoer.
        /// </summary>
        private static bool LeesWaarde(Control control, string type, out object waarde)
        {
            type = (type ?? "").ToLowerInvariant();
            // The type is lower-cased and matched by prefix; the default DBNull is what an empty
            // date or number field saves.
            waarde = DBNull.Value;

            if (control is ComboBox cb)
            {
                // A ComboBox with nothing selected saves DBNull. List, check box and date picker
                // controls ignore the column type.
                waarde = cb.SelectedValue ?? (object)DBNull.Value;
                return true;
            }
            if (control is CheckBox chk)
            {
                waarde = chk.Checked;
                return true;
            }
            if (control is DateTimePicker dtp)
            {
                waarde = dtp.Value;
                return true;
            }

            string tekst = control.Text.Trim();
            ScriptaTextBox stb = control as ScriptaTextBox;
            // A ScriptaTextBox marked as a date or time field overrides the column type, so a text
            // column can still receive a checked date.
            bool datum = type.StartsWith("date") || type.StartsWith("timestamp") || (stb != null && (stb.ScriptaDatumVeld || stb.ScriptaDatumTijdVeld));
            bool tijd = type == "time" || (stb != null && stb.ScriptaTijdVeld && !stb.ScriptaDatumVeld && !stb.ScriptaDatumTijdVeld);
            // tinyint(1) is treated as boolean and excluded from whole numbers; other tinyint
            // sizes stay whole numbers.
            bool logisch = type.StartsWith("tinyint(1)") || type.StartsWith("bool") || type.StartsWith("bit");
            bool geheel = !logisch && (type.StartsWith("int") || type.StartsWith("bigint") || type.StartsWith("smallint") || type.StartsWith("mediumint") || type.StartsWith("tinyint"));
            bool getal = type.StartsWith("double") || type.StartsWith("decimal") || type.StartsWith("float") || (stb != null && stb.ScriptaDoubleVeld);

            // Time is checked before date, so a time-only text box wins over a date column type;
            // timestamp goes to date because time needs an exact type match.
            if (tijd)
            {
                if (tekst == "")
                {
                    return true;
                }
                TimeSpan ts;
                DateTime dt;
                // A plain time such as 14:30 parses as TimeSpan; text that only DateTime
                // understands, such as 2:30 PM in an English culture, gives its time of day.
                if (TimeSpan.TryParse(tekst, out ts))
                {
                    waarde = ts;
                    return true;
                }
                if (DateTime.TryParse(tekst, out dt))
                {
                    waarde = dt.TimeOfDay;
                    return true;
                }
                return false;
            }
            if (datum)
            {
                if (tekst == "")
                {
                    return true;
                }
                DateTime d;
                // Parsed with the current culture, so the order of day and month follows the
                // user's settings, just as in TestDatum.
                if (DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                {
                    waarde = d;
                    return true;
                }
                return false;
            }
            if (logisch)
            {
                // Boolean text follows NaarBool: anything other than 1, true or ja saves false, so
                // boolean input is never rejected.
                waarde = NaarBool(tekst);
                return true;
            }
            if (geheel)
            {
                if (tekst == "")
                {
                    return true;
                }
                long l;
                // NumberStyles.Integer allows a sign and surrounding spaces but no separators, so
                // "12,5" or "1.000" in an integer column stops the save.
                if (long.TryParse(tekst, NumberStyles.Integer, CultureInfo.CurrentCulture, out l))
                {
                    waarde = l;
                    return true;
                }
                return false;
            }
            if (getal)
            {
                if (tekst == "")
                {
                    return true;
                }
                double g;
                if (LeesGetal(tekst, out g))
                {
                    waarde = g;
                    return true;
                }
                return false;
            }

            // Other types save the untrimmed text as a string, and empty text as an empty string.
            waarde = control.Text;
            return true;
        }

        /// <summary>
        /// Getal met komma of punt als decimaalteken (Program.PuntAlsDecimaalTeken bepaalt welk eerst geprobeerd wordt).
        /// </summary>
        private static bool LeesGetal(string tekst, out double getal)
        {
            NumberFormatInfo punt = CultureInfo.InvariantCulture.NumberFormat;
            NumberFormatInfo komma = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };
            NumberFormatInfo eerste = Program.PuntAlsDecimaalTeken ? punt : komma;
            NumberFormatInfo tweede = Program.PuntAlsDecimaalTeken ? komma : punt;
            // Example with PuntAlsDecimaalTeken false: "12,5" tries the comma format first and
            // gives 12.5. "12.5" and "1.234" contain no comma but do contain a point, so they go
            // straight to the point format and give 12.5 and 1.234. "1.234,5" contains a comma and
            // gives 1234.5.
            if (tekst.Contains(eerste.NumberDecimalSeparator) || !tekst.Contains(tweede.NumberDecimalSeparator))
            {
                if (double.TryParse(tekst, NumberStyles.Number, eerste, out getal))
                {
                    return true;
                }
            }
            return double.TryParse(tekst, NumberStyles.Number, tweede, out getal);
        }

        private static string Verbinding(string connectString)
        {
            // An empty connect string means the application's default connection.
            return string.IsNullOrEmpty(connectString) ? Program.ConnectString : connectString;
        }

        private static async Task<DataTable> SelectAsync(string sql, string connectString, params MySqlParameter[] parameters)
        {
            // Each query opens and closes its own connection; the table is filled from the reader
            // and returned once the connection is closed.
            DataTable dt = new DataTable("Terug");
            using (MySqlConnection con = new MySqlConnection(Verbinding(connectString)))
            {
                await con.OpenAsync();
                using (MySqlCommand cmd = new MySqlCommand(sql, con))
                {
                    // With no parameters, as for SHOW COLUMNS, AddRange adds nothing.
                    cmd.Parameters.AddRange(parameters);
                    using (System.Data.Common.DbDataReader lezer = await cmd.ExecuteReaderAsync())
                    {
                        dt.Load(lezer);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Voert een opdracht uit en geeft het laatst toegevoegde automatische nummer terug.
        /// </summary>
        private static async Task<long> UitvoerenAsync(string sql, string connectString, List<MySqlParameter> parameters)
        {
            using (MySqlConnection con = new MySqlConnection(Verbinding(connectString)))
            {
                await con.OpenAsync();
                using (MySqlCommand cmd = new MySqlCommand(sql, con))
                {
                    cmd.Parameters.AddRange(parameters.ToArray());
                    await cmd.ExecuteNonQueryAsync();
                    // The value is read from the command before the connection closes; only the
                    // insert path of BewaarTabelAsync uses it as a new id.
                    return cmd.LastInsertedId;
                }
            }
        }

        #endregion

        #region Keuzelijsten

        /// <summary>
        /// Maakt op het formulier een MultiColumnComboBox met naam naamMcb op de plaats van het voorbeeld-tekstvak
        /// (dat verborgen wordt), gevuld met dt. kolommen: per regel {veld, kop, breedte}; breedte 0 = niet tonen.
        /// </summary>
        public static void MaakMcb(Form formulier, TextBox voorbeeld, DataTable dt, string naamMcb, string[,] kolommen,
            string valueMember, string displayMember, ToolTip toolTip)
        {
            // Calling again with the same name replaces the earlier box among the form's direct
            // children.
            Control oud = formulier.Controls[naamMcb];
            if (oud != null)
            {
                formulier.Controls.Remove(oud);
                oud.Dispose();
            }

            // The box becomes a direct child of the form, at the sample's position converted to
            // form coordinates, and takes over the sample's width, font, tab order, anchor and
            // enabled state.
            MultiColumnComboBox mcb = new MultiColumnComboBox
            {
                Name = naamMcb,
                Location = PlaatsOpFormulier(formulier, voorbeeld),
                Width = voorbeeld.Width,
                Font = voorbeeld.Font,
                TabIndex = voorbeeld.TabIndex,
                Anchor = voorbeeld.Anchor,
                Enabled = voorbeeld.Enabled
            };

            for (int i = 0; i < kolommen.GetLength(0); i++)
            {
                // Example: row {"Naam", "Name", "150"} gives a 150-pixel column headed Name. A
                // failed TryParse sets breedte to 0, hence the reset to 100 for a non-numeric
                // value. A missing third value also gives 100, and a missing second value uses the
                // field name as the header.
                int breedte = 100;
                if (kolommen.GetLength(1) > 2 && !int.TryParse(kolommen[i, 2], out breedte))
                {
                    breedte = 100;
                }
                mcb.Kolommen.Add(new MultiColumnComboColumn
                {
                    Veld = kolommen[i, 0],
                    Kop = kolommen.GetLength(1) > 1 ? kolommen[i, 1] : kolommen[i, 0],
                    Breedte = breedte
                });
            }

            formulier.Controls.Add(mcb);
            // The sample's containers are siblings of the box on the form, so BringToFront puts
            // the box in front of them.
            mcb.BringToFront();
            mcb.DisplayMember = displayMember;
            mcb.ValueMember = valueMember;
            mcb.DataSource = dt;
            if (voorbeeld.Text != "")
            {
                // The sample's text is taken as the value to select at the start.
                mcb.SelectedValue = voorbeeld.Text;
            }

            if (toolTip != null)
            {
                // GetToolTip returns an empty string for a control without a tip, so only an
                // existing tip is copied.
                string tekst = toolTip.GetToolTip(voorbeeld);
                if (tekst != "")
                {
                    toolTip.SetToolTip(mcb, tekst);
                }
            }
            voorbeeld.Visible = false;
        }

        /// <summary>
        /// Als MaakMcb; false als er geen gegevens of geen voorbeeld zijn.
        /// </summary>
        public static Task<bool> MaakMcbAsync(Form formulier, TextBox voorbeeld, DataTable dt, string naamMcb, string[,] kolommen,
            string valueMember, string displayMember, ToolTip toolTip)
        {
            // An empty but non-null DataTable still builds the box and returns true.
            if (formulier == null || voorbeeld == null || dt == null)
            {
                return Task.FromResult(false);
            }
            MaakMcb(formulier, voorbeeld, dt, naamMcb, kolommen, valueMember, displayMember, toolTip);
            return Task.FromResult(true);
        }

        private static Point PlaatsOpFormulier(Form formulier, Control control)
        {
            if (control.Parent == formulier)
            {
                return control.Location;
            }
            // With window handles, the position is converted through screen coordinates, which
            // takes the containers' borders and client areas into account.
            if (formulier.IsHandleCreated && control.Parent != null && control.Parent.IsHandleCreated)
            {
                return formulier.PointToClient(control.Parent.PointToScreen(control.Location));
            }
            // Without handles, locations are summed up the parent chain. Example: a sample at (10,
            // 5) in a panel at (20, 40) on the form gives (30, 45).
            Point p = control.Location;
            for (Control c = control.Parent; c != null && c != formulier; c = c.Parent)
            {
                p.Offset(c.Location);
            }
            return p;
        }

        #endregion

        #region Velden en conversies

        /// <summary>
        /// Bij het laden: teksten in de taal van Program.pubTaalCode, en velden met ScriptaVeld (technische velden)
        /// alleen zichtbaar voor Scripta-medewerkers, in de kleur kleur.
        /// </summary>
        public static void ScriptaVelden(Form formulier, Color kleur)
        {
            // Tooltips are only set on a ScriptaForm, using its shared ToolTip; on other forms tt
            // is null and only texts and visibility change.
            ToolTip tt = (formulier as ScriptaForm)?.ToolTipScripta;
            foreach (Control c in AlleControls(formulier))
            {
                bool scriptaVeld = false;
                // Text boxes only get a tooltip, while labels, buttons and check boxes also get a
                // text; grids, panels and tab controls only carry the ScriptaVeld flag.
                if (c is ScriptaTextBox tb)
                {
                    scriptaVeld = tb.ScriptaVeld;
                    ZetTooltip(tt, c, tb.ScriptaToolTipENG);
                }
                else if (c is ScriptaLabel lbl)
                {
                    scriptaVeld = lbl.ScriptaVeld;
                    ZetTaal(c, lbl.ScriptaTextDUT, lbl.ScriptaTextENG, lbl.ScriptaTextGER);
                    ZetTooltip(tt, c, lbl.ScriptaToolTipENG);
                }
                else if (c is ScriptaButton kn)
                {
                    scriptaVeld = kn.ScriptaVeld;
                    ZetTaal(c, kn.ScriptaTextDUT, kn.ScriptaTextENG, kn.ScriptaTextGER);
                    ZetTooltip(tt, c, kn.ScriptaToolTipENG);
                }
                else if (c is ScriptaCheckBox cb)
                {
                    scriptaVeld = cb.ScriptaVeld;
                    ZetTaal(c, cb.ScriptaTextDUT, cb.ScriptaTextENG, cb.ScriptaTextGER);
                    ZetTooltip(tt, c, cb.ScriptaToolTipENG);
                }
                else if (c is ScriptaDataGridView dgv)
                {
                    scriptaVeld = dgv.ScriptaVeld;
                }
                else if (c is ScriptaPanel pnl)
                {
                    scriptaVeld = pnl.ScriptaVeld;
                }
                else if (c is ScriptaTabControl tc)
                {
                    scriptaVeld = tc.ScriptaVeld;
                }

                if (scriptaVeld)
                {
                    // For staff the field stays visible and gets the colour; for everybody else it
                    // is hidden, and its child controls with it.
                    if (Program.ScriptaMedewerker)
                    {
                        c.BackColor = kleur;
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Walks depth-first, yielding each control before its children.
        /// </summary>
        private static IEnumerable<Control> AlleControls(Control ouder)
        {
            foreach (Control c in ouder.Controls)
            {
                yield return c;
                // Een formulier op een tabblad van dit formulier regelt zijn eigen velden.
                if (!(c is Form))
                {
                    foreach (Control kind in AlleControls(c))
                    {
                        yield return kind;
                    }
                }
            }
        }

        private static string Taal()
        {
            // A missing language code means NL; the code is trimmed and upper-cased before the
            // prefix checks.
            return (Program.pubTaalCode ?? "NL").Trim().ToUpperInvariant();
        }

        private static void ZetTaal(Control c, string dut, string eng, string ger)
        {
            string taal = Taal();
            // EN… picks English, DE… or GER… picks German, and anything else picks Dutch; an empty
            // text for the chosen language keeps the designer text.
            string tekst = taal.StartsWith("EN") ? eng : taal.StartsWith("DE") || taal.StartsWith("GER") ? ger : dut;
            if (!string.IsNullOrEmpty(tekst))
            {
                c.Text = tekst;
            }
        }

        private static void ZetTooltip(ToolTip tt, Control c, string toolTipEng)
        {
            // English tooltips are set only when the language is English; other languages keep the
            // designer tooltips.
            if (tt != null && !string.IsNullOrEmpty(toolTipEng) && Taal().StartsWith("EN"))
            {
                tt.SetToolTip(c, toolTipEng);
            }
        }

        /// <summary>
        /// True als het tekstvak een geldige datum bevat; een leeg tekstvak is geldig als leegToegestaan.
        /// </summary>
        public static bool TestDatum(TextBox tb, bool leegToegestaan = false)
        {
            string tekst = tb.Text.Trim();
            if (tekst == "")
            {
                return leegToegestaan;
            }
            DateTime d;
            // Uses the current culture like LeesWaarde does for date fields, so text that passes
            // here also passes when it is saved to a date column.
            return DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out d);
        }

        /// <summary>
        /// Laat een map kiezen en zet het pad in het tekstvak.
        /// </summary>
        public static void ScriptaFolderBrowser(TextBox tb)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog starts at the path already in the box; Cancel leaves the text
                // unchanged.
                fbd.SelectedPath = tb.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    tb.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Legt een foutmelding vast in MAccFoutmeldingen (Gebruiker, Melding, Bron, Extra, Computer, Datum).
        /// Lukt dat niet, dan gaat de melding naar de trace-uitvoer.
        /// </summary>
        public static async Task ScriptaFoutmeldingAsync(string melding, string bron, string extra)
        {
            try
            {
                // Uses the default connection (empty connect string) and the local machine time.
                await UitvoerenAsync("Insert into MAccFoutmeldingen (Gebruiker, Melding, Bron, Extra, Computer, Datum) values (@gebruiker, @melding, @bron, @extra, @computer, @datum)", "",
                    new List<MySqlParameter>
                    {
                        new MySqlParameter("@gebruiker", Program.Gebruiker ?? ""),
                        new MySqlParameter("@melding", melding ?? ""),
                        new MySqlParameter("@bron", bron ?? ""),
                        new MySqlParameter("@extra", extra ?? ""),
                        new MySqlParameter("@computer", Environment.MachineName),
                        new MySqlParameter("@datum", DateTime.Now)
                    });
            }
            catch (Exception ex)
            {
                // Any failure to log, such as a missing table or no connection, goes to the trace
                // output, so the caller gets no exception from this method.
                Trace.WriteLine("Foutmelding niet vastgelegd (" + ex.Message + "): " + bron + ": " + melding + " " + extra);
            }
        }

        /// <summary>
        /// Mapdeel van een bestandsnaam (zonder afsluitend scheidingsteken); werkt met \ en /.
        /// </summary>
        public static string ExtractDirnaam(this string bestandsnaam)
        {
            if (string.IsNullOrEmpty(bestandsnaam))
            {
                return "";
            }
            // Example: "C:\data\x.txt" gives "C:\data" and "/tmp/a" gives "/tmp"; a bare file name
            // gives "".
            int positie = bestandsnaam.LastIndexOfAny(new[] { '\\', '/' });
            return positie < 0 ? "" : bestandsnaam.Substring(0, positie);
        }

        /// <summary>
        /// Omzetten naar int; standaard als het niet lukt.
        /// </summary>
        public static int ScriptaConvertToInt32(object waarde, int standaard = 0)
        {
            if (waarde == null || waarde == DBNull.Value)
            {
                return standaard;
            }
            if (waarde is int i)
            {
                return i;
            }
            // Other values go through invariant text, so a long of 5 gives 5, while a double of
            // 12.5 gives the default because integer parsing allows no decimal point.
            return ScriptaConvertToInt32(Convert.ToString(waarde, CultureInfo.InvariantCulture), standaard);
        }

        /// <summary>
        /// Omzetten naar int; standaard als het niet lukt.
        /// </summary>
        public static int ScriptaConvertToInt32(this string waarde, int standaard = 0)
        {
            int uitkomst;
            // Parsed with the invariant culture after trimming: " 42 " gives 42 and "-7" gives -7,
            // while "1,000" or a number beyond the int range gives the default.
            if (waarde != null && int.TryParse(waarde.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out uitkomst))
            {
                return uitkomst;
            }
            return standaard;
        }

        #endregion
    }
}
