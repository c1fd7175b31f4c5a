/*
 * Base list form that fills the grid dgvSelect, colours its rows, shows the row count and keeps
 * the scroll position. Derived forms override VulDGVAsync and the hooks Nieuw, VulKleurtjes and
 * the grid handlers. Fills start from Load, from Activated when a flag asks for one, from the
 * Ververs button and from the Actief/Alles radio buttons, and each of these goes through
 * VoerUitAsync. Both fill paths, VulDGVAsync and the re-query in VerversAsync, end in
 * NaVullenAsync, so colours, count and scroll position are set in one place after every fill.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Basis van de lijstformulieren: titel, knoppen Sluiten/Ververs/Nieuw, filter Actief/Alles, aantal regels
    /// en de lijst dgvSelect (via _bindingSource aan dtData, of aan de DataSource die het afgeleide formulier zet).
    /// Afgeleide formulieren vullen de lijst in VulDGVAsync en eindigen met base.VulDGVAsync().
    /// </summary>
    public class FrmScriptaBasisSelect : ScriptaForm
    {
        private IContainer components;
        /// <summary>
        /// Set once the first fill started from Load has finished, whether or not it succeeded.
        /// Until then Activated and the filter radio buttons do nothing, so the grid is not filled
        /// twice at startup.
        /// </summary>
        private bool geladen;

        protected ScriptaDataGridView dgvSelect;
        /// <summary>
        /// Default data for the grid. It is only bound when the grid has no DataSource at the
        /// moment VulDGVAsync runs.
        /// </summary>
        protected DataTable dtData;
        protected BindingSource _bindingSource;
        protected GroupBox gbActief;
        protected RadioButton rbActief;
        protected RadioButton rbAlles;
        protected ScriptaTextBox tbFormulierNaam;
        protected ScriptaButton knScriptaSluiten;
        protected ScriptaButton knScriptaVervers;
        protected ScriptaButton knScriptaNieuw;
        protected ScriptaButton knScriptaToon;
        protected ScriptaLabel lblScriptaAantal;
        protected ScriptaTextBox tbScriptaAantal;

        /// <summary>
        /// Index van de gemarkeerde regel, -1 is geen.
        /// </summary>
        public int RegelNummerGemarkeerd = -1;
        /// <summary>
        /// Top visible row to restore after a fill. VerversAsync and cell clicks save it, and
        /// NaVullenAsync applies it only if it is below the new row count.
        /// </summary>
        public int pubFirstDisplayScrollingRowIndex = -1;
        protected int proFirstDisplayScrollingRowIndex = -1;
        protected bool protLoadEventCompleted;

        /// <summary>
        /// True: de knop Ververs gebruikt VerversAsync, anders Ververs.
        /// </summary>
        public bool pubGebruikDGVAsync;

        /// <summary>
        /// True: VerversAsync voert dgvSelect.pubSQLDGV opnieuw uit in plaats van VulDGVAsync.
        /// </summary>
        public bool pubRefreshDGVDataTable;

        /// <summary>
        /// True: de volgende activering ververst de lijst (eenmalig).
        /// </summary>
        public bool pubVerversDGVonActivated;

        /// <summary>
        /// True: de volgende activering vult de lijst opnieuw met VulDGVAsync (eenmalig).
        /// </summary>
        public bool pubVulDGVonActivated;

        public FrmScriptaBasisSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds dtData through _bindingSource only while the grid has no source, so a DataSource
        /// that a derived form set earlier is kept. Overrides fill their data first and then call
        /// this method to get colours, count and scroll position.
        /// </summary>
        protected virtual async Task VulDGVAsync()
        {
            if (dgvSelect.DataSource == null)
            {
                _bindingSource.DataSource = dtData;
                dgvSelect.DataSource = _bindingSource;
            }
            await NaVullenAsync();
        }

        /// <summary>
        /// Saves the scroll position, then either re-runs the grid's stored SQL or falls back to
        /// VulDGVAsync. The re-query only happens when pubRefreshDGVDataTable is true and the text,
        /// after leading whitespace, starts with select in any case. A null pubSQLDGV becomes empty
        /// and therefore also falls back.
        /// </summary>
        protected virtual async Task VerversAsync()
        {
            // FirstDisplayedScrollingRowIndex is -1 when no row is shown. In that case the earlier
            // saved value is kept instead of being overwritten.
            if (dgvSelect.Rows.Count > 0 && dgvSelect.FirstDisplayedScrollingRowIndex > -1)
            {
                pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
            }

            string sql = dgvSelect.pubSQLDGV ?? "";
            if (pubRefreshDGVDataTable && sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                DataTable dt = await ScriptaMySql.dtAlgemeenAsync(sql, "", "Terug", false);
                // If a BindingSource exists, the new table goes into it so the grid keeps its
                // binding. Otherwise the table is bound to the grid directly.
                if (dgvSelect.DataSource is BindingSource bs)
                {
                    bs.DataSource = dt;
                }
                else
                {
                    dgvSelect.DataSource = dt;
                }
                await NaVullenAsync();
            }
            else
            {
                await VulDGVAsync();
            }
        }

        /// <summary>
        /// async void: callers cannot await it, so the refresh may still be running when the call
        /// returns.
        /// </summary>
        protected virtual async void Ververs()
        {
            await VerversAsync();
        }

        /// <summary>
        /// Public entry for other forms to refresh this list and await the result. Unlike the
        /// button, it does not go through VoerUitAsync, so exceptions reach the caller.
        /// </summary>
        public virtual Task VerversDGV()
        {
            return VerversAsync();
        }

        protected virtual void Nieuw()
        {
        }

        /// <summary>
        /// The returned bool is always true here. Overrides can replace the colouring while
        /// NaVullenAsync and the Sorted handler keep calling it.
        /// </summary>
        protected virtual async Task<bool> VulKleurtjes()
        {
            await Formulieren.VulKleurtjesAlgemeen(dgvSelect);
            return true;
        }

        /// <summary>
        /// Markeert de aangeklikte regel en onthoudt de scrollpositie.
        /// </summary>
        protected virtual void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header give RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The previous marking is removed first (index -1 on the first click), then the
            // clicked row is marked and remembered.
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            RegelNummerGemarkeerd = e.RowIndex;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;
        }

        protected virtual void DgvSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Na sorteren staan de regels op een andere plek: markering vervalt en de kleuren worden opnieuw gezet.
        /// </summary>
        protected virtual async void dgvSelect_Sorted(object sender, EventArgs e)
        {
            RegelNummerGemarkeerd = -1;
            await VulKleurtjes();
        }

        /// <summary>
        /// Shared tail of both fill paths: colours first, then the row count, then the saved scroll
        /// position. Example: a saved index of 40 with 25 rows leaves the scroll as it is, while a
        /// saved index of 10 with 25 rows puts row 10 on top.
        /// </summary>
        private async Task NaVullenAsync()
        {
            await VulKleurtjes();
            tbScriptaAantal.Text = dgvSelect.Rows.Count.ToString();
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }
        }

        /// <summary>
        /// De lijst wordt gevuld nadat alle Load-handlers (ook die van afgeleide formulieren, die bijvoorbeeld
        /// een peildatum of keuzelijst klaarzetten) gelopen hebben.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FrmScriptaBasisSelect_Load(this, e);
        }

        private async void FrmScriptaBasisSelect_Load(object sender, EventArgs e)
        {
            // No data is read when the form is opened in the designer.
            if (DesignMode)
            {
                return;
            }
            await VoerUitAsync(VulDGVAsync);
            geladen = true;
        }

        private async void FrmScriptaBasisSelect_Activated(object sender, EventArgs e)
        {
            // Activations before the first fill has finished are ignored.
            if (!geladen)
            {
                return;
            }
            // Each flag is cleared before its fill, so it acts on one activation only. If both
            // flags are set, the full refill wins and the refresh flag stays set for the next
            // activation.
            if (pubVulDGVonActivated)
            {
                pubVulDGVonActivated = false;
                await VoerUitAsync(VulDGVAsync);
            }
            else if (pubVerversDGVonActivated)
            {
                pubVerversDGVonActivated = false;
                await VoerUitAsync(VerversLijstAsync);
            }
        }

        /// <summary>
        /// Vangt fouten bij het vullen uit de event-handlers af, zodat het formulier open blijft.
        /// </summary>
        private async Task VoerUitAsync(Func<Task> actie)
        {
            try
            {
                await actie();
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Lijst kon niet gevuld worden: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
            }
        }

        private async Task VerversLijstAsync()
        {
            // True awaits VerversAsync. False calls Ververs, which a derived form can override
            // with its own refresh.
            if (pubGebruikDGVAsync)
            {
                await VerversAsync();
            }
            else
            {
                Ververs();
            }
        }

        private async void knScriptaVervers_Click(object sender, EventArgs e)
        {
            await VoerUitAsync(VerversLijstAsync);
        }

        private void knScriptaNieuw_Click(object sender, EventArgs e)
        {
            Nieuw();
        }

        private void knScriptaSluiten_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void rbFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Beide knoppen melden een wissel; alleen de nieuw gekozen knop vult de lijst.
            if (geladen && ((RadioButton)sender).Checked)
            {
                await VoerUitAsync(VulDGVAsync);
            }
        }

        /// <summary>
        /// These handlers forward the grid events to the virtual methods, so derived forms change
        /// behaviour by overriding those methods, not by re-attaching events.
        /// </summary>
        private void dgvSelect_CellClickHandler(object sender, DataGridViewCellEventArgs e)
        {
            dgvSelect_CellClick(sender, e);
        }

        private void dgvSelect_CellContentClickHandler(object sender, DataGridViewCellEventArgs e)
        {
            DgvSelect_CellContentClick(sender, e);
        }

        private void dgvSelect_SortedHandler(object sender, EventArgs e)
        {
            dgvSelect_Sorted(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbActief is checked before its CheckedChanged handler is attached, so building the form
        /// starts no fill. The Toon button, the count label and the count box start hidden.
        /// _bindingSource points at dtData here, but the grid only receives it in VulDGVAsync.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dgvSelect = new ScriptaDataGridView();
            dtData = new DataTable();
            _bindingSource = new BindingSource(components);
            gbActief = new GroupBox();
            rbActief = new RadioButton();
            rbAlles = new RadioButton();
            tbFormulierNaam = new ScriptaTextBox();
            knScriptaSluiten = new ScriptaButton();
            knScriptaVervers = new ScriptaButton();
            knScriptaNieuw = new ScriptaButton();
            knScriptaToon = new ScriptaButton();
            lblScriptaAantal = new ScriptaLabel();
            tbScriptaAantal = new ScriptaTextBox();
            ((ISupportInitialize)dgvSelect).BeginInit();
            ((ISupportInitialize)dtData).BeginInit();
            ((ISupportInitialize)_bindingSource).BeginInit();
            gbActief.SuspendLayout();
            SuspendLayout();

            knScriptaSluiten.Location = new Point(12, 12);
            knScriptaSluiten.Name = "knScriptaSluiten";
            knScriptaSluiten.Size = new Size(90, 28);
            knScriptaSluiten.TabIndex = 0;
            knScriptaSluiten.Text = "Sluiten";
            knScriptaSluiten.UseVisualStyleBackColor = true;
            knScriptaSluiten.Click += knScriptaSluiten_Click;

            knScriptaVervers.Location = new Point(108, 12);
            knScriptaVervers.Name = "knScriptaVervers";
            knScriptaVervers.Size = new Size(90, 28);
            knScriptaVervers.TabIndex = 1;
            knScriptaVervers.Text = "Ververs";
            knScriptaVervers.UseVisualStyleBackColor = true;
            knScriptaVervers.Click += knScriptaVervers_Click;

            knScriptaNieuw.Location = new Point(204, 12);
            knScriptaNieuw.Name = "knScriptaNieuw";
            knScriptaNieuw.Size = new Size(90, 28);
            knScriptaNieuw.TabIndex = 2;
            knScriptaNieuw.Text = "Nieuw";
            knScriptaNieuw.UseVisualStyleBackColor = true;
            knScriptaNieuw.Click += knScriptaNieuw_Click;

            knScriptaToon.Location = new Point(300, 12);
            knScriptaToon.Name = "knScriptaToon";
            knScriptaToon.Size = new Size(90, 28);
            knScriptaToon.TabIndex = 3;
            knScriptaToon.Text = "Toon";
            knScriptaToon.UseVisualStyleBackColor = true;
            knScriptaToon.Visible = false;

            rbActief.Checked = true;
            rbActief.Location = new Point(8, 16);
            rbActief.Name = "rbActief";
            rbActief.Size = new Size(60, 20);
            rbActief.TabIndex = 0;
            rbActief.TabStop = true;
            rbActief.Text = "Actief";
            rbActief.UseVisualStyleBackColor = true;
            rbActief.CheckedChanged += rbFilter_CheckedChanged;

            rbAlles.Location = new Point(70, 16);
            rbAlles.Name = "rbAlles";
            rbAlles.Size = new Size(56, 20);
            rbAlles.TabIndex = 1;
            rbAlles.Text = "Alles";
            rbAlles.UseVisualStyleBackColor = true;
            rbAlles.CheckedChanged += rbFilter_CheckedChanged;

            gbActief.Controls.Add(rbActief);
            gbActief.Controls.Add(rbAlles);
            gbActief.Location = new Point(396, 2);
            gbActief.Name = "gbActief";
            gbActief.Size = new Size(130, 42);
            gbActief.TabIndex = 4;
            gbActief.TabStop = false;

            tbFormulierNaam.Location = new Point(533, 15);
            tbFormulierNaam.Name = "tbFormulierNaam";
            tbFormulierNaam.Size = new Size(265, 22);
            tbFormulierNaam.TabIndex = 5;

            lblScriptaAantal.AutoSize = true;
            lblScriptaAantal.Location = new Point(910, 0);
            lblScriptaAantal.Name = "lblScriptaAantal";
            lblScriptaAantal.TabIndex = 6;
            lblScriptaAantal.Text = "Aantal";
            lblScriptaAantal.Visible = false;

            tbScriptaAantal.Location = new Point(910, 15);
            tbScriptaAantal.Name = "tbScriptaAantal";
            tbScriptaAantal.ReadOnly = true;
            tbScriptaAantal.Size = new Size(60, 22);
            tbScriptaAantal.TabIndex = 7;
            tbScriptaAantal.Visible = false;

            dgvSelect.AllowUserToAddRows = false;
            dgvSelect.AllowUserToDeleteRows = false;
            dgvSelect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSelect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSelect.Location = new Point(12, 52);
            dgvSelect.Name = "dgvSelect";
            dgvSelect.Size = new Size(960, 390);
            dgvSelect.TabIndex = 8;
            dgvSelect.CellClick += dgvSelect_CellClickHandler;
            dgvSelect.CellContentClick += dgvSelect_CellContentClickHandler;
            dgvSelect.Sorted += dgvSelect_SortedHandler;

            _bindingSource.DataSource = dtData;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(984, 454);
            Controls.Add(dgvSelect);
            Controls.Add(tbScriptaAantal);
            Controls.Add(lblScriptaAantal);
            Controls.Add(tbFormulierNaam);
            Controls.Add(gbActief);
            Controls.Add(knScriptaToon);
            Controls.Add(knScriptaNieuw);
            Controls.Add(knScriptaVervers);
            Controls.Add(knScriptaSluiten);
            Name = "FrmScriptaBasisSelect";
            Text = "FrmScriptaBasisSelect";
            Activated += FrmScriptaBasisSelect_Activated;

            ((ISupportInitialize)dgvSelect).EndInit();
            ((ISupportInitialize)dtData).EndInit();
            ((ISupportInitialize)_bindingSource).EndInit();
            gbActief.ResumeLayout(false);
            gbActief.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
