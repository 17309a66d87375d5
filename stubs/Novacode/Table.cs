// Stand-in for the DocX library (namespace Novacode), which no package registry serves: only the
// members CSWTReport calls, writing a real .docx through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum BorderStyle
    {
        Tcbs_single
    }

    public enum BorderSize
    {
        two
    }

    public enum TableBorderType
    {
        Top,
        Bottom,
        Left,
        Right,
        InsideH,
        InsideV
    }

    public enum TableCellMarginType
    {
        left,
        right,
        top,
        bottom
    }

    public enum VerticalAlignment
    {
        Center
    }

    public class Border
    {
        readonly int _space;
        readonly System.Drawing.Color _color;

        /// <summary>
        /// A single line. BorderSize.two is the second of Word's line widths, 1/2 pt; space is in
        /// points.
        /// </summary>
        public Border(BorderStyle style, BorderSize size, int space, System.Drawing.Color color)
        {
            _space = space;
            _color = color;
        }

        internal T Create<T>() where T : W.BorderType, new()
        {
            return new T
            {
                Val = W.BorderValues.Single,
                Size = 4U,
                Space = (uint)_space,
                Color = string.Format("{0:X2}{1:X2}{2:X2}", _color.R, _color.G, _color.B)
            };
        }
    }

    /// <summary>
    /// A table with a fixed layout: its columns keep the widths given, whatever the content.
    /// </summary>
    public class Table
    {
        internal readonly W.Table Element;

        internal Table(W.Table element)
        {
            Element = element;
        }

        /// <summary>
        /// Builds a table whose columns share width (in twips) equally, each cell holding one
        /// empty paragraph.
        /// </summary>
        internal static W.Table Build(int rowCount, int columnCount, int width)
        {
            string columnWidth = (width / columnCount).ToString();
            W.TableGrid grid = new W.TableGrid();
            for (int c = 0; c < columnCount; c++)
            {
                grid.AppendChild(new W.GridColumn { Width = columnWidth });
            }
            W.Table table = new W.Table(
                new W.TableProperties(
                    new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto },
                    new W.TableLayout { Type = W.TableLayoutValues.Fixed }),
                grid);
            for (int r = 0; r < rowCount; r++)
            {
                W.TableRow row = table.AppendChild(new W.TableRow());
                for (int c = 0; c < columnCount; c++)
                {
                    row.AppendChild(new W.TableCell(
                        new W.TableCellProperties(new W.TableCellWidth { Width = columnWidth, Type = W.TableWidthUnitValues.Dxa }),
                        new W.Paragraph()));
                }
            }
            return table;
        }

        public List<Row> Rows
        {
            get { return Element.Elements<W.TableRow>().Select(r => new Row(r)).ToList(); }
        }

        W.TableProperties Properties
        {
            get { return Element.GetFirstChild<W.TableProperties>(); }
        }

        public void SetBorder(TableBorderType borderType, Border border)
        {
            W.TableBorders borders = Properties.TableBorders;
            if (borders == null)
            {
                borders = new W.TableBorders();
                Properties.TableBorders = borders;
            }
            switch (borderType)
            {
                case TableBorderType.Top:
                    borders.TopBorder = border.Create<W.TopBorder>();
                    break;
                case TableBorderType.Bottom:
                    borders.BottomBorder = border.Create<W.BottomBorder>();
                    break;
                case TableBorderType.Left:
                    borders.LeftBorder = border.Create<W.LeftBorder>();
                    break;
                case TableBorderType.Right:
                    borders.RightBorder = border.Create<W.RightBorder>();
                    break;
                case TableBorderType.InsideH:
                    borders.InsideHorizontalBorder = border.Create<W.InsideHorizontalBorder>();
                    break;
                case TableBorderType.InsideV:
                    borders.InsideVerticalBorder = border.Create<W.InsideVerticalBorder>();
                    break;
            }
        }

        /// <summary>
        /// Sets the space, in twips, between a cell's edge and its content for every cell.
        /// </summary>
        public void SetTableCellMargin(TableCellMarginType marginType, double margin)
        {
            W.TableCellMarginDefault margins = Properties.TableCellMarginDefault;
            if (margins == null)
            {
                margins = new W.TableCellMarginDefault();
                Properties.TableCellMarginDefault = margins;
            }
            int twips = (int)Math.Round(margin);
            switch (marginType)
            {
                case TableCellMarginType.top:
                    margins.TopMargin = new W.TopMargin { Width = twips.ToString(), Type = W.TableWidthUnitValues.Dxa };
                    break;
                case TableCellMarginType.bottom:
                    margins.BottomMargin = new W.BottomMargin { Width = twips.ToString(), Type = W.TableWidthUnitValues.Dxa };
                    break;
                case TableCellMarginType.left:
                    margins.TableCellLeftMargin = new W.TableCellLeftMargin { Width = (short)twips, Type = W.TableWidthValues.Dxa };
                    break;
                case TableCellMarginType.right:
                    margins.TableCellRightMargin = new W.TableCellRightMargin { Width = (short)twips, Type = W.TableWidthValues.Dxa };
                    break;
            }
        }

        /// <summary>
        /// Sets the width, in twips, of column index in the grid and of the unmerged cells in it.
        /// </summary>
        public void SetColumnWidth(int index, double width)
        {
            string twips = ((int)Math.Round(width)).ToString();
            Element.GetFirstChild<W.TableGrid>().Elements<W.GridColumn>().ElementAt(index).Width = twips;
            foreach (W.TableRow row in Element.Elements<W.TableRow>())
            {
                W.TableCell cell = row.Elements<W.TableCell>().ElementAtOrDefault(index);
                if (cell != null)
                {
                    cell.TableCellProperties.TableCellWidth = new W.TableCellWidth { Width = twips, Type = W.TableWidthUnitValues.Dxa };
                }
            }
        }

        /// <summary>
        /// Merges the cells at columnIndex of rows startRow to endRow into one cell. The content
        /// of the lower cells moves into the top cell; their empty paragraphs are dropped, so
        /// that they do not push the top cell's content out of its fixed height.
        /// </summary>
        public void MergeCellsInColumn(int columnIndex, int startRow, int endRow)
        {
            List<W.TableRow> rows = Element.Elements<W.TableRow>().ToList();
            W.TableCell top = rows[startRow].Elements<W.TableCell>().ElementAt(columnIndex);
            top.TableCellProperties.VerticalMerge = new W.VerticalMerge { Val = W.MergedCellValues.Restart };
            for (int r = startRow + 1; r <= endRow; r++)
            {
                W.TableCell cell = rows[r].Elements<W.TableCell>().ElementAt(columnIndex);
                foreach (OpenXmlElement block in cell.ChildElements.Where(e => !(e is W.TableCellProperties)).ToList())
                {
                    block.Remove();
                    if (!(block is W.Paragraph) || block.Descendants<W.Run>().Any())
                    {
                        top.AppendChild(block);
                    }
                }
                // A cell must still end with a paragraph.
                cell.AppendChild(new W.Paragraph());
                cell.TableCellProperties.VerticalMerge = new W.VerticalMerge();
            }
        }
    }

    public class Row
    {
        internal readonly W.TableRow Element;

        internal Row(W.TableRow element)
        {
            Element = element;
        }

        /// <summary>
        /// The exact height of the row in pixels, so that a table sized to fill a page does not
        /// grow past it.
        /// </summary>
        public double Height
        {
            get
            {
                W.TableRowHeight height = Element.TableRowProperties == null ? null : Element.TableRowProperties.GetFirstChild<W.TableRowHeight>();
                return height == null ? 0 : height.Val.Value / DocX.TwipsPerPixel;
            }
            set
            {
                if (Element.TableRowProperties == null)
                {
                    Element.TableRowProperties = new W.TableRowProperties();
                }
                Element.TableRowProperties.RemoveAllChildren<W.TableRowHeight>();
                Element.TableRowProperties.AppendChild(new W.TableRowHeight
                {
                    Val = (uint)Math.Max(0, Math.Round(value * DocX.TwipsPerPixel)),
                    HeightType = W.HeightRuleValues.Exact
                });
            }
        }

        public List<Cell> Cells
        {
            get { return Element.Elements<W.TableCell>().Select(c => new Cell(c)).ToList(); }
        }

        /// <summary>
        /// Merges cells startIndex to endIndex of this row into the first of them, which then
        /// holds the paragraphs of all of them.
        /// </summary>
        public void MergeCells(int startIndex, int endIndex)
        {
            List<W.TableCell> cells = Element.Elements<W.TableCell>().ToList();
            W.TableCell first = cells[startIndex];
            int span = Cell.SpanOf(first);
            int width = Cell.WidthOf(first);
            for (int i = startIndex + 1; i <= endIndex; i++)
            {
                span += Cell.SpanOf(cells[i]);
                width += Cell.WidthOf(cells[i]);
                foreach (OpenXmlElement block in cells[i].ChildElements.Where(e => !(e is W.TableCellProperties)).ToList())
                {
                    block.Remove();
                    first.AppendChild(block);
                }
                cells[i].Remove();
            }
            first.TableCellProperties.GridSpan = span > 1 ? new W.GridSpan { Val = span } : null;
            first.TableCellProperties.TableCellWidth = new W.TableCellWidth { Width = width.ToString(), Type = W.TableWidthUnitValues.Dxa };
        }
    }

    public class Cell
    {
        internal readonly W.TableCell Element;

        internal Cell(W.TableCell element)
        {
            Element = element;
        }

        public VerticalAlignment VerticalAlignment
        {
            set
            {
                Element.TableCellProperties.TableCellVerticalAlignment = new W.TableCellVerticalAlignment { Val = W.TableVerticalAlignmentValues.Center };
            }
        }

        public List<Paragraph> Paragraphs
        {
            get { return Element.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }

        /// <summary>
        /// Removes the paragraph at index, if there is one, and tells whether it did.
        /// </summary>
        public bool RemoveParagraphAt(int index)
        {
            W.Paragraph paragraph = Element.Elements<W.Paragraph>().ElementAtOrDefault(index);
            if (paragraph == null)
            {
                return false;
            }
            paragraph.Remove();
            return true;
        }

        internal static int SpanOf(W.TableCell cell)
        {
            W.GridSpan span = cell.TableCellProperties.GridSpan;
            return span == null ? 1 : span.Val.Value;
        }

        internal static int WidthOf(W.TableCell cell)
        {
            W.TableCellWidth width = cell.TableCellProperties.TableCellWidth;
            return width == null ? 0 : int.Parse(width.Width.Value);
        }
    }
}
