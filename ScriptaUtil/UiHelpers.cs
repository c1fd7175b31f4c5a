namespace ScriptaUtil
{
    // Alleen nodig als doel van "using static" (DataLayer/ProjectAantekeningHistorie); de code gebruikt er geen leden van.
    // Geef ze geen statische leden met namen uit ScriptaMySql, Program, Formulieren, DataLayersUtil of SysteemTabel
    // (dubbelzinnigheid in dat bestand).

    public static class ControlColors
    {
    }

    public static class ScriptaControls
    {
    }

    public static class TraceForms
    {
    }

    public static class DataGridViews
    {
    }
}
