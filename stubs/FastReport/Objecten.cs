// Stand-in for FastReport (the FastReport .NET report engine, not served by any registry here): report objects and bands.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using FastReport.Data;

namespace FastReport
{
    /// <summary>
    /// Base of every report object: a name and the collection that holds it.
    /// </summary>
    public class Base : Component
    {
        public string Name { get; set; } = "";

        /// <summary>
        /// Element name in the report definition (.frx), e.g. "ReportTitleBand".
        /// </summary>
        internal string privSoort = "";

        internal ObjectCollection privCollectie;

        public Base Parent
        {
            get { return privCollectie == null ? null : privCollectie.privEigenaar; }
        }

        /// <summary>
        /// Removes the object from the collection it is in.
        /// </summary>
        public void Delete()
        {
            if (privCollectie != null)
            {
                privCollectie.Remove(this);
            }
        }
    }

    public class ComponentBase : Base
    {
        public RectangleF Bounds { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ReportComponentBase : ComponentBase
    {
    }

    /// <summary>
    /// A band; holds report objects and (for data bands) nested bands.
    /// </summary>
    public class BandBase : ReportComponentBase
    {
        public ObjectCollection Objects { get; }

        public BandBase()
        {
            Objects = new ObjectCollection(this);
        }

        public float Height
        {
            get { return Bounds.Height; }
            set { Bounds = new RectangleF(Bounds.X, Bounds.Y, Bounds.Width, value); }
        }
    }

    public class PageHeaderBand : BandBase
    {
    }

    public class PageFooterBand : BandBase
    {
    }

    public class DataBand : BandBase
    {
        public DataSourceBase DataSource { get; set; }
    }

    /// <summary>
    /// A report page; Objects holds its bands in the order of the definition.
    /// </summary>
    public class ReportPage : Base
    {
        public ObjectCollection Objects { get; }

        public ReportPage()
        {
            Objects = new ObjectCollection(this);
        }

        public PageHeaderBand PageHeader
        {
            get { return ZoekBand<PageHeaderBand>(); }
            set
            {
                PageHeaderBand Oud = ZoekBand<PageHeaderBand>();
                if (Oud != null)
                {
                    Oud.Delete();
                }
                if (value != null)
                {
                    Objects.Insert(0, value);
                }
            }
        }

        public PageFooterBand PageFooter
        {
            get { return ZoekBand<PageFooterBand>(); }
            set
            {
                PageFooterBand Oud = ZoekBand<PageFooterBand>();
                if (Oud != null)
                {
                    Oud.Delete();
                }
                if (value != null)
                {
                    Objects.Add(value);
                }
            }
        }

        private T ZoekBand<T>() where T : BandBase
        {
            foreach (Base Object in Objects)
            {
                if (Object is T)
                {
                    return (T)Object;
                }
            }
            return null;
        }
    }

    public class TextObject : ReportComponentBase
    {
        private Font privFont;

        public string Text { get; set; } = "";

        public Font Font
        {
            get
            {
                if (privFont == null)
                {
                    privFont = new Font("Arial", 10f);
                }
                return privFont;
            }
            set { privFont = value; }
        }

        /// <summary>
        /// Font size in points without creating a GDI+ font when none was set.
        /// </summary>
        internal float privGrootte
        {
            get { return privFont == null ? 10f : privFont.SizeInPoints; }
        }

        internal bool privVet
        {
            get { return privFont != null && privFont.Bold; }
        }
    }

    public class PictureObject : ReportComponentBase
    {
        public string ImageLocation { get; set; } = "";
    }

    /// <summary>
    /// Objects of a page or band; adding an object makes the owner its parent.
    /// </summary>
    public class ObjectCollection : Collection<Base>
    {
        internal Base privEigenaar;

        public ObjectCollection(Base Eigenaar)
        {
            privEigenaar = Eigenaar;
        }

        protected override void InsertItem(int index, Base item)
        {
            if (item.privCollectie != null && item.privCollectie != this)
            {
                item.privCollectie.Remove(item);
            }
            item.privCollectie = this;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].privCollectie = null;
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, Base item)
        {
            this[index].privCollectie = null;
            item.privCollectie = this;
            base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (Base Object in this)
            {
                Object.privCollectie = null;
            }
            base.ClearItems();
        }
    }
}
