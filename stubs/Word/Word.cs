// Stand-in for Microsoft Word (a host program reached over COM through Microsoft.Office.Interop.Word,
// not to be had here): only the members the program calls. Documents.Open reads the document's own
// built-in properties from the file (the OLE2 SummaryInformation and DocumentSummaryInformation
// streams of a .doc, read with NPOI); a file that is not an OLE2 document fails to open, as in Word.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

namespace Microsoft.Office.Interop.Word
{
	public enum WdSaveOptions
	{
		wdPromptToSaveChanges = -2,
		wdSaveChanges = -1,
		wdDoNotSaveChanges = 0
	}

	public class Application
	{
		public Documents Documents { get; } = new Documents();

		public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
		{
			Documents.Lijst.Clear();
		}
	}

	public class Documents
	{
		internal readonly List<Document> Lijst = new List<Document>();

		public int Count => Lijst.Count;

		/// <summary>
		/// Opens the file read-only and reads its document properties; the other arguments are Word's options
		/// (Missing.Value leaves each at its default) and change nothing in what is read.
		/// </summary>
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
			ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			Document doc = new Document(Convert.ToString(FileName), this);
			Lijst.Add(doc);
			return doc;
		}
	}

	public class Document
	{
		private readonly Documents privDocuments;

		public string FullName { get; }

		/// <summary>
		/// Word's DocumentProperties collection: Item(name) gives a DocumentProperty, Value its value.
		/// </summary>
		public object BuiltInDocumentProperties { get; }

		internal Document(string bestand, Documents documents)
		{
			FullName = bestand;
			privDocuments = documents;
			using (FileStream fs = File.OpenRead(bestand))
			{
				POIFSFileSystem poifs = new POIFSFileSystem(fs);
				BuiltInDocumentProperties = new DocumentProperties(
					Lees(poifs.Root, SummaryInformation.DEFAULT_STREAM_NAME),
					Lees(poifs.Root, DocumentSummaryInformation.DEFAULT_STREAM_NAME));
			}
		}

		private static PropertySet Lees(DirectoryNode root, string stroom)
		{
			return root.HasEntry(stroom) ? PropertySetFactory.Create(root, stroom) : null;
		}

		public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
		{
			privDocuments.Lijst.Remove(this);
		}
	}

	public class DocumentProperties
	{
		// Word's names of the built-in properties and their property ids in the two OLE2 property sets.
		private static readonly Dictionary<string, int> Samenvatting = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Title", 2 }, { "Subject", 3 }, { "Author", 4 }, { "Keywords", 5 }, { "Comments", 6 }, { "Template", 7 },
			{ "Last author", 8 }, { "Revision number", 9 }, { "Last print date", 11 }, { "Creation date", 12 },
			{ "Last save time", 13 }, { "Number of pages", 14 }, { "Number of words", 15 }, { "Number of characters", 16 },
			{ "Application name", 18 }, { "Security", 19 }
		};
		private static readonly Dictionary<string, int> DocumentSamenvatting = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Category", 2 }, { "Format", 3 }, { "Number of bytes", 4 }, { "Number of lines", 5 }, { "Number of paragraphs", 6 },
			{ "Manager", 14 }, { "Company", 15 }
		};

		private readonly PropertySet privSamenvatting;
		private readonly PropertySet privDocumentSamenvatting;

		internal DocumentProperties(PropertySet samenvatting, PropertySet documentSamenvatting)
		{
			privSamenvatting = samenvatting;
			privDocumentSamenvatting = documentSamenvatting;
		}

		/// <summary>
		/// The property with Word's built-in name; a name Word does not know throws, as Word does.
		/// </summary>
		public DocumentProperty this[object Index]
		{
			get
			{
				string naam = Convert.ToString(Index);
				int id;
				if (Samenvatting.TryGetValue(naam, out id))
				{
					return new DocumentProperty(naam, privSamenvatting?.GetProperty(id));
				}
				if (DocumentSamenvatting.TryGetValue(naam, out id))
				{
					return new DocumentProperty(naam, privDocumentSamenvatting?.GetProperty(id));
				}
				throw new ArgumentException("Onbekende documenteigenschap: " + naam);
			}
		}
	}

	public class DocumentProperty
	{
		private readonly object privWaarde;

		public string Name { get; }

		internal DocumentProperty(string naam, object waarde)
		{
			Name = naam;
			privWaarde = waarde;
		}

		/// <summary>
		/// The value the document holds; a property the document does not hold throws, as Word does.
		/// </summary>
		public object Value
		{
			get
			{
				if (privWaarde == null)
				{
					throw new InvalidOperationException("Het document heeft geen waarde voor " + Name);
				}
				return privWaarde;
			}
		}
	}
}
