using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Knopcel van Formulieren.AddButtonKolom: een lege cel toont de knoptekst van de kolom.
    /// </summary>
    internal class ScriptaButtonCell : DataGridViewButtonCell
    {
        public string KnopTekst = "";

        protected override object GetValue(int rowIndex)
        {
            object waarde = base.GetValue(rowIndex);
            return waarde == null || waarde is System.DBNull ? KnopTekst : waarde;
        }

        public override object Clone()
        {
            ScriptaButtonCell kopie = (ScriptaButtonCell)base.Clone();
            kopie.KnopTekst = KnopTekst;
            return kopie;
        }
    }
}
