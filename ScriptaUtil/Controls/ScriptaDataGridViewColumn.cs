using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Kolom die Formulieren.AddTekstKolom/AddButtonKolom/AddCheckBoxKolom maken (het celtype bepaalt de soort).
    /// </summary>
    public class ScriptaDataGridViewColumn : DataGridViewColumn
    {
        public ScriptaDataGridViewColumn() : base(new DataGridViewTextBoxCell())
        {
        }

        public ScriptaDataGridViewColumn(DataGridViewCell celSjabloon) : base(celSjabloon)
        {
        }

        /// <summary>
        /// True als de kolom met breedte Program.ScriptaBreedte is toegevoegd (verborgen technische kolom).
        /// </summary>
        public bool ScriptaScriptaBreedte { get; set; }

        public override object Clone()
        {
            ScriptaDataGridViewColumn kopie = (ScriptaDataGridViewColumn)base.Clone();
            kopie.ScriptaScriptaBreedte = ScriptaScriptaBreedte;
            return kopie;
        }
    }
}
