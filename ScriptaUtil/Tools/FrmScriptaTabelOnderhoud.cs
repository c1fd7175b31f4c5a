using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Basis van de onderhouds- en logformulieren van de bibliotheek: de regels van één tabel in de lijst,
    /// direct te wijzigen; Nieuw voegt een regel toe, Delete haalt er een weg, Bewaar schrijft de wijzigingen
    /// terug (via MySqlCommandBuilder, met parameters). Alleen-lezen formulieren tonen alleen.
    /// </summary>
    public class FrmScriptaTabelOnderhoud : FrmScriptaBasisSelect
    {
        protected string privConnectString = "";
        protected string privTabelNaam = "";
        protected string privFilter = "";
        protected string privVolgorde = "";
        protected bool privAlleenLezen;
        protected ScriptaButton knScriptaBewaar;
        private MySqlDataAdapter adapter;

        /// <summary>
        /// Namen van het containerformulier, zijn tabcontrol en het tabblad: daarmee vindt het formulier het
        /// tabblad waarop het staat en toont het er het aantal regels op.
        /// </summary>
        public string pubNaamContainerFormulierMetTabbladen = "";
        public string pubNaamTabcontrolOpContainerForm = "";
        public string pubNaamTabblad = "";

        /// <summary>
        /// TabelNaam, Filter (where-deel, "" = alles) en Volgorde (order by-deel) komen uit de code van de aanroeper.
        /// </summary>
        protected FrmScriptaTabelOnderhoud(string ConnectString, string TabelNaam, string Filter, string Volgorde, bool AlleenLezen, string Titel)
        {
            privConnectString = ConnectString ?? "";
            privTabelNaam = TabelNaam;
            privFilter = Filter ?? "";
            privVolgorde = Volgorde ?? "";
            privAlleenLezen = AlleenLezen;
            pubGebruikDGVAsync = true;
            Name = GetType().Name;
            Text = Titel;
            tbFormulierNaam.Text = Titel;
            gbActief.Visible = false;
            knScriptaNieuw.Visible = !AlleenLezen;
            dgvSelect.AutoGenerateColumns = true;
            dgvSelect.ReadOnly = AlleenLezen;
            dgvSelect.AllowUserToDeleteRows = !AlleenLezen;
            knScriptaBewaar = new ScriptaButton() { Name = "knScriptaBewaar", Text = "Bewaar", Location = new Point(300, 12), Size = new Size(90, 28), Visible = !AlleenLezen };
            knScriptaBewaar.Click += new EventHandler(knScriptaBewaar_Click);
            Controls.Add(knScriptaBewaar);
        }

        /// <summary>
        /// De select-opdracht van de lijst; "" laat de lijst leeg.
        /// </summary>
        protected virtual string SelectSQL()
        {
            return "Select * from " + privTabelNaam + (privFilter != "" ? " where " + privFilter : "") + (privVolgorde != "" ? " order by " + privVolgorde : "");
        }

        /// <summary>
        /// Leest de regels van de lijst (standaard met SelectSQL; "" geeft een lege lijst).
        /// </summary>
        protected virtual async Task<DataTable> LeesRegelsAsync()
        {
            string Sql = SelectSQL();
            DataTable dt = new DataTable(privTabelNaam);
            if (Sql != "")
            {
                adapter = new MySqlDataAdapter(Sql, ScriptaMySql.BepaalConnectString(privConnectString));
                await Task.Run(() => adapter.Fill(dt));
            }
            dgvSelect.pubSQLDGV = Sql;
            return dt;
        }

        protected override async Task VulDGVAsync()
        {
            dtData = await LeesRegelsAsync();
            // Opnieuw koppelen maakt de kolommen van de (mogelijk andere) tabel.
            dgvSelect.DataSource = null;
            _bindingSource.DataSource = dtData;
            dgvSelect.DataSource = _bindingSource;
            await base.VulDGVAsync();
            ToonAantalOpTabblad();
        }

        protected override void Nieuw()
        {
            dtData.Rows.Add(dtData.NewRow());
            _bindingSource.Position = _bindingSource.Count - 1;
        }

        /// <summary>
        /// Schrijft toegevoegde, gewijzigde en verwijderde regels terug en leest de lijst opnieuw; false bij een fout (getoond).
        /// </summary>
        protected virtual async Task<bool> BewaarAsync()
        {
            dgvSelect.EndEdit();
            _bindingSource.EndEdit();
            // Een kopie van de wijzigingen: de gekoppelde tabel zelf mag alleen op de UI-thread veranderen.
            DataTable Wijzigingen = dtData.GetChanges();
            try
            {
                using (MySqlCommandBuilder Bouwer = new MySqlCommandBuilder(adapter))
                {
                    if (Wijzigingen != null)
                    {
                        await Task.Run(() => adapter.Update(Wijzigingen));
                    }
                }
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Niet bewaard: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
                return false;
            }
            await VulDGVAsync();
            return true;
        }

        private async void knScriptaBewaar_Click(object sender, EventArgs e)
        {
            await BewaarAsync();
        }

        /// <summary>
        /// De waarde van kolom in de gekozen regel ("" als er geen regel gekozen is).
        /// </summary>
        protected string GekozenWaarde(string Kolom)
        {
            DataRowView Regel = _bindingSource.Current as DataRowView;
            return Regel == null ? "" : Convert.ToString(Regel[Kolom]);
        }

        private void ToonAantalOpTabblad()
        {
            if (string.IsNullOrEmpty(pubNaamContainerFormulierMetTabbladen) || string.IsNullOrEmpty(pubNaamTabcontrolOpContainerForm))
            {
                return;
            }
            Form Container = Application.OpenForms[pubNaamContainerFormulierMetTabbladen];
            Control[] Gevonden = Container == null ? new Control[0] : Container.Controls.Find(pubNaamTabcontrolOpContainerForm, true);
            if (Gevonden.Length == 0 || !(Gevonden[0] is TabControl Tabs))
            {
                return;
            }
            foreach (TabPage Tabblad in Tabs.TabPages)
            {
                if (Tabblad.Contains(this))
                {
                    Tabblad.Text = (pubNaamTabblad != "" ? pubNaamTabblad : Tabblad.Name) + " (" + dtData.Rows.Count + ")";
                }
            }
        }
    }
}
