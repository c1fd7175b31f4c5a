/*
 * Lists the .doc files in a chosen directory, and optionally its subdirectories, in a grid with
 * their title, subject and author as read through Word automation. On load the base form's name
 * box becomes the directory input and its refresh button becomes the search button. The overridden
 * Ververs runs the search: it lists the files, caps how many are examined, opens each one in Word
 * to read its built-in properties, and binds the resulting table to dgvSelect. The browse button
 * only fills the directory box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ScriptaUtil;
using System.IO;
using System.Reflection;

namespace BelvoBex
{
	public partial class FrmBelvoBexWordList : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexWordList()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }
        /// <summary>
        /// Turns the inherited form into a search form by hiding the parts that do not apply here.
        /// </summary>
        private void FrmBelvoBexWordList_Load(object sender, System.EventArgs e)
        {
            ttScripta.SetToolTip(tbFormulierNaam, "Vul een directory in, of kies er eentje met de knop met drie puntjes");
            gbActief.Visible = false;
            knScriptaNieuw.Visible = false;
            knScriptaVervers.Text = "Zoek";
            ttScripta.SetToolTip(knScriptaVervers, "Zoek en presenteer de Word documenten die aan het zoekcriterium voldoen");
            tbFormulierNaam.Text = "";
        }

        protected override void Ververs()
        {
            // An empty box means no directory was typed or the browse dialog returned no path.
            if (tbFormulierNaam.Text == "") 
            {
                ScriptaMessageBoxNew.Show("Geef nog een directory, of kies er een met de knop met de drie puntjes");
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Locatie", typeof(string)));
            dt.Columns.Add(new DataColumn("BestandsNaam", typeof(string)));
            dt.Columns.Add(new DataColumn("Title", typeof(string)));
            dt.Columns.Add(new DataColumn("Subject", typeof(string)));
            dt.Columns.Add(new DataColumn("Author", typeof(string)));
            // A three-letter extension pattern also matches longer extensions such as .docx, which
            // is why each name is checked again below.
            String[] filenames = Directory.GetFiles(tbFormulierNaam.Text, "*.doc", cbSubDirectories.Checked?SearchOption.AllDirectories:SearchOption.TopDirectoryOnly);
            String[] word95BuiltIns = { "Title", "Subject", "Author", "Keywords", "Revision Number", "Creation Date", "Last Save Time", "Company","Last author"};
            int bovengrens = filenames.Length;
            try
            {
                // Text that is not an integer, including empty text, throws and stops the search.
                // A negative value means no cap: with 250 files, 100 gives 100 files and -1 gives
                // all 250. The cap counts files examined, not rows added.
                int limit = Convert.ToInt32(tbMaxAantal.Text);
                if (limit > -1) { bovengrens = Math.Min(bovengrens, limit);  }
            } catch {
                    ScriptaMessageBoxNew.Show("Geef een geheel getal op als maximaal aantal te onderzoeken bestanden");
                    return;
            }
            for (int i = 0; i < bovengrens; i++)
            {
                // Keeps only names whose extension is exactly .doc, in any letter case.
                if (filenames[i].Substring(filenames[i].LastIndexOf('.')).ToLower() == ".doc")
                {
                    // Splits at the last separator, so C:\a\b.doc gives C:\a and b.doc.
                    String locatie = filenames[i].Substring(0, filenames[i].LastIndexOf(Path.DirectorySeparatorChar));
                    String bestandsNaam = filenames[i].Substring(locatie.Length+1);
                    DataRow dr = dt.NewRow();
                    dr["Locatie"] = locatie;
                    dr["Bestandsnaam"] = bestandsNaam;
                    try
                    {
                        Microsoft.Office.Interop.Word.Application WordApp;
                        WordApp = new Microsoft.Office.Interop.Word.Application();

                        object filename = filenames[i];
                        object nullobject = System.Reflection.Missing.Value;
                        var appDocs = WordApp.Documents;
                        Microsoft.Office.Interop.Word.Document thisDoc = appDocs.Open(ref filename, ref nullobject, ref nullobject, ref nullobject,
                              ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject,
                              ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject);

                        // The property collection is reached by late binding, so Item and Value
                        // are read through InvokeMember.
                        object properties = thisDoc.BuiltInDocumentProperties;

                        Type _builtInDocumentPropertiesType = properties.GetType();
                        foreach (String prop in word95BuiltIns)
                        {
                            try
                            {
                                Object builtInProperty = _builtInDocumentPropertiesType.InvokeMember("Item", BindingFlags.GetProperty, null, properties, new object[] { prop });
                                String val = builtInProperty.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, builtInProperty, null).ToString();
                                // Only Title, Subject and Author have columns; values of the other
                                // properties are dropped here.
                                try { dr[prop] = val; }
                                catch { }
                            }
                            catch
                            {
                                ScriptaMessageBoxNew.Show("Property " + prop + " kon niet uitgelezen worden");
                            }
                        }
                        thisDoc.Close(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges);

                        // The row is added only after the file opened and closed without error;
                        // otherwise the outer catch skips the file.
                        dt.Rows.Add(dr);
                    }
                    catch { /* Ignore File Errors */ }
                }
            }
            // Old columns are cleared before binding, and then three text columns are added for
            // directory, file name and title.
            this.dgvSelect.Columns.Clear();
            dgvSelect.pubSQLDGV = "Resultaat van actie";
            this.dgvSelect.AllowUserToAddRows = false;
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "Locatie", "Directory", "Locatie", 80);
            Formulieren.AddTekstKolom(dgvSelect, "Bestandsnaam", "Bestand", "Bestandsnaam", 80);
            Formulieren.AddTekstKolom(dgvSelect, "Title", "Titel", "Title", 80);
         }

        private void knZoekDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowDialog();
            // The path is copied whatever the dialog returns; an empty path is rejected later by
            // Ververs.
            tbFormulierNaam.Text = fbd.SelectedPath;
        }
    }
}
