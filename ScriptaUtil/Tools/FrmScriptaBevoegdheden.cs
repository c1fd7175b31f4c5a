namespace ScriptaUtil
{
    /// <summary>
    /// Onderhoud van de bevoegdheden (MAccBevoegdheden: BevoegdheidCode, BevoegdheidCategorie, BevoegdheidOmschrijving)
    /// waarop clBevoegdheden.BevoegdheidGebruiker controleert.
    /// </summary>
    public class FrmScriptaBevoegdhedenSelect : FrmScriptaTabelOnderhoud
    {
        public FrmScriptaBevoegdhedenSelect()
            : base("", "MAccBevoegdheden", "", "BevoegdheidCategorie, BevoegdheidCode", false, "Bevoegdheden")
        {
        }
    }

    /// <summary>
    /// Onderhoud van de bevoegdheidcategorieën (MAccBevoegdheidCategorieen) waarop clBevoegdheden.BevoegdheidCategorie controleert.
    /// </summary>
    public class FrmScriptaBevoegdheidCategorieSelect : FrmScriptaTabelOnderhoud
    {
        public FrmScriptaBevoegdheidCategorieSelect()
            : base("", "MAccBevoegdheidCategorieen", "", "BevoegdheidCategorie", false, "Bevoegdheidcategorieën")
        {
        }
    }
}
