// Stand-in for the DocX library (namespace Novacode), which no package registry serves: only the
// members CSWTReport calls, writing a real .docx through DocumentFormat.OpenXml.
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum Alignment
    {
        left,
        center
    }

    public enum LineSpacingTypeAuto
    {
        AutoBefore
    }

    public enum PageNumberFormat
    {
        normal
    }

    /// <summary>
    /// A paragraph of the document body, a table cell, a header or a footer.
    /// </summary>
    public class Paragraph
    {
        // The order Word requires for the run properties this class writes.
        static readonly Type[] RunPropertyOrder =
        {
            typeof(W.RunFonts), typeof(W.Bold), typeof(W.BoldComplexScript), typeof(W.FontSize), typeof(W.FontSizeComplexScript)
        };

        internal readonly W.Paragraph Element;

        internal Paragraph(W.Paragraph element)
        {
            Element = element;
        }

        public Alignment Alignment
        {
            get
            {
                W.Justification justification = Properties.Justification;
                return justification != null && justification.Val.Value == W.JustificationValues.Center ? Alignment.center : Alignment.left;
            }
            set
            {
                Properties.Justification = new W.Justification
                {
                    Val = value == Alignment.center ? W.JustificationValues.Center : W.JustificationValues.Left
                };
            }
        }

        /// <summary>
        /// Appends text as one run. A "\r", "\n" or "\r\n" in it becomes a line break.
        /// </summary>
        public Paragraph Append(string text)
        {
            W.Run run = new W.Run();
            string[] lines = (text ?? "").Replace("\r\n", "\n").Split('\r', '\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    run.AppendChild(new W.Break());
                }
                if (lines[i].Length > 0)
                {
                    run.AppendChild(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                }
            }
            Element.AppendChild(run);
            return this;
        }

        // Font, FontSize and Bold format the whole paragraph: every run it has, page-number
        // fields included, and the paragraph mark, which sets the height of an empty paragraph.
        public Paragraph Font(System.Drawing.FontFamily fontFamily)
        {
            string name = fontFamily.Name;
            SetRunProperty(() => new W.RunFonts { Ascii = name, HighAnsi = name, EastAsia = name, ComplexScript = name });
            return this;
        }

        public Paragraph FontSize(double fontSize)
        {
            string halfPoints = ((int)Math.Round(fontSize * 2)).ToString();
            SetRunProperty(() => new W.FontSize { Val = halfPoints });
            SetRunProperty(() => new W.FontSizeComplexScript { Val = halfPoints });
            return this;
        }

        public Paragraph Bold()
        {
            SetRunProperty(() => new W.Bold());
            SetRunProperty(() => new W.BoldComplexScript());
            return this;
        }

        /// <summary>
        /// AutoBefore lets the reader choose the space before the paragraph.
        /// </summary>
        public void SetLineSpacing(LineSpacingTypeAuto spacingType)
        {
            W.SpacingBetweenLines spacing = Properties.SpacingBetweenLines;
            if (spacing == null)
            {
                spacing = new W.SpacingBetweenLines();
                Properties.SpacingBetweenLines = spacing;
            }
            spacing.BeforeAutoSpacing = true;
        }

        public Paragraph AppendPicture(Picture picture)
        {
            Element.AppendChild(new W.Run(picture.ToDrawing()));
            return this;
        }

        public Paragraph AppendPageNumber(PageNumberFormat format)
        {
            AppendField(" PAGE ");
            return this;
        }

        public Paragraph AppendPageCount(PageNumberFormat format)
        {
            AppendField(" NUMPAGES ");
            return this;
        }

        /// <summary>
        /// Inserts a table before this paragraph. Its columns share the width of the cell that
        /// holds this paragraph, or that of an A4 page with one-inch margins.
        /// </summary>
        public Table InsertTableBeforeSelf(int rowCount, int columnCount)
        {
            W.TableCell cell = Element.Parent as W.TableCell;
            int width = cell != null ? Cell.WidthOf(cell) : 11906 - 2 * 1440;
            W.Table table = Table.Build(rowCount, columnCount, width);
            Element.InsertBeforeSelf(table);
            return new Table(table);
        }

        W.ParagraphProperties Properties
        {
            get
            {
                W.ParagraphProperties properties = Element.ParagraphProperties;
                if (properties == null)
                {
                    properties = new W.ParagraphProperties();
                    Element.ParagraphProperties = properties;
                }
                return properties;
            }
        }

        void AppendField(string instruction)
        {
            // The reader replaces the placeholder "1" with the field's value.
            Element.AppendChild(new W.SimpleField(new W.Run(new W.Text("1"))) { Instruction = instruction });
        }

        void SetRunProperty<T>(Func<T> create) where T : OpenXmlElement
        {
            foreach (W.Run run in Element.Descendants<W.Run>())
            {
                if (run.RunProperties == null)
                {
                    run.RunProperties = new W.RunProperties();
                }
                SetInOrder(run.RunProperties, create());
            }
            if (Properties.ParagraphMarkRunProperties == null)
            {
                Properties.ParagraphMarkRunProperties = new W.ParagraphMarkRunProperties();
            }
            SetInOrder(Properties.ParagraphMarkRunProperties, create());
        }

        static void SetInOrder<T>(OpenXmlCompositeElement properties, T property) where T : OpenXmlElement
        {
            properties.RemoveAllChildren<T>();
            int rank = Array.IndexOf(RunPropertyOrder, typeof(T));
            OpenXmlElement next = properties.ChildElements.FirstOrDefault(e => Array.IndexOf(RunPropertyOrder, e.GetType()) > rank);
            if (next != null)
            {
                properties.InsertBefore(property, next);
            }
            else
            {
                properties.AppendChild(property);
            }
        }
    }
}
