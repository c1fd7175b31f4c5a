// Stand-in for FastReport (the FastReport .NET report engine, not served by any registry here): the report itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    /// <summary>
    /// A report: pages, bands and objects read from the report definition (.frx XML in
    /// ReportResourceString), the registered data and the parameters. Prepare lays them out as
    /// header lines, parameters, one table per data source and footer lines; Show puts that in a
    /// form with grids, Export writes it to a file (PDFExport: a PDF).
    /// </summary>
    public class Report : Base, ISupportInitialize
    {
        private string privReportResourceString = "";
        private readonly ObjectCollection privPaginas;
        private readonly List<DataSourceBase> privDataBronnen = new List<DataSourceBase>();
        private readonly Dictionary<string, object> privParameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal OpgemaaktRapport privOpgemaakt;

        public Report()
        {
            privPaginas = new ObjectCollection(this);
        }

        /// <summary>
        /// The report definition as stored by the designer in the form's .resx; setting it loads
        /// the pages, bands, objects, data sources and parameters it declares.
        /// </summary>
        public string ReportResourceString
        {
            get { return privReportResourceString; }
            set
            {
                privReportResourceString = value ?? "";
                LaadDefinitie(privReportResourceString);
            }
        }

        public ObjectCollection Pages
        {
            get { return privPaginas; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The page, band or object with this name, or null when the report has none.
        /// </summary>
        public Base FindObject(string Naam)
        {
            return ZoekObject(privPaginas, Naam);
        }

        private static Base ZoekObject(ObjectCollection Objecten, string Naam)
        {
            foreach (Base Object in Objecten)
            {
                if (Object.Name == Naam)
                {
                    return Object;
                }
                ObjectCollection Kinderen = KinderenVan(Object);
                if (Kinderen != null)
                {
                    Base Gevonden = ZoekObject(Kinderen, Naam);
                    if (Gevonden != null)
                    {
                        return Gevonden;
                    }
                }
            }
            return null;
        }

        private static ObjectCollection KinderenVan(Base Object)
        {
            if (Object is ReportPage)
            {
                return ((ReportPage)Object).Objects;
            }
            if (Object is BandBase)
            {
                return ((BandBase)Object).Objects;
            }
            return null;
        }

        /// <summary>
        /// Registers the table under this name; a data source of that name (or alias) gets the
        /// table, registering again replaces it.
        /// </summary>
        public void RegisterData(DataTable Tabel, string Naam)
        {
            DataSourceBase Bron = ZoekBron(Naam);
            if (Bron == null)
            {
                Bron = new DataSourceBase { Name = Naam, Alias = Naam };
                privDataBronnen.Add(Bron);
            }
            Bron.privReferenceName = Naam;
            Bron.privTabel = Tabel;
        }

        /// <summary>
        /// The data source with this name or alias, or null.
        /// </summary>
        public DataSourceBase GetDataSource(string Alias)
        {
            return ZoekBron(Alias);
        }

        public void SetParameterValue(string Naam, object Waarde)
        {
            privParameters[Naam] = Waarde;
        }

        private DataSourceBase ZoekBron(string Naam)
        {
            return privDataBronnen.FirstOrDefault(b => b.HeeftNaam(Naam));
        }

        /// <summary>
        /// Lays the report out from its current data and parameters.
        /// </summary>
        public bool Prepare()
        {
            privOpgemaakt = MaakOpgemaaktRapport();
            // FastReport's Prepare reports whether the report was prepared successfully. This one
            // returns true in every case, even for an empty definition.
            return true;
        }

        /// <summary>
        /// Prepares the report and shows it in a modal preview form.
        /// </summary>
        public void Show()
        {
            Show(true);
        }

        public void Show(bool Modal)
        {
            Prepare();
            FastReportVoorbeeldScherm Scherm = new FastReportVoorbeeldScherm(privOpgemaakt);
            if (Modal)
            {
                using (Scherm)
                {
                    Scherm.ShowDialog();
                }
            }
            else
            {
                Scherm.Show();
            }
        }

        /// <summary>
        /// Writes the prepared report to the file in the format of the export (prepares it first
        /// when that has not been done).
        /// </summary>
        public void Export(ExportBase Exporteur, string Bestand)
        {
            if (privOpgemaakt == null)
            {
                Prepare();
            }
            Exporteur.Export(this, Bestand);
        }

        #region Report definition (.frx)

        private void LaadDefinitie(string Frx)
        {
            privPaginas.Clear();
            privDataBronnen.Clear();
            privParameters.Clear();
            privOpgemaakt = null;
            if (Frx.Trim() == "")
            {
                return;
            }

            XmlDocument Definitie = new XmlDocument();
            Definitie.LoadXml(Frx);
            XmlElement Wortel = Definitie.DocumentElement;
            string RapportNaam = Wortel.GetAttribute("ReportInfo.Name");
            if (RapportNaam == "")
            {
                RapportNaam = Wortel.GetAttribute("Name");
            }
            if (RapportNaam != "")
            {
                Name = RapportNaam;
            }

            foreach (XmlElement Woordenboek in Wortel.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "Dictionary"))
            {
                foreach (XmlElement Element in Woordenboek.GetElementsByTagName("*"))
                {
                    if (Element.Name.EndsWith("DataSource") && Element.GetAttribute("Name") != "")
                    {
                        privDataBronnen.Add(new DataSourceBase
                        {
                            Name = Element.GetAttribute("Name"),
                            Alias = Element.GetAttribute("Alias"),
                            privReferenceName = Element.GetAttribute("ReferenceName")
                        });
                    }
                    else if (Element.Name == "Parameter" && Element.GetAttribute("Name") != "")
                    {
                        privParameters[Element.GetAttribute("Name")] = null;
                    }
                }
            }

            foreach (XmlElement PaginaElement in Wortel.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "ReportPage"))
            {
                ReportPage Pagina = new ReportPage { Name = PaginaElement.GetAttribute("Name"), privSoort = "ReportPage" };
                privPaginas.Add(Pagina);
                LaadObjecten(PaginaElement, Pagina.Objects);
            }
        }

        private void LaadObjecten(XmlElement Ouder, ObjectCollection Doel)
        {
            foreach (XmlElement Element in Ouder.ChildNodes.OfType<XmlElement>())
            {
                if (Element.GetAttribute("Name") == "")
                {
                    continue;
                }
                ComponentBase Object = MaakObject(Element.Name);
                Object.Name = Element.GetAttribute("Name");
                Object.privSoort = Element.Name;
                Object.Visible = Element.GetAttribute("Visible") != "false";
                Object.Bounds = new RectangleF(LeesGetal(Element, "Left"), LeesGetal(Element, "Top"), LeesGetal(Element, "Width"), LeesGetal(Element, "Height"));
                if (Object is TextObject)
                {
                    ((TextObject)Object).Text = Element.GetAttribute("Text");
                }
                if (Object is PictureObject)
                {
                    ((PictureObject)Object).ImageLocation = Element.GetAttribute("ImageLocation");
                }
                if (Object is DataBand && Element.GetAttribute("DataSource") != "")
                {
                    string BronNaam = Element.GetAttribute("DataSource");
                    DataSourceBase Bron = ZoekBron(BronNaam);
                    if (Bron == null)
                    {
                        Bron = new DataSourceBase { Name = BronNaam };
                        privDataBronnen.Add(Bron);
                    }
                    ((DataBand)Object).DataSource = Bron;
                }
                Doel.Add(Object);
                if (Object is BandBase)
                {
                    LaadObjecten(Element, ((BandBase)Object).Objects);
                }
            }
        }

        private static ComponentBase MaakObject(string Soort)
        {
            switch (Soort)
            {
                case "PageHeaderBand":
                    return new PageHeaderBand();
                case "PageFooterBand":
                    return new PageFooterBand();
                case "DataBand":
                    return new DataBand();
                case "TextObject":
                    return new TextObject();
                case "PictureObject":
                    return new PictureObject();
            }
            if (Soort.EndsWith("Band"))
            {
                return new BandBase();
            }
            return new ReportComponentBase();
        }

        private static float LeesGetal(XmlElement Element, string Attribuut)
        {
            float Waarde;
            if (float.TryParse(Element.GetAttribute(Attribuut), NumberStyles.Float, CultureInfo.InvariantCulture, out Waarde))
            {
                return Waarde;
            }
            return 0f;
        }

        #endregion

        #region Layout (Prepare)

        private static readonly Regex privExpressie = new Regex(@"\[([^\[\]]*)\]");

        private OpgemaaktRapport MaakOpgemaaktRapport()
        {
            OpgemaaktRapport Rapport = new OpgemaaktRapport();
            Rapport.Titel = Name != "" ? Name : "Rapport";
            foreach (KeyValuePair<string, object> Parameter in privParameters)
            {
                if (Parameter.Value != null)
                {
                    Rapport.Parameters.Add(new KeyValuePair<string, string>(Parameter.Key, Convert.ToString(Parameter.Value)));
                }
            }

            HashSet<DataSourceBase> AanBandGekoppeld = new HashSet<DataSourceBase>();
            HashSet<DataSourceBase> Getoond = new HashSet<DataSourceBase>();
            foreach (Base Pagina in privPaginas)
            {
                VerwerkObjecten(((ReportPage)Pagina).Objects, true, Rapport, AanBandGekoppeld, Getoond);
            }

            // Registered data that no band shows is listed as it is.
            foreach (DataSourceBase Bron in privDataBronnen)
            {
                // In FastReport a data source that no data band names prints nothing. Here a
                // registered table that no data band names still appears as a table with all its
                // columns.
                if (Bron.privTabel != null && !AanBandGekoppeld.Contains(Bron))
                {
                    Rapport.Tabellen.Add(MaakTabel(Bron, new List<string>()));
                }
            }
            return Rapport;
        }

        /// <summary>
        /// A hidden band hides its nested bands; a data source bound only to hidden bands is left out.
        /// </summary>
        private void VerwerkObjecten(ObjectCollection Objecten, bool Zichtbaar, OpgemaaktRapport Rapport, HashSet<DataSourceBase> AanBandGekoppeld, HashSet<DataSourceBase> Getoond)
        {
            foreach (Base Object in Objecten)
            {
                BandBase Band = Object as BandBase;
                if (Band == null)
                {
                    continue;
                }
                bool BandZichtbaar = Zichtbaar && Band.Visible;
                DataBand Gegevens = Band as DataBand;
                if (Gegevens != null && Gegevens.DataSource != null)
                {
                    AanBandGekoppeld.Add(Gegevens.DataSource);
                    if (BandZichtbaar && Gegevens.DataSource.privTabel != null && Getoond.Add(Gegevens.DataSource))
                    {
                        Rapport.Tabellen.Add(MaakTabel(Gegevens.DataSource, KolommenUitBand(Gegevens)));
                    }
                }
                else if (BandZichtbaar)
                {
                    if (Band is PageHeaderBand || Band.privSoort == "ReportTitleBand")
                    {
                        Rapport.Kopregels.AddRange(TekstRegels(Band));
                    }
                    else if (Band is PageFooterBand || Band.privSoort == "ReportSummaryBand")
                    {
                        Rapport.Voetregels.AddRange(TekstRegels(Band));
                    }
                }
                VerwerkObjecten(Band.Objects, BandZichtbaar, Rapport, AanBandGekoppeld, Getoond);
            }
        }

        private List<OpgemaakteRegel> TekstRegels(BandBase Band)
        {
            List<OpgemaakteRegel> Regels = new List<OpgemaakteRegel>();
            foreach (TextObject Tekst in Band.Objects.OfType<TextObject>().Where(t => t.Visible).OrderBy(t => t.Bounds.Top).ThenBy(t => t.Bounds.Left))
            {
                string Waarde = VulExpressies(Tekst.Text);
                if (Waarde.Trim() != "")
                {
                    Regels.Add(new OpgemaakteRegel { Tekst = Waarde, Grootte = Tekst.privGrootte, Vet = Tekst.privVet });
                }
            }
            return Regels;
        }

        /// <summary>
        /// Fills [Parameter] and [Date]; any other expression (data fields, page numbers) has no
        /// value outside a data band and is left out.
        /// </summary>
        private string VulExpressies(string Tekst)
        {
            return privExpressie.Replace(Tekst ?? "", m =>
            {
                string Naam = m.Groups[1].Value.Trim();
                object Waarde;
                if (privParameters.TryGetValue(Naam, out Waarde))
                {
                    return Convert.ToString(Waarde);
                }
                if (Naam == "Date")
                {
                    // Here [Date] gives today's date as text in the current culture's short form.
                    // In FastReport, Date is a DateTime value that the text object's format
                    // renders.
                    return DateTime.Now.ToShortDateString();
                }
                // An expression with operators or calls, such as [Parameter1 + 1], also comes out
                // empty here, because its trimmed text matches no parameter name. FastReport
                // evaluates it as script code.
                return "";
            });
        }

        /// <summary>
        /// The columns the band's text objects show ([Bron.Kolom]), left to right.
        /// </summary>
        private static List<string> KolommenUitBand(DataBand Band)
        {
            List<string> Kolommen = new List<string>();
            DataTable Tabel = Band.DataSource.privTabel;
            foreach (TextObject Tekst in Band.Objects.OfType<TextObject>().OrderBy(t => t.Bounds.Left))
            {
                // Only the columns are kept. A text object that mixes text and fields, such as
                // "Total: [Orders.Amount]", loses its text here, while FastReport prints the text
                // around the value.
                foreach (Match Expressie in privExpressie.Matches(Tekst.Text ?? ""))
                {
                    string Inhoud = Expressie.Groups[1].Value.Trim();
                    int Punt = Inhoud.IndexOf('.');
                    if (Punt <= 0)
                    {
                        continue;
                    }
                    string Kolom = Inhoud.Substring(Punt + 1);
                    if (Band.DataSource.HeeftNaam(Inhoud.Substring(0, Punt)) && Tabel.Columns.Contains(Kolom) && !Kolommen.Contains(Kolom))
                    {
                        Kolommen.Add(Kolom);
                    }
                }
            }
            return Kolommen;
        }

        private static OpgemaakteTabel MaakTabel(DataSourceBase Bron, List<string> Kolommen)
        {
            DataTable Tabel = Kolommen.Count == 0 ? Bron.privTabel.Copy() : Bron.privTabel.DefaultView.ToTable(false, Kolommen.ToArray());
            return new OpgemaakteTabel { Titel = Bron.Alias != "" ? Bron.Alias : Bron.Name, Tabel = Tabel };
        }

        #endregion
    }

    /// <summary>
    /// A report as laid out by Prepare.
    /// </summary>
    internal class OpgemaaktRapport
    {
        public string Titel = "";
        public List<OpgemaakteRegel> Kopregels = new List<OpgemaakteRegel>();
        public List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        public List<OpgemaakteTabel> Tabellen = new List<OpgemaakteTabel>();
        public List<OpgemaakteRegel> Voetregels = new List<OpgemaakteRegel>();
    }

    internal class OpgemaakteRegel
    {
        public string Tekst = "";
        public float Grootte = 10f;
        public bool Vet;
    }

    internal class OpgemaakteTabel
    {
        public string Titel = "";
        public DataTable Tabel;
    }
}
