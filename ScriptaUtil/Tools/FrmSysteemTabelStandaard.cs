namespace ScriptaUtil
{
    /// <summary>
    /// Onderhoud van de standaardtellers (MAccSysteemTabelStandaard: SysteemTabelNaam, SysteemTabelStartWaarde,
    /// SysteemTabelOmschrijving) waarmee de systeemtabel van een nieuwe vestiging begint.
    /// </summary>
    public class FrmSysteemTabelStandaard : FrmScriptaTabelOnderhoud
    {
        /// <summary>
        /// Filter is een where-deel ("" = alle tellers).
        /// </summary>
        public FrmSysteemTabelStandaard(string ConnectString, string TabelNaam, string Filter)
            : base(ConnectString, TabelNaam, Filter, "SysteemTabelNaam", false, "Systeemtabel standaard")
        {
        }
    }
}
