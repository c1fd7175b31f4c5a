using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// DataGridView die de SQL onthoudt waarmee hij gevuld is; kolommen komen van Formulieren.Add*Kolom,
    /// daarom genereert hij zelf geen kolommen.
    /// </summary>
    public class ScriptaDataGridView : DataGridView
    {
        private bool columnsReadOnly = true;

        public ScriptaDataGridView()
        {
            AutoGenerateColumns = false;
        }

        public string ContextHelpID { get; set; }
        public bool ScriptaVeld { get; set; }

        /// <summary>
        /// SQL (of omschrijving van de bron) waarmee de inhoud opgehaald is; FrmScriptaBasisSelect.VerversAsync voert hem opnieuw uit.
        /// </summary>
        public string pubSQLDGV { get; set; } = "";

        /// <summary>
        /// Kolommen die Formulieren.Add*Kolom toevoegt zijn alleen-lezen zolang dit true is; zetten past ook de bestaande kolommen aan.
        /// </summary>
        public bool pubColumnsReadOnly
        {
            get { return columnsReadOnly; }
            set
            {
                columnsReadOnly = value;
                foreach (DataGridViewColumn kolom in Columns)
                {
                    kolom.ReadOnly = value;
                }
            }
        }

        public void DGVMarkeerRegel(int regel, bool markeer)
        {
            Formulieren.DGVMarkeerRegel(this, regel, markeer);
        }

        protected override DataGridViewColumnCollection CreateColumnsInstance()
        {
            return new ScriptaKolommen(this);
        }

        /// <summary>
        /// De formulieren bouwen hun kolommen opnieuw op (Columns.Clear()), ook midden in een klik op de lijst.
        /// Mono's DataGridView houdt dan de huidige cel en de horizontale scrollpositie van de weggehaalde kolommen
        /// vast en tekent of klikt daarmee verder; daarom eerst terug naar de eerste cel en dan geen huidige cel.
        /// </summary>
        private class ScriptaKolommen : DataGridViewColumnCollection
        {
            private readonly DataGridView dgv;

            public ScriptaKolommen(DataGridView dgv) : base(dgv)
            {
                this.dgv = dgv;
            }

            public override void Clear()
            {
                foreach (DataGridViewColumn kolom in this)
                {
                    if (kolom.Visible && dgv.Rows.Count > 0)
                    {
                        dgv.CurrentCell = dgv.Rows[0].Cells[kolom.Index];
                        break;
                    }
                }
                dgv.CurrentCell = null;
                base.Clear();
            }
        }
    }
}
