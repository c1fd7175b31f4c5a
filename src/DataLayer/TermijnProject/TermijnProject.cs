/*
 * Loads and saves one TermijnProject row, keyed by Proj_Nummer, and moves it between a Windows
 * form and the pub properties. Reads go through the static dtTermijnProject cache, which one query
 * fills on first use. LaadData filters that cache to the requested number into pubdtTermijnProject
 * and copies the first row into the properties. LaadDataToForm sets the number, loads, then writes
 * the properties to the form using field definitions found for the form name. SaveDataFromForm
 * goes the other way and then calls SaveData, which fills defaults and upserts the row in a single
 * INSERT ... ON DUPLICATE KEY UPDATE statement.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ScriptaUtil;
using ScriptaUtil.DataLayer;

namespace BelvoBex.DataLayer.TermijnProject
{
public class TermijnProject
{

private int prvProj_Nummer;

public int pubProj_Nummer
{
get
{
return prvProj_Nummer;
}
set
{
prvProj_Nummer = value;
}
}

public int pubSQLProj_Nummer{get;set;}
public int pubSQLMinProj_Nummer{get;set;}
public int pubSQLMaxProj_Nummer{get;set;}
private string prvTermijnProjectAantekening = "";

public string pubTermijnProjectAantekening
{
get
{
return prvTermijnProjectAantekening;
}
set
{
prvTermijnProjectAantekening = value;
}
}

public string pubSQLTermijnProjectAantekening{get;set;}
private bool prvTermijnProjectActief;

public bool pubTermijnProjectActief
{
get
{
return prvTermijnProjectActief;
}
set
{
prvTermijnProjectActief = value;
}
}

public bool pubSQLTermijnProjectActief{get;set;}
private string prvTermijnProjectComputer = "";

public string pubTermijnProjectComputer
{
get
{
return prvTermijnProjectComputer;
}
set
{
prvTermijnProjectComputer = value;
}
}

public string pubSQLTermijnProjectComputer{get;set;}
private System.DateTime prvTermijnProjectDatum;

public System.DateTime pubTermijnProjectDatum
{
get
{
return prvTermijnProjectDatum;
}
set
{
prvTermijnProjectDatum = value;
}
}

public System.DateTime pubSQLTermijnProjectDatum{get;set;}
public System.DateTime pubSQLMinTermijnProjectDatum{get;set;}
public System.DateTime pubSQLMaxTermijnProjectDatum{get;set;}
private string prvTermijnProjectFactuurOmschrijving = "";

public string pubTermijnProjectFactuurOmschrijving
{
get
{
return prvTermijnProjectFactuurOmschrijving;
}
set
{
prvTermijnProjectFactuurOmschrijving = value;
}
}

public string pubSQLTermijnProjectFactuurOmschrijving{get;set;}
private string prvTermijnProjectGebruiker = "";

public string pubTermijnProjectGebruiker
{
get
{
return prvTermijnProjectGebruiker;
}
set
{
prvTermijnProjectGebruiker = value;
}
}

public string pubSQLTermijnProjectGebruiker{get;set;}
/// <summary>
/// Shared by every instance. A table with no columns means not loaded yet, so assigning a new empty
/// DataTable through the setter forces a reload on the next read.
/// </summary>
private static DataTable _dtTermijnProject = new DataTable();

public static DataTable dtTermijnProject
{
get
{
if (_dtTermijnProject.Columns.Count == 0)
{
// The table name is "MA" followed by Program.VestigingString, so which table is read depends on
// that value at the time of the first read.
_dtTermijnProject = ScriptaUtil.ScriptaMySql.dtAlgemeen("Select * from MA" + Program.VestigingString + "TermijnProject");
}

return _dtTermijnProject;
}
set
{
_dtTermijnProject = value;
}
}

/// <summary>
/// Holds only the rows matching pubProj_Nummer after LaadData, and is replaced on every load rather
/// than cleared.
/// </summary>
public System.Data.DataTable pubdtTermijnProject = new System.Data.DataTable();
private async System.Threading.Tasks.Task<bool> LaadDataGenerated()
{
// Awaiting the one-millisecond delay makes the method return to its caller once and run the
// synchronous lookup below as a continuation.
await System.Threading.Tasks.Task.Delay(1);
// Only an explicit -1 counts as not set. The initial value 0 goes on to the lookup and normally
// ends in the no-data branch below.
if (pubProj_Nummer == -1)
{
if (Program.ScriptaMedewerker)
{
ScriptaUtil.ScriptaMessageBoxNew.Show("pubProj_Nummer is niet gezet, data niet geladen");
}

return false;
}

string mySelectQuery = "Proj_Nummer = " + pubProj_Nummer;
var mySelectRows = dtTermijnProject.Select(mySelectQuery);
// Select returns an empty array when nothing matches, and CopyToDataTable cannot build a table
// from zero rows, so Clone keeps the schema with no rows instead.
if (mySelectRows.GetUpperBound(0) == -1)
{
pubdtTermijnProject = dtTermijnProject.Clone();
}
else
{
pubdtTermijnProject = mySelectRows.CopyToDataTable();
};
if (pubdtTermijnProject.Rows.Count == 0)
{
if (Program.ScriptaMedewerker)
{
ScriptaUtil.ScriptaMessageBoxNew .Show("Geen gegevens aangetroffen voor Proj_Nummer " + pubProj_Nummer);

}
return false;

}
// Only the first matching row is read, so if several rows share a Proj_Nummer the others are
// ignored.
pubProj_Nummer = ScriptaUtil.Formulieren.ScriptaConvertToInt32(pubdtTermijnProject.Rows[0]["Proj_Nummer"], 0);
pubTermijnProjectAantekening = pubdtTermijnProject.Rows[0]["TermijnProjectAantekening"].ToString();
pubTermijnProjectActief = Convert.ToBoolean(pubdtTermijnProject.Rows[0]["TermijnProjectActief"]);
pubTermijnProjectComputer = pubdtTermijnProject.Rows[0]["TermijnProjectComputer"].ToString();
// A DBNull date gives an empty string here, and the property then keeps whatever value it had
// before the load.
if (pubdtTermijnProject.Rows[0]["TermijnProjectDatum"].ToString() != "")
{
pubTermijnProjectDatum = Convert.ToDateTime(pubdtTermijnProject.Rows[0]["TermijnProjectDatum"]);
}
pubTermijnProjectFactuurOmschrijving = pubdtTermijnProject.Rows[0]["TermijnProjectFactuurOmschrijving"].ToString();
pubTermijnProjectGebruiker = pubdtTermijnProject.Rows[0]["TermijnProjectGebruiker"].ToString();

return true;
} // LaadDataGenerated

private async System.Threading.Tasks.Task<bool> LaadDataToFormGenerated(System.Windows.Forms.Form Formulier, int RegelNummer)

{
pubProj_Nummer = RegelNummer;
// The load result is not checked, so when no row is found the form still receives the current
// property values.
await LaadData();
// Field definitions are looked up by form name and the table name. With none, the form is left
// untouched and false is returned.
System.Data.DataTable dtFormulierVelden = await ScriptaUtil.Formulieren.ZoekFormulierVelden(Formulier.Name, "TermijnProject");
if (dtFormulierVelden.Rows.Count == 0)
{
ScriptaUtil.ScriptaMessageBoxNew .Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + "Waarschuw Vendelo Advies");
return false;
}

return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
}
//Placeholder BeforeDatatableReturn - Gebruik geen ' in de SQL instructies

public async System.Threading.Tasks.Task<System.Data.DataTable> DataLayerDataTable()
{
// Queries the database directly, not through the static cache, with a fixed table name rather than
// the VestigingString-based name the cache uses.
return await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync(@"Select * from MA01TermijnProject");
}

/// <summary>
/// Copies form fields into the properties and then saves. It stops with false before saving if no
/// field definitions exist or the copy fails.
/// </summary>
private async System.Threading.Tasks.Task<bool> SaveDataFromFormGenerated(System.Windows.Forms.Form frmFormulier)
{
var dtFormulierVelden = await ScriptaUtil.Formulieren.ZoekFormulierVelden(frmFormulier.Name, "TermijnProject");
if (dtFormulierVelden.Rows.Count == 0)
{
ScriptaUtil.ScriptaMessageBoxNew .Show("Geen formuliervelden gedefinieerd voor " + frmFormulier.Name + "Waarschuw Vendelo Advies");
return false;
}
if (ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this) == false)
{
return false;
}

return await SaveData();
}
//Placeholder BeforeSaveData

private static string SqlTekst(string Tekst)
{
// Backslashes are doubled and double quotes become single quotes, so the text fits inside the
// double-quoted SQL literals. For example, the text a"b\c becomes a'b\\c.
return Tekst.Replace(@"\", @"\\").Replace(@"""", "'");
}

private async System.Threading.Tasks.Task<bool> SaveDataGenerated()
{
//Placeholder BeforeSaveRegels

ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now);//1

// A new key inserts the row and an existing key updates every column. The boolean is concatenated
// as True or False, which MySQL reads as a boolean literal.
await ScriptaUtil.ScriptaMySql.RunSQLAsync("Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "TermijnProject(Proj_Nummer, TermijnProjectAantekening, TermijnProjectActief, TermijnProjectComputer, TermijnProjectDatum, TermijnProjectFactuurOmschrijving, TermijnProjectGebruiker) values (" + pubProj_Nummer + ", \"" + SqlTekst(pubTermijnProjectAantekening) + "\", " + pubTermijnProjectActief + ", \"" + SqlTekst(pubTermijnProjectComputer) + "\", " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubTermijnProjectDatum) + ", \"" + SqlTekst(pubTermijnProjectFactuurOmschrijving) + "\", \"" + SqlTekst(pubTermijnProjectGebruiker) + "\") on duplicate key update Proj_Nummer =  " + pubProj_Nummer + ", TermijnProjectAantekening =  \"" + SqlTekst(pubTermijnProjectAantekening) + "\", TermijnProjectActief =  " + pubTermijnProjectActief + ", TermijnProjectComputer =  \"" + SqlTekst(pubTermijnProjectComputer) + "\", TermijnProjectDatum =  " + ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(pubTermijnProjectDatum) + ", TermijnProjectFactuurOmschrijving =  \"" + SqlTekst(pubTermijnProjectFactuurOmschrijving) + "\", TermijnProjectGebruiker =  \"" + SqlTekst(pubTermijnProjectGebruiker) + "\"", "", true, true, "Aanroepende functie niet ingesteld");

//Placeholder SaveRegels

//Placeholder AfterSaveRegels

return true;
}

//Placeholder AfterSaveData

private static System.Data.DataTable _dtTermijnProjectActief = new System.Data.DataTable();
/// <summary>
/// Built lazily from dtTermijnProject on first read and kept until replaced through the setter.
/// When no row is active it refers to the whole dtTermijnProject table, because CopyToDataTable
/// cannot copy zero rows.
/// </summary>
public static System.Data.DataTable dtTermijnProjectActief
{
get
{
if (_dtTermijnProjectActief.Columns.Count == 0)
{
var SelectionRows = dtTermijnProject.Select("TermijnProjectActief = true");
if (SelectionRows.GetUpperBound(0) > -1)
{
_dtTermijnProjectActief = SelectionRows.CopyToDataTable();
}
else
{
_dtTermijnProjectActief = dtTermijnProject;
}


}
return _dtTermijnProjectActief;
} // GetSomDataTable
set
{
_dtTermijnProjectActief = value;
}
}

/// <summary>
/// Refuses to save when pubProj_Nummer is below 1, because this class never creates a number.
/// Otherwise it fills in empty defaults and then runs the upsert.
/// </summary>
public async System.Threading.Tasks.Task<bool> SaveData()
{
//Placeholder BeforeSaveData
if (pubProj_Nummer < 1)
{
ScriptaUtil.ScriptaMessageBoxNew .Show("Projectnummer kan hier niet aangemaakt worden, waarschuw Vendelo Advies");
return false;

}
// Only the initial empty string is replaced. A user or computer loaded from the row is kept and
// saved again unchanged.
if (pubTermijnProjectGebruiker == "")
{
pubTermijnProjectGebruiker = Program.Gebruiker;

}
if (pubTermijnProjectComputer == "")
{
pubTermijnProjectComputer = Environment.MachineName;

}
// default is DateTime.MinValue, the value of a date that was never set or was left unset because
// the column was DBNull.
if (pubTermijnProjectDatum == default)
{
pubTermijnProjectDatum = DateTime.Now;

}
return await SaveDataGenerated();
} // SaveTable_Reverse
/// <summary>
/// The three public methods forward to the generated methods with the same arguments and return
/// their results.
/// </summary>
public async System.Threading.Tasks.Task<bool> SaveDataFromForm(System.Windows.Forms.Form frmSave)
{
return await SaveDataFromFormGenerated(frmSave);
}
public async System.Threading.Tasks.Task<bool> LaadDataToForm(System.Windows.Forms.Form frmLaad, int IntPrimaryKey)
{
return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
}
public async System.Threading.Tasks.Task<bool> LaadData()
{
return await LaadDataGenerated();
}
}
}
