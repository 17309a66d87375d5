// Stand-in for the DocX library (namespace Novacode), which no package registry serves: only the
// members CSWTReport calls, writing a real .docx through DocumentFormat.OpenXml.
//
// Units, as CSWTReport passes them: page size and margins in points, column widths in twips,
// row heights and picture sizes in pixels at 96 dpi, font sizes in points, cell margins in twips.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum DocumentTypes
    {
        Document
    }

    /// <summary>
    /// A Word document built in memory. Nothing touches the disk until Save, which writes the
    /// file named at Create.
    /// </summary>
    public class DocX
    {
        // Twips per pixel at 96 dpi (1440 / 96) and EMU per pixel at 96 dpi (914400 / 96).
        internal const double TwipsPerPixel = 15;
        internal const long EmuPerPixel = 9525;

        const string HeaderId = "rIdHeader1";
        const string FooterId = "rIdFooter1";

        readonly string _fileName;
        readonly W.Body _body;
        // The last section's properties, kept as the body's last child.
        readonly W.SectionProperties _section;
        readonly List<Image> _images = new List<Image>();

        DocX(string fileName)
        {
            _fileName = fileName;
            // A new document is A4 with one-inch margins and an empty body.
            _section = new W.SectionProperties(
                new W.PageSize { Width = 11906U, Height = 16838U },
                new W.PageMargin { Top = 1440, Bottom = 1440, Left = 1440U, Right = 1440U, Header = 720U, Footer = 720U, Gutter = 0U });
            _body = new W.Body(_section);
            Headers = new Headers();
            Footers = new Footers();
        }

        public static DocX Create(string filename)
        {
            return Create(filename, DocumentTypes.Document);
        }

        public static DocX Create(string filename, DocumentTypes documentType)
        {
            return new DocX(filename);
        }

        public Headers Headers { get; private set; }

        public Footers Footers { get; private set; }

        public float PageWidth
        {
            get { return PageSize.Width.Value / 20f; }
        }

        public float PageHeight
        {
            get { return PageSize.Height.Value / 20f; }
        }

        // The header and footer sit halfway into the top and bottom margins.
        public float MarginTop
        {
            get { return PageMargin.Top.Value / 20f; }
            set
            {
                PageMargin.Top = ToTwips(value);
                PageMargin.Header = (uint)(ToTwips(value) / 2);
            }
        }

        public float MarginBottom
        {
            get { return PageMargin.Bottom.Value / 20f; }
            set
            {
                PageMargin.Bottom = ToTwips(value);
                PageMargin.Footer = (uint)(ToTwips(value) / 2);
            }
        }

        public float MarginLeft
        {
            get { return PageMargin.Left.Value / 20f; }
            set { PageMargin.Left = (uint)ToTwips(value); }
        }

        public float MarginRight
        {
            get { return PageMargin.Right.Value / 20f; }
            set { PageMargin.Right = (uint)ToTwips(value); }
        }

        W.PageSize PageSize
        {
            get { return _section.GetFirstChild<W.PageSize>(); }
        }

        W.PageMargin PageMargin
        {
            get { return _section.GetFirstChild<W.PageMargin>(); }
        }

        public Paragraph InsertParagraph()
        {
            W.Paragraph paragraph = new W.Paragraph();
            _body.InsertBefore(paragraph, _section);
            return new Paragraph(paragraph);
        }

        /// <summary>
        /// Appends a table whose columns share the text width equally, each cell holding one
        /// empty paragraph.
        /// </summary>
        public Table InsertTable(int rowCount, int columnCount)
        {
            int textWidth = (int)(PageSize.Width.Value - PageMargin.Left.Value - PageMargin.Right.Value);
            W.Table table = Table.Build(rowCount, columnCount, textWidth);
            _body.InsertBefore(table, _section);
            return new Table(table);
        }

        /// <summary>
        /// Reads the image file now; Save writes it as an image part of the document.
        /// </summary>
        public Image AddImage(string filename)
        {
            Image image = new Image(NextImageId(), ContentTypeOf(filename), File.ReadAllBytes(filename));
            _images.Add(image);
            return image;
        }

        /// <summary>
        /// Gives every section a header holding one empty paragraph.
        /// </summary>
        public void AddHeaders()
        {
            Headers.odd = new Header(new W.Header(new W.Paragraph()));
            foreach (W.SectionProperties section in _body.Descendants<W.SectionProperties>())
            {
                section.RemoveAllChildren<W.HeaderReference>();
                section.PrependChild(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = HeaderId });
            }
        }

        /// <summary>
        /// Gives every section a footer holding one empty paragraph.
        /// </summary>
        public void AddFooters()
        {
            Footers.odd = new Footer(new W.Footer(new W.Paragraph()));
            foreach (W.SectionProperties section in _body.Descendants<W.SectionProperties>())
            {
                section.RemoveAllChildren<W.FooterReference>();
                section.PrependChild(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = FooterId });
            }
        }

        /// <summary>
        /// Copies the body of another document, with its pictures, to the end of this one (or to
        /// the start when append is false). Its last section's properties, headers and footers
        /// are not copied, so the copied content takes this document's.
        /// </summary>
        public void InsertDocument(DocX remoteDocument, bool append)
        {
            List<OpenXmlElement> blocks = remoteDocument._body.ChildElements
                .Where(e => !(e is W.SectionProperties))
                .Select(e => e.CloneNode(true))
                .ToList();
            Dictionary<string, string> newIds = new Dictionary<string, string>();
            foreach (OpenXmlElement block in blocks)
            {
                foreach (A.Blip blip in block.Descendants<A.Blip>())
                {
                    string oldId = blip.Embed.Value;
                    if (!newIds.ContainsKey(oldId))
                    {
                        Image source = remoteDocument._images.First(i => i.Id == oldId);
                        Image copy = new Image(NextImageId(), source.ContentType, source.Data);
                        _images.Add(copy);
                        newIds[oldId] = copy.Id;
                    }
                    blip.Embed = newIds[oldId];
                }
                foreach (OpenXmlElement reference in block.Descendants<W.HeaderReference>().Cast<OpenXmlElement>()
                    .Concat(block.Descendants<W.FooterReference>()).ToList())
                {
                    reference.Remove();
                }
            }
            OpenXmlElement anchor = append ? _section : _body.FirstChild;
            foreach (OpenXmlElement block in blocks)
            {
                _body.InsertBefore(block, anchor);
            }
        }

        /// <summary>
        /// Ends the current section with a next-page section break. The section that ends here
        /// keeps the page size, margins, header and footer the document has now. Revision marks
        /// are not written, whatever trackChanges says.
        /// </summary>
        public void InsertSectionPageBreak(bool trackChanges)
        {
            W.Paragraph paragraph = new W.Paragraph(new W.ParagraphProperties(_section.CloneNode(true)));
            _body.InsertBefore(paragraph, _section);
        }

        public void Save()
        {
            using (WordprocessingDocument package = WordprocessingDocument.Create(_fileName, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = package.AddMainDocumentPart();
                W.Body body = (W.Body)_body.CloneNode(true);
                // Drawing ids must be unique in the document, also across inserted documents.
                uint drawingId = 1;
                foreach (DW.DocProperties properties in body.Descendants<DW.DocProperties>())
                {
                    properties.Id = drawingId++;
                }
                W.Document document = new W.Document(body);
                document.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                document.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
                document.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
                document.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");
                main.Document = document;
                foreach (Image image in _images)
                {
                    ImagePart part = main.AddImagePart(image.ContentType, image.Id);
                    using (MemoryStream data = new MemoryStream(image.Data))
                    {
                        part.FeedData(data);
                    }
                }
                if (Headers.odd != null)
                {
                    HeaderPart part = main.AddNewPart<HeaderPart>(HeaderId);
                    part.Header = (W.Header)Headers.odd.Element.CloneNode(true);
                    part.Header.Save();
                }
                if (Footers.odd != null)
                {
                    FooterPart part = main.AddNewPart<FooterPart>(FooterId);
                    part.Footer = (W.Footer)Footers.odd.Element.CloneNode(true);
                    part.Footer.Save();
                }
                main.Document.Save();
            }
        }

        string NextImageId()
        {
            return "rIdImage" + (_images.Count + 1);
        }

        static int ToTwips(float points)
        {
            return (int)Math.Round(points * 20);
        }

        static string ContentTypeOf(string filename)
        {
            switch (Path.GetExtension(filename).ToLowerInvariant())
            {
                case ".emf":
                    return "image/x-emf";
                case ".wmf":
                    return "image/x-wmf";
                case ".png":
                    return "image/png";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".bmp":
                    return "image/bmp";
                case ".gif":
                    return "image/gif";
                default:
                    throw new ArgumentException("Unsupported image file type: " + filename);
            }
        }
    }

    public class Headers
    {
        /// <summary>
        /// The header of every page, or null before AddHeaders.
        /// </summary>
        public Header odd { get; internal set; }
    }

    public class Footers
    {
        /// <summary>
        /// The footer of every page, or null before AddFooters.
        /// </summary>
        public Footer odd { get; internal set; }
    }

    public class Header
    {
        internal readonly W.Header Element;

        internal Header(W.Header element)
        {
            Element = element;
        }

        public List<Paragraph> Paragraphs
        {
            get { return Element.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }
    }

    public class Footer
    {
        internal readonly W.Footer Element;

        internal Footer(W.Footer element)
        {
            Element = element;
        }

        public List<Paragraph> Paragraphs
        {
            get { return Element.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }

        public Paragraph InsertParagraph()
        {
            return new Paragraph(Element.AppendChild(new W.Paragraph()));
        }
    }
}
