namespace MisaRelatieBeheer
{
    /// <summary>
    /// Stamgegevens: Lidsoorten Dordavan (MA01MRBFenSoortLid).
    /// </summary>
    public class FrmMRBFenSoortLidSelect : FrmMRBStamSelect
    {
        public FrmMRBFenSoortLidSelect() : base("FenSoortLid", "Lidsoorten Dordavan")
        {
        }
    }
}
