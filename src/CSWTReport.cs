/*
 * Builds a pile-test report from the controller's point data and sends it to a printer, to a print
 * preview or to a Word document. calPageCount first fixes the page list in _dataSeq, in the order
 * wave-list pages, velocity histogram, summary table, then source-data pages. Printing walks that
 * list one page per PrintDocument_PrintPage call, while ExportWord walks it in a loop that builds
 * DocX tables. Both paths share _curPageIndex, which the wave-list and source-data routines read
 * to decide which points belong on the current page. For Word the charts are drawn through GDI+
 * into temporary EMF files that are then embedded as pictures, and layout settings can be loaded
 * from or saved to a JSON file.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// One instance serves a single report. LayoutArgs describes the paper, margins and which
    /// sections appear, and the private fields carry the print objects, the unit factors and the
    /// page cursor that every output path reads and advances.
    /// </summary>
    public class CSWTReport
    {
        /// <summary>
        /// Public and replaced piecemeal by the AppendReport methods. Margins and report sizes in
        /// it are treated as screen pixels: setPageMargin turns them into points with
        /// _pointPerPixel, and the second constructor fills them from millimetres times pixels per
        /// millimetre.
        /// </summary>
        public CReportLayoutArgs LayoutArgs;

        // 打印机打印文档
        PrintDocument _printDoc;
        // 预览窗口
        PrintPreviewDlg _printPrevDlg;
        // 打印窗口
        PrintDialog _printDlg;
        // 页面设置
        PageSetupDialog _pageSetDlg;
        // 打印机分辨率
        float _dpi;
        // 页面设置
        PageSettings _pageSetting;
        // 当前页索引
        int _curPageIndex;
        // 总页数
        int _pageCount;
        // 数据序号
        List<int> _dataSeq;
        // 控制器
        CPPTController _controller;
        // 打印时页面标题后缀
        string _headerTextSuffix;

        // 单位换算系数（毫米、磅、像素）
        public float _mmPerInch = 25.4f;
        /// <summary>
        /// These defaults assume a 96 dpi screen. initFactor, run at the start of ExportWord,
        /// overwrites _pixelPerInch, _mmPerPixel, _pixelPerPoint and _pointPerPixel from the
        /// measured dpi, while the other factors keep the values set here.
        /// </summary>
        public float _pointPerInch = 72;
        public float _mmPerPoint = 0.352778f;
        public float _pointPerMm = 2.83465f;
        public float _pixelPerInch = 96;
        public float _mmPerPixel = 0.2645f;
        public float _pixelPerPoint = 1.33333f;
        public float _pointPerPixel = 0.75f;
        /// <summary>
        /// Sets the pixel/millimetre/point conversions for the given resolution. At 96 dpi:
        /// _mmPerPixel = 25.4 / 96 ≈ 0.2646 mm per pixel, _pixelPerPoint = 96 / 72 ≈ 1.333 pixels
        /// per point, and _pointPerPixel = 72 / 96 = 0.75 points per pixel.
        /// </summary>
        private void initFactor(float dpi)
        {
            _pixelPerInch = dpi;
            _mmPerPixel = _mmPerInch / dpi;
            _pixelPerPoint = dpi / _pointPerInch;
            _pointPerPixel = _pointPerInch / dpi;
        }


        // 按1.0倍缩放比例打印应使用  _zoom = 1.0
        // 按预览控件与A4纸的比例为缩放比例打印时，应使用 _zoom = _printPrevDlg.PrintPreviewControl.Zoom
        private double _zoom = 1.0;
        // 按A4纸张宽度的0.95倍进行打印预览
        private float _adjust = 0.95f;
        // 放大倍数
        int _zoomRatio = 1;

        // 数据字典，用于存储者对应深度的纵坐标
        private Dictionary<float, float> dic = new Dictionary<float, float>();

        /// <summary>
        /// Returns true when the document is saved and also when there are no pages, in which case
        /// no file is written at all. Any exception while building shows a message box and returns
        /// false. The progress form is closed in every case, and only a successful export opens the
        /// saved file.
        /// </summary>
        public bool ExportWord(string filename)
        {
            bool res = true;
            // The factors must be refreshed before any table is sized, because every row height
            // and picture size below goes through _pixelPerPoint and the page margins go through
            // _pointPerPixel.
            initFactor(_dpi);
            // Rebuilds _pageCount and _dataSeq from the current data so the loop sees the same
            // page list the printer would; with no points and no optional sections the count is
            // zero and the method returns early.
            calPageCount();
            if (_pageCount == 0)
            {
                return res;
            }
            // The progress bar runs from 0 to the page count and is moved once at the start of
            // each page.
            CSWTFrmProgress progress = new CSWTFrmProgress(0, _pageCount);
            progress.Show();
            try
            {
                // 首先创建文档
                Novacode.DocX document = Novacode.DocX.Create(filename);
                // Margins, header text, footer text and the page-number paragraph are set once on
                // the new document before any page content is inserted.
                insertHeaderFooter(document);
                // The separator only appears when a title exists: a title "A" gives "A - 波列图",
                // while an empty title gives just "波列图".
                string title1 = "";
                if (!string.IsNullOrEmpty(LayoutArgs.Title.Text))
                {
                    title1 = " - ";
                }
                for (int i = 0; i < _pageCount; i++)
                {
                    // The cursor is set before each page is built because insertSourceData reads
                    // _curPageIndex to choose which block of 30 points to list.
                    _curPageIndex = i;
                    progress.SetProgressBarPos(i);
                    // Page kinds in _dataSeq are 0 wave list, 1 velocity histogram, 2 summary
                    // table and 3 source data; each branch writes a title, the page body, then
                    // insertBreak so the next page begins in a new section.
                    if (_dataSeq[_curPageIndex] == 0)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + title1 + "波列图");
                        insertWaveListCompress(document);
                        // 分节符
                        insertBreak(document, filename);
                    }
                    if (_dataSeq[_curPageIndex] == 1)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + title1 + "波速柱状图");
                        insertVHistogram(document);
                        // 分节符
                        insertBreak(document, filename);
                    }
                    if (_dataSeq[_curPageIndex] == 2)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + title1 + "汇总数据表");
                        insertSummary(document);
                        // 分节符
                        insertBreak(document, filename);
                    }
                    if (_dataSeq[_curPageIndex] == 3)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + title1 + "原始数据表");
                        insertSourceData(document);
                        // 分节符
                        insertBreak(document, filename);
                    }
                }
                // Resetting the cursor matters because PrintDocument_PrintPage starts from
                // wherever _curPageIndex stands; leaving it at the last page would make a later
                // print or preview begin mid-report.
                _curPageIndex = 0;
                document.Save();
            }
            catch (Exception ex)
            {
                res = false;
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                progress.Close();
            }
            if (res)
            {
                // Process.Start with a document path hands it to the shell, so the file opens in
                // whatever program is registered for it.
                System.Diagnostics.Process.Start(filename);
            }
            return res;
        }
        /// <summary>
        /// Builds a 6 by 3 bordered table: rows 0 to 4 carry the header fields written by
        /// insertHeader, column 2 of rows 0 to 3 is merged into one cell for the logo, and the last
        /// row is merged across all columns to hold the histogram picture sized to fill the rest of
        /// the page.
        /// </summary>
        private void insertVHistogram(Novacode.DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int rowCount = 6, colCount = 3;
            Novacode.Border b = new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.two, 0, Color.Black);
            Novacode.Table t = document.InsertTable(rowCount, colCount);
            t.SetBorder(Novacode.TableBorderType.InsideH, b);
            t.SetBorder(Novacode.TableBorderType.InsideV, b);
            t.SetBorder(Novacode.TableBorderType.Top, b);
            t.SetBorder(Novacode.TableBorderType.Bottom, b);
            t.SetBorder(Novacode.TableBorderType.Left, b);
            t.SetBorder(Novacode.TableBorderType.Right, b);
            t.SetTableCellMargin(Novacode.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Novacode.TableCellMarginType.right, 2);
            // Usable page size between the margins; twice the title font size is then reserved for
            // the title paragraph that ExportWord inserts above the table.
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            pageHeight -= LayoutArgs.Title.Size * 2;
            // The row height is 1.5 times the body font, converted with _pixelPerPoint. For example,
            // a body size of 12 gives 12 × 1.5 × 1.333 = 24.
            double rowHeight = layout.BodySize * 1.5 * _pixelPerPoint;
            for (int r = 0; r < rowCount - 1; r++)
            {
                t.Rows[r].Height = rowHeight;
                for (int c = 0; c < colCount; c++)
                {
                    t.Rows[r].Cells[c].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            for (int c = 0; c < colCount; c++)
            {
                // Each column gets an equal share of the usable width scaled by 20; for a usable
                // width of 450 that is 150 × 20 = 3000.
                t.SetColumnWidth(c, pageWidth / colCount * 20);
            }
            // The remaining height is brought to the same scale as rowHeight and the five fixed
            // rows are taken off; for example 700 × 1.333 ≈ 933, minus 5 × 24 = 120, leaves about
            // 813 for the picture row.
            pageHeight *= _pixelPerPoint;
            pageHeight -= (rowCount - 1) * rowHeight;
            t.Rows[rowCount - 1].Height = pageHeight;
            // The last row is merged into one cell, and the loop then removes the paragraph at
            // index 1 once per merged-away cell so that a single paragraph is left to receive the
            // picture.
            t.Rows[rowCount - 1].MergeCells(0, colCount - 1);
            for (int i = 0; i < colCount - 1; i++)
            {
                t.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1);
            }
            FontFamily ft = new FontFamily("宋体");
            // insertHeader addresses cells by fixed row and column indices, so it runs while all
            // three columns of rows 0 to 4 still exist, before rows and columns are merged below.
            insertHeader(t, layout.BodySize);
            // A fresh temporary path is taken for each chart; drawVHistogram writes and closes the
            // EMF there before AddImage reads it back into the document.
            string fname = createEmfPath();
            this.drawVHistogram(fname);
            Novacode.Paragraph p = t.Rows[rowCount - 1].Cells[0].Paragraphs[0];
            Novacode.Image img = document.AddImage(fname);
            // The picture spans the whole usable width, in the same pixel-per-point scale as the
            // row heights, and its height equals the height given to the last row.
            int imgWidth = (int)(pageWidth * _pixelPerPoint);
            int imgHeight = (int)(pageHeight);
            p.AppendPicture(img.CreatePicture(imgHeight, imgWidth));
            // Merging column 2 over rows 0 to 3 makes one tall cell for the logo read from img.png
            // in the working directory, sized one third of the width by four row heights. Row 0
            // columns 0 and 1 are merged last so the project name spans two thirds.
            t.MergeCellsInColumn(2, 0, 3);
            Novacode.Paragraph p1 = t.Rows[0].Cells[2].Paragraphs[0];
            p1.Alignment = Novacode.Alignment.center;
            p1.Font(ft);
            img = document.AddImage("img.png");
            imgWidth = (int)(pageWidth / 3 * _pixelPerPoint);
            imgHeight = (int)(rowHeight * 4);
            p1.AppendPicture(img.CreatePicture(imgHeight, imgWidth));
            t.Rows[0].MergeCells(0, 1);
        }
        /// <summary>
        /// A 24-bit bitmap supplies only the reference device context for a Metafile written to
        /// fileName. printVHistogram runs in ExportWord mode, which draws the framed chart without
        /// the report header, because the surrounding Word table already carries those fields.
        /// </summary>
        private void drawVHistogram(string fileName)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int x0 = LayoutArgs.MarginLeft;
            int y0 = LayoutArgs.MarginTop;
            int titleHeight = layout.TitleHeight;
            int timeRowHeight = layout.RowHeight;
            // The picture is ReportWidth + 1 wide and the report height less the title band and
            // three rows, then scaled by _adjust; a height of 700 becomes 665. printVHistogram
            // applies the same _adjust factor to its own height in ExportWord mode.
            int width = layout.ReportWidth + 1;
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;
            height = (int)(height * _adjust);
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics graph = Graphics.FromImage(bmp);
            Metafile emf = new Metafile(fileName, graph.GetHdc());
            Graphics grap = Graphics.FromImage(emf);
            grap.Clear(Color.White);
            grap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            grap.PixelOffsetMode = PixelOffsetMode.HighQuality;
            grap.InterpolationMode = InterpolationMode.HighQualityBicubic;
            grap.SmoothingMode = SmoothingMode.HighQuality;
            this.printVHistogram(ref grap, EDrawType.ExportWord);
            grap.Save();
            // The metafile Graphics is disposed before the metafile itself, which finalises the
            // EMF on disk before AddImage reads it. The reference device context is then handed
            // back, as a Graphics still holding it cannot be disposed.
            grap.Dispose();
            emf.Dispose();
            graph.ReleaseHdc();
            graph.Dispose();
            bmp.Dispose();
        }
        /// <summary>
        /// Builds an 8 by 3 bordered table: rows 0 to 4 hold header fields, rows 5 and 6 become one
        /// two-row cell holding the integrity description, and row 7 is merged across to hold the
        /// wave-list picture that fills the rest of the page.
        /// </summary>
        private void insertWaveListCompress(Novacode.DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int rowCount = 8, colCount = 3;
            Novacode.Border b = new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.two, 0, Color.Black);
            Novacode.Table t = document.InsertTable(rowCount, colCount);
            t.SetBorder(Novacode.TableBorderType.InsideH, b);
            t.SetBorder(Novacode.TableBorderType.InsideV, b);
            t.SetBorder(Novacode.TableBorderType.Top, b);
            t.SetBorder(Novacode.TableBorderType.Bottom, b);
            t.SetBorder(Novacode.TableBorderType.Left, b);
            t.SetBorder(Novacode.TableBorderType.Right, b);
            t.SetTableCellMargin(Novacode.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Novacode.TableCellMarginType.right, 2);
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            pageHeight -= LayoutArgs.Title.Size * 2;
            // Rows here are 1.4 times the body size instead of 1.5, so the seven fixed rows take
            // less height; a body size of 12 gives 12 × 1.4 × 1.333 ≈ 22.4.
            double rowHeight = layout.BodySize * 1.4 * _pixelPerPoint;
            for (int r = 0; r < rowCount - 1; r++)
            {
                t.Rows[r].Height = rowHeight;
                for (int c = 0; c < colCount; c++)
                {
                    t.Rows[r].Cells[c].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            for (int c = 0; c < colCount; c++)
            {
                t.SetColumnWidth(c, pageWidth / colCount * 20);
            }
            pageHeight *= _pixelPerPoint;
            // Seven fixed rows, not five, are taken off the page height here, because the
            // description occupies rows 5 and 6.
            pageHeight -= (rowCount - 1) * rowHeight;
            t.Rows[rowCount - 1].Height = pageHeight;
            t.Rows[rowCount - 1].MergeCells(0, colCount - 1);
            for (int i = 0; i < colCount - 1; i++)
            {
                t.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1);
            }
            FontFamily ft = new FontFamily("宋体");
            insertHeader(t, layout.BodySize);
            // The description is written into row 5 before the merges; once rows 5 and 6 are
            // merged across and then down column 0, the paragraph carried over from row 6 is
            // removed so only the description text remains.
            Novacode.Paragraph p3 = t.Rows[5].Cells[0].Paragraphs[0];
            p3.Append(string.Format("完整性描述：{0}", _controller.PptData.Layers.Desc));
            p3.Font(ft);
            p3.FontSize(layout.BodySize);
            string fname = createEmfPath();
            // drawWaveListCompress must finish writing the EMF before AddImage reads it on the
            // next lines.
            drawWaveListCompress(fname);
            Novacode.Paragraph p = t.Rows[rowCount - 1].Cells[0].Paragraphs[0];
            Novacode.Image img = document.AddImage(fname);
            int imgWidth = (int)(pageWidth * _pixelPerPoint);
            int imgHeight = (int)(pageHeight);
            p.AppendPicture(img.CreatePicture(imgHeight, imgWidth));
            t.Rows[5].MergeCells(0, 2);
            t.Rows[6].MergeCells(0, 2);
            t.MergeCellsInColumn(0, 5, 6);
            t.Rows[5].Cells[0].RemoveParagraphAt(1);
            t.MergeCellsInColumn(2, 0, 3);
            Novacode.Paragraph p1 = t.Rows[0].Cells[2].Paragraphs[0];
            p1.Alignment = Novacode.Alignment.center;
            p1.Font(ft);
            img = document.AddImage("img.png");
            imgWidth = (int)(pageWidth / 3 * _pixelPerPoint);
            imgHeight = (int)(rowHeight * 4);
            p1.AppendPicture(img.CreatePicture(imgHeight, imgWidth));
            t.Rows[0].MergeCells(0, 1);
        }
        /// <summary>
        /// Same drawing pipeline as drawVHistogram, a bitmap device context feeding a Metafile
        /// file, but the content comes from printWaveList in ExportWord mode, which draws the wave
        /// traces without the printed header block.
        /// </summary>
        private void drawWaveListCompress(string fileName)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int x0 = LayoutArgs.MarginLeft;
            int y0 = LayoutArgs.MarginTop;
            int titleHeight = layout.TitleHeight;
            int timeRowHeight = layout.RowHeight;
            int width = layout.ReportWidth + 1;
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;
            height = (int)(height * _adjust);
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics graph = Graphics.FromImage(bmp);
            Metafile emf = new Metafile(fileName, graph.GetHdc());
            Graphics grap = Graphics.FromImage(emf);
            grap.Clear(Color.White);
            grap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            grap.PixelOffsetMode = PixelOffsetMode.HighQuality;
            grap.InterpolationMode = InterpolationMode.HighQualityBicubic;
            grap.SmoothingMode = SmoothingMode.HighQuality;
            grap.Clear(Color.White);
            this.printWaveList(ref grap, EDrawType.ExportWord);
            grap.Save();
            grap.Dispose();
            emf.Dispose();
            graph.ReleaseHdc();
            graph.Dispose();
            bmp.Dispose();
        }
        /// <summary>
        /// Writes the project name as a paragraph, then a 2 by 8 table with one header row and one
        /// data row for the single pile held by the controller. Unlike the other Word pages it has
        /// no merged cells and no pictures.
        /// </summary>
        private void insertSummary(Novacode.DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int rowCount = 2, colCount = 8;
            CPPTData data = _controller.PptData;
            FontFamily ft = new FontFamily("宋体");
            Novacode.Paragraph p3 = document.InsertParagraph();
            p3.Append("工程名称：" + data.Config.JobInfo.PrjName);
            p3.Font(ft);
            p3.FontSize(layout.BodySize);
            p3.Alignment = Novacode.Alignment.left;
            p3.SetLineSpacing(Novacode.LineSpacingTypeAuto.AutoBefore);
            Novacode.Border b = new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.two, 0, Color.Black);
            Novacode.Table t = document.InsertTable(rowCount, colCount);
            t.SetBorder(Novacode.TableBorderType.InsideH, b);
            t.SetBorder(Novacode.TableBorderType.InsideV, b);
            t.SetBorder(Novacode.TableBorderType.Top, b);
            t.SetBorder(Novacode.TableBorderType.Bottom, b);
            t.SetBorder(Novacode.TableBorderType.Left, b);
            t.SetBorder(Novacode.TableBorderType.Right, b);
            t.SetTableCellMargin(Novacode.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Novacode.TableCellMarginType.right, 2);
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            int titleHeight = LayoutArgs.Title.Size;
            // Both rows first get three times the body size; the second loop then doubles the data
            // row, so with a body size of 12 the header row is 12 × 3 × 1.333 ≈ 48 and the data
            // row ≈ 96.
            double rowHeight = layout.BodySize * 3 * _pixelPerPoint;
            for (int r = 0; r < rowCount; r++)
            {
                t.Rows[r].Height = rowHeight;
                for (int c = 0; c < colCount; c++)
                {
                    t.Rows[r].Cells[c].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            for (int r = 1; r < rowCount; r++)
            {
                t.Rows[r].Height = rowHeight * 2;
                for (int c = 0; c < colCount; c++)
                {
                    t.Rows[r].Cells[c].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            // Seven columns each get one tenth of the width and the description column three
            // tenths, so the shares add to 7/10 + 3/10 = the whole width; with 450 that is 900 for
            // each narrow column and 2700 for the last after the ×20 scaling.
            for (int c = 0; c < colCount - 1; c++)
            {
                t.SetColumnWidth(c, pageWidth / 10 * 20);
            }
            t.SetColumnWidth(colCount - 1, pageWidth / 10 * 3 * 20);
            int rowIdx = 0;
            Novacode.Paragraph p0 = t.Rows[rowIdx].Cells[0].Paragraphs[0];
            p0.Append("序号");
            p0.Font(ft);
            p0.Alignment = Novacode.Alignment.center;
            p0.FontSize(layout.BodySize);
            Novacode.Paragraph p1 = t.Rows[rowIdx].Cells[1].Paragraphs[0];
            p1.Append("桩号");
            p1.Font(ft);
            p1.Alignment = Novacode.Alignment.center;
            p1.FontSize(layout.BodySize);
            Novacode.Paragraph p2 = t.Rows[rowIdx].Cells[2].Paragraphs[0];
            p2.Append("测试\r日期");
            p2.Font(ft);
            p2.Alignment = Novacode.Alignment.center;
            p2.FontSize(layout.BodySize);
            Novacode.Paragraph p3_1 = t.Rows[rowIdx].Cells[3].Paragraphs[0];
            p3_1.Append("实测桩长(m)");
            p3_1.Font(ft);
            p3_1.Alignment = Novacode.Alignment.center;
            p3_1.FontSize(layout.BodySize);
            Novacode.Paragraph p4 = t.Rows[rowIdx].Cells[4].Paragraphs[0];
            p4.Append("桩径\r(mm)");
            p4.Font(ft);
            p4.Alignment = Novacode.Alignment.center;
            p4.FontSize(layout.BodySize);
            Novacode.Paragraph p5 = t.Rows[rowIdx].Cells[5].Paragraphs[0];
            p5.Append("桩身波速(m/s)");
            p5.Font(ft);
            p5.Alignment = Novacode.Alignment.center;
            p5.FontSize(layout.BodySize);
            Novacode.Paragraph p6 = t.Rows[rowIdx].Cells[6].Paragraphs[0];
            p6.Append("桩类别");
            p6.Font(ft);
            p6.Alignment = Novacode.Alignment.center;
            p6.FontSize(layout.BodySize);
            Novacode.Paragraph p7 = t.Rows[rowIdx].Cells[7].Paragraphs[0];
            p7.Append("完整性描述");
            p7.Font(ft);
            p7.Alignment = Novacode.Alignment.center;
            p7.FontSize(layout.BodySize);
            CPPTSettingParam config = data.Config;
            rowIdx++;
            Novacode.Paragraph p15 = t.Rows[rowIdx].Cells[0].Paragraphs[0];
            // The serial number is the constant 1 because the table carries exactly one data row.
            p15.Append(1.ToString());
            p15.Font(ft);
            p15.Alignment = Novacode.Alignment.center;
            p15.FontSize(layout.BodySize);
            Novacode.Paragraph p16 = t.Rows[rowIdx].Cells[1].Paragraphs[0];
            p16.Append(config.HoleInfo.HoleNum);
            p16.Font(ft);
            p16.Alignment = Novacode.Alignment.center;
            p16.FontSize(layout.BodySize);
            Novacode.Paragraph p17 = t.Rows[rowIdx].Cells[2].Paragraphs[0];
            p17.Append(config.JobInfo.TestTime);
            p17.Font(ft);
            p17.Alignment = Novacode.Alignment.center;
            p17.FontSize(layout.BodySize);
            Novacode.Paragraph p18 = t.Rows[rowIdx].Cells[3].Paragraphs[0];
            // The measured pile length is the end depth of the first layer, and is shown only when
            // Layers.Data holds exactly two entries; any other count prints 0.00.
            float pileLength = data.Layers.Data.Count == 2 ? data.Layers.Data[0].EndDepth : 0;
            p18.Append(string.Format("{0:F2}", pileLength));
            p18.Font(ft);
            p18.Alignment = Novacode.Alignment.center;
            p18.FontSize(layout.BodySize);
            Novacode.Paragraph p19 = t.Rows[rowIdx].Cells[4].Paragraphs[0];
            // The 桩径 column shows HoleInfo.Depth with no decimals, so 800.4 prints as "800".
            p19.Append(string.Format("{0:F0}", config.HoleInfo.Depth));
            p19.Font(ft);
            p19.Alignment = Novacode.Alignment.center;
            p19.FontSize(layout.BodySize);
            Novacode.Paragraph p20 = t.Rows[rowIdx].Cells[5].Paragraphs[0];
            // Pile wave speed follows the same two-layer rule as the length: the first layer's
            // Speed, or 0.00 otherwise.
            float pileSpeed = data.Layers.Data.Count == 2 ? data.Layers.Data[0].Speed : 0;
            p20.Append(string.Format("{0:F2}", pileSpeed));
            p20.Font(ft);
            p20.Alignment = Novacode.Alignment.center;
            p20.FontSize(layout.BodySize);
            Novacode.Paragraph p21 = t.Rows[rowIdx].Cells[6].Paragraphs[0];
            p21.Append(JALBENEXGlobal.GetPileLevelStr(data.Layers.PileLevel) + "类");
            p21.Font(ft);
            p21.Alignment = Novacode.Alignment.center;
            p21.FontSize(layout.BodySize);
            Novacode.Paragraph p22 = t.Rows[rowIdx].Cells[7].Paragraphs[0];
            p22.Append(data.Layers.Desc);
            p22.Font(ft);
            p22.Alignment = Novacode.Alignment.center;
            p22.FontSize(layout.BodySize);
        }
        /// <summary>
        /// Builds the same 6 by 3 header table with logo as the other pages, then turns its last
        /// row into one cell that holds a nested 31 by 5 table: a header row plus up to 30 points
        /// of the current source-data page.
        /// </summary>
        private void insertSourceData(Novacode.DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int rowCount = 6, colCount = 3;
            Novacode.Border b = new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.two, 0, Color.Black);
            Novacode.Table t = document.InsertTable(rowCount, colCount);
            t.SetBorder(Novacode.TableBorderType.InsideH, b);
            t.SetBorder(Novacode.TableBorderType.InsideV, b);
            t.SetBorder(Novacode.TableBorderType.Top, b);
            t.SetBorder(Novacode.TableBorderType.Bottom, b);
            t.SetBorder(Novacode.TableBorderType.Left, b);
            t.SetBorder(Novacode.TableBorderType.Right, b);
            t.SetTableCellMargin(Novacode.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Novacode.TableCellMarginType.right, 2);
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            pageHeight -= LayoutArgs.Title.Size * 2;
            double rowHeight = layout.BodySize * 1.5 * _pixelPerPoint;
            for (int r = 0; r < rowCount; r++)
            {
                t.Rows[r].Height = rowHeight;
                for (int c = 0; c < colCount; c++)
                {
                    t.Rows[r].Cells[c].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            for (int c = 0; c < colCount; c++)
            {
                t.SetColumnWidth(c, pageWidth / colCount * 20);
            }
            FontFamily ft = new FontFamily("宋体");
            insertHeader(t, layout.BodySize);
            // The last row is merged across before the nested table is inserted, so the nested
            // table sits in a single full-width cell.
            t.Rows[rowCount - 1].MergeCells(0, colCount - 1);
            for (int i = 0; i < colCount; i++)
            {
                t.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1);
            }
            t.MergeCellsInColumn(2, 0, 3);
            Novacode.Paragraph p = t.Rows[0].Cells[2].Paragraphs[0];
            p.Alignment = Novacode.Alignment.center;
            p.Font(ft);
            Novacode.Image img = document.AddImage("img.png");
            int imgWidth = (int)(pageWidth / 3 * _pixelPerPoint);
            int imgHeight = (int)(rowHeight * 4);
            p.AppendPicture(img.CreatePicture(imgHeight, imgWidth));
            t.Rows[0].MergeCells(0, 1);
            #region 数据
            // Thirty rows per page has to match count2 in calPageCount and maxRowCount in
            // printSourceData; otherwise the page count and the rows drawn would disagree.
            int pageRowCount = 30;
            int rowIdx = 5;
            // Row 5 takes the remaining page height in the same scale as the header rows; for
            // example about 933 − 5 × 24 ≈ 813.
            t.Rows[rowIdx].Height = pageHeight * _pixelPerPoint - (rowCount - 1) * rowHeight;
            int rowCount2 = pageRowCount + 1, colCount2 = 5;
            // InsertTableBeforeSelf on the merged cell's first paragraph places the nested table
            // inside that cell, ahead of the paragraph.
            Novacode.Table t2 = t.Rows[rowIdx].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount2, colCount2);
            // 边框
            Novacode.Border b2 = new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.two, 0, Color.Black);
            t2.SetBorder(Novacode.TableBorderType.InsideH, b2);
            t2.SetBorder(Novacode.TableBorderType.InsideV, b2);
            t2.SetTableCellMargin(Novacode.TableCellMarginType.top, 0);
            t2.SetTableCellMargin(Novacode.TableCellMarginType.bottom, 0);
            t2.SetTableCellMargin(Novacode.TableCellMarginType.left, 0);
            t2.SetTableCellMargin(Novacode.TableCellMarginType.right, 0);

            // The nested table splits row 5 evenly into 31 rows, so 813 / 31 ≈ 26.2 each.
            rowHeight = t.Rows[rowIdx].Height / rowCount2;
            double colWidth = pageWidth / colCount2 * 20;
            for (int c = 0; c < colCount2; c++)
            {
                t2.SetColumnWidth(c, colWidth);
            }
            for (int r = 0; r < rowCount2; r++)
            {
                // 设置行高
                t2.Rows[r].Height = rowHeight;
                for (int c = 0; c < colCount2; c++)
                {
                    t2.Rows[r].Cells[c].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            rowIdx = 0;
            Novacode.Paragraph p0 = t2.Rows[rowIdx].Cells[0].Paragraphs[0];
            p0.Append("序号");
            p0.Font(ft);
            p0.Alignment = Novacode.Alignment.center;
            p0.FontSize(layout.BodySize);
            Novacode.Paragraph p0_1 = t2.Rows[rowIdx].Cells[1].Paragraphs[0];
            p0_1.Append("深度(m)");
            p0_1.Font(ft);
            p0_1.Alignment = Novacode.Alignment.center;
            p0_1.FontSize(layout.BodySize);
            Novacode.Paragraph p0_2 = t2.Rows[rowIdx].Cells[2].Paragraphs[0];
            p0_2.Append("声时(ms)");
            p0_2.Font(ft);
            p0_2.Alignment = Novacode.Alignment.center;
            p0_2.FontSize(layout.BodySize);
            Novacode.Paragraph p0_3 = t2.Rows[rowIdx].Cells[3].Paragraphs[0];
            p0_3.Append("修正声时(ms)");
            p0_3.Font(ft);
            p0_3.Alignment = Novacode.Alignment.center;
            p0_3.FontSize(layout.BodySize);
            Novacode.Paragraph p0_4 = t2.Rows[rowIdx].Cells[4].Paragraphs[0];
            p0_4.Append("波速(m/s)");
            p0_4.Font(ft);
            p0_4.Alignment = Novacode.Alignment.center;
            p0_4.FontSize(layout.BodySize);
            // 数据开始的位置
            int tempRowCount = _controller.PptData.Points.Count;
            // sgmnt is the number of source-data pages, the point count divided by 30 rounded up;
            // 65 points give 2 remainder 5, so 3 pages.
            int sgmnt = tempRowCount / pageRowCount;
            sgmnt = tempRowCount % pageRowCount == 0 ? sgmnt : sgmnt + 1;
            // Source pages are always the last entries in _dataSeq, so _curPageIndex − _pageCount
            // + sgmnt is the page's position among them. With 7 pages and 3 source pages, page
            // index 4 gives 0 and rows 0 to 29, and index 6 gives 2 and rows 60 to 89.
            int idx1 = (_curPageIndex - _pageCount + sgmnt) * pageRowCount;
            int idx2 = idx1 + pageRowCount;
            for (int i = idx1; i < idx2; i++)
            {
                // 与上面列数一样，防止超出界限
                if (i >= _controller.PptData.Points.Count)
                {
                    break;
                }
                CPPTPointData pointData = _controller.PptData.Points[i];
                rowIdx++;
                Novacode.Paragraph pA = t2.Rows[rowIdx].Cells[0].Paragraphs[0];
                pA.Append((i + 1).ToString());
                pA.Font(ft);
                pA.Alignment = Novacode.Alignment.center;
                pA.FontSize(layout.BodySize);
                Novacode.Paragraph pB = t2.Rows[rowIdx].Cells[1].Paragraphs[0];
                pB.Append(string.Format("{0:F2}", pointData.Depth));
                pB.Font(ft);
                pB.Alignment = Novacode.Alignment.center;
                pB.FontSize(layout.BodySize);
                Novacode.Paragraph pC = t2.Rows[rowIdx].Cells[2].Paragraphs[0];
                pC.Append(string.Format("{0:F2}", pointData.PwTime));
                pC.Font(ft);
                pC.Alignment = Novacode.Alignment.center;
                pC.FontSize(layout.BodySize);
                Novacode.Paragraph pD = t2.Rows[rowIdx].Cells[3].Paragraphs[0];
                pD.Append(string.Format("{0:F2}", pointData.PwAdjTime));
                pD.Font(ft);
                pD.Alignment = Novacode.Alignment.center;
                pD.FontSize(layout.BodySize);
                Novacode.Paragraph pE = t2.Rows[rowIdx].Cells[4].Paragraphs[0];
                pE.Append(string.Format("{0:F2}", pointData.PwSpeed));
                pE.Font(ft);
                pE.Alignment = Novacode.Alignment.center;
                pE.FontSize(layout.BodySize);
            }
            //合并表格
            int moreRows = idx2 - _controller.PptData.Points.Count;
            if (moreRows > 0)
            {
                for (int i = rowCount2 - moreRows; i < rowCount2; i++)
                {
                    t2.Rows[i].MergeCells(0, colCount2 - 1);
                }
                if (moreRows > 1)
                {
                    t2.MergeCellsInColumn(0, rowCount2 - moreRows, rowCount2 - 1);
                }
            }
            #endregion
        }
        // 插入表头表尾
        private void insertHeader(Novacode.Table newTable, double fontsize)
        {
            // Fills the first five rows of a three-column table: row 0 the project name, rows 1 to
            // 3 two fields each, row 4 three fields. Callers must pass a table with at least five
            // rows and three columns whose cells have not yet been merged.
            CPPTSettingParam config = _controller.PptData.Config;
            FontFamily ft = new FontFamily("宋体");
            int rowIdx = 0;
            Novacode.Paragraph p0 = newTable.Rows[rowIdx].Cells[0].Paragraphs[0];
            p0.Append(string.Format("工程名称：{0}", config.JobInfo.PrjName));
            p0.Font(ft);
            p0.FontSize(fontsize);
            rowIdx++;
            Novacode.Paragraph p1_1 = newTable.Rows[rowIdx].Cells[0].Paragraphs[0];
            p1_1.Append(string.Format("检测单位：{0}", config.JobInfo.TestCompany));
            p1_1.Font(ft);
            p1_1.FontSize(fontsize);
            Novacode.Paragraph p1_2 = newTable.Rows[rowIdx].Cells[1].Paragraphs[0];
            p1_2.Append(string.Format("检测日期：{0}", config.JobInfo.TestTime));
            p1_2.Font(ft);
            p1_2.FontSize(fontsize);
            rowIdx++;
            Novacode.Paragraph p2_1 = newTable.Rows[rowIdx].Cells[0].Paragraphs[0];
            p2_1.Append(string.Format("检测人员：{0}", config.JobInfo.Tester));
            p2_1.Font(ft);
            p2_1.FontSize(fontsize);
            Novacode.Paragraph p2_2 = newTable.Rows[rowIdx].Cells[1].Paragraphs[0];
            p2_2.Append(string.Format("仪器型号：{0}", "JALBENEX"));
            p2_2.Font(ft);
            p2_2.FontSize(fontsize);
            rowIdx++;
            Novacode.Paragraph p3_1 = newTable.Rows[rowIdx].Cells[0].Paragraphs[0];
            p3_1.Append(string.Format("桩号：{0}", config.HoleInfo.HoleNum));
            p3_1.Font(ft);
            p3_1.FontSize(fontsize);
            Novacode.Paragraph p3_2 = newTable.Rows[rowIdx].Cells[1].Paragraphs[0];
            p3_2.Append(string.Format("桩径：{0:F0}mm", config.HoleInfo.Depth));
            p3_2.Font(ft);
            p3_2.FontSize(fontsize);
            rowIdx++;
            Novacode.Paragraph p4_1 = newTable.Rows[rowIdx].Cells[0].Paragraphs[0];
            // Same two-layer rule as elsewhere: the first layer's end depth only when exactly two
            // layers exist, else 0.
            float pileLength = _controller.PptData.Layers.Data.Count == 2 ? _controller.PptData.Layers.Data[0].EndDepth : 0;
            p4_1.Append(string.Format("实测桩长：{0:F2}m", pileLength));
            p4_1.Font(ft);
            p4_1.FontSize(fontsize);
            Novacode.Paragraph p4_2 = newTable.Rows[rowIdx].Cells[1].Paragraphs[0];
            p4_2.Append(string.Format("桩类别：{0}类", JALBENEXGlobal.GetPileLevelStr(_controller.PptData.Layers.PileLevel)));
            p4_2.Font(ft);
            p4_2.FontSize(fontsize);
            Novacode.Paragraph p4_3 = newTable.Rows[rowIdx].Cells[2].Paragraphs[0];
            // The strength grade is derived as Strength × 5 + 15, so a setting of 3 prints C30 and
            // a setting of 0 prints C15.
            p4_3.Append(string.Format("强度等级：C{0}", (_controller.PptData.Config.Strength * 5 + 15)));
            p4_3.Font(ft);
            p4_3.FontSize(fontsize);
        }
        // 插入页头和页尾
        private void insertHeaderFooter(Novacode.DocX document)
        {
            // Margins are applied before anything else; the header and footer each get one centred
            // paragraph only when their Show flag is set.
            FontFamily ft = new FontFamily("宋体");
            // 页边距
            setPageMargin(document);
            // 页头
            if (LayoutArgs.Header.Show)
            {
                document.AddHeaders();
                Novacode.Paragraph p = document.Headers.odd.Paragraphs[0];
                p.Append(LayoutArgs.Header.Text);
                p.Font(ft);
                p.FontSize(LayoutArgs.Header.Size);
                p.Alignment = Novacode.Alignment.center;
            }
            // 页尾
            if (LayoutArgs.Footer.Show)
            {
                document.AddFooters();
                Novacode.Paragraph p = document.Footers.odd.Paragraphs[0];
                p.Append(LayoutArgs.Footer.Text);
                p.Font(ft);
                p.FontSize(LayoutArgs.Footer.Size);
                p.Alignment = Novacode.Alignment.center;
            }
            // 页码
            if (LayoutArgs.PageNum.Show)
            {
                // Page numbers need a footer even when the footer text is hidden, so footers are
                // added here when none exist yet.
                if (document.Footers.odd == null)
                {
                    document.AddFooters();
                }
                // The number goes into its own paragraph inside the footer, so it sits below any
                // footer text rather than being appended to it.
                Novacode.Paragraph p = document.Footers.odd.InsertParagraph();
                // The four styles render page 3 of 7 as "3", "-3-", "第3页" and "第3页 共7页"; any other
                // style value leaves the paragraph without a number.
                if (LayoutArgs.PageNum.Style == 0)
                {
                    p.AppendPageNumber(Novacode.PageNumberFormat.normal);
                }
                if (LayoutArgs.PageNum.Style == 1)
                {
                    p.Append("-");
                    p.AppendPageNumber(Novacode.PageNumberFormat.normal);
                    p.Append("-");
                }
                if (LayoutArgs.PageNum.Style == 2)
                {
                    p.Append("第");
                    p.AppendPageNumber(Novacode.PageNumberFormat.normal);
                    p.Append("页");
                }
                if (LayoutArgs.PageNum.Style == 3)
                {
                    p.Append("第");
                    p.AppendPageNumber(Novacode.PageNumberFormat.normal);
                    p.Append("页 ");
                    p.Append("共");
                    p.AppendPageCount(Novacode.PageNumberFormat.normal);
                    p.Append("页 ");
                }
                p.Alignment = Novacode.Alignment.center;
                p.Font(ft);
                p.FontSize(9);
            }
        }
        // 设置文档的页面边距
        private void setPageMargin(Novacode.DocX document)
        {
            // LayoutArgs margins are in screen pixels. _pointPerPixel turns them into points, for
            // example 96 px × 0.75 = 72 pt.
            if (LayoutArgs != null)
            {
                document.MarginTop = LayoutArgs.MarginTop * _pointPerPixel;
                document.MarginBottom = LayoutArgs.MarginBottom * _pointPerPixel;
                document.MarginLeft = LayoutArgs.MarginLeft * _pointPerPixel;
                document.MarginRight = LayoutArgs.MarginRight * _pointPerPixel;
            }
        }
        // 插入标题
        private void insertTitle(Novacode.DocX document, string title)
        {
            // The title is a bold, centred paragraph placed before the page's table; its size
            // comes from Layout.TitleSize, or 20 when LayoutArgs is null.
            Novacode.Paragraph p = document.InsertParagraph();
            p.Append(title);
            p.Font(new FontFamily("宋体"));
            if (LayoutArgs != null)
            {
                p.FontSize(LayoutArgs.Layout.TitleSize);
            }
            else
            {
                p.FontSize(20);
            }
            p.Bold();
            p.Alignment = Novacode.Alignment.center;
        }
        // 插入分节符
        private void insertBreak(Novacode.DocX document, string filename)
        {
            // An empty document with the same margins is appended and a section page break
            // follows, so every report page begins a new section on a new page.
            Novacode.DocX tempDoc = Novacode.DocX.Create(filename, Novacode.DocumentTypes.Document);
            setPageMargin(tempDoc);
            document.InsertDocument(tempDoc, true);
            document.InsertSectionPageBreak(true);
        }
        // 创建新的EMF图元文件
        private string createEmfPath(string format = "emf")
        {
            // Names are tried in the TEMP folder starting with "0.emf", then with random numbers
            // from 0 to 999998 until no file of that name exists. Only the path is returned; the
            // file is created later by whoever draws into it.
            string tempPath = new DirectoryInfo(System.Environment.GetEnvironmentVariable("TEMP")).FullName;
            Random rd = new Random();
            int randomFile = 0;
            while (File.Exists(Path.Combine(tempPath, string.Format("{0}.{1}", randomFile, format))))
            {
                randomFile = rd.Next(0, 999999);
            }
            return Path.Combine(tempPath, string.Format("{0}.{1}", randomFile, format));
        }

        // 构造函数
        public CSWTReport(CReportLayoutArgs args, object ctrl)
        {
            // ctrl is cast straight to CPPTController, so any other type throws an
            // InvalidCastException here.
            LayoutArgs = args;
            _controller = (CPPTController)ctrl;
            _dataSeq = new List<int>();
            // 获取分辨率
            getDpi();

            // The dialogs and print document are created once and reused by every later Output
            // call.
            _printDoc = new PrintDocument();
            _printPrevDlg = new PrintPreviewDlg();
            _printDlg = new PrintDialog();
            _pageSetDlg = new PageSetupDialog();
            _pageSetting = new PageSettings();

            // 设置为A4纸张
            _printDoc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", LayoutArgs.PaperWidth, LayoutArgs.PaperHeight);
            // PaperSize takes width and height in hundredths of an inch; RawKind then tags this
            // custom size as A4.
            _printDoc.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A4;
            // PrintPage draws one page per call; in the preview, a double-click cycles the zoom
            // and the mouse wheel turns pages.
            _printDoc.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPage);
            _printPrevDlg.Document = _printDoc;
            _printPrevDlg.PrintPreviewControl.DoubleClick += new EventHandler(this.PrintPrewDialog_Zoom);
            _printPrevDlg.PrintPreviewControl.MouseWheel += new MouseEventHandler(this.PrintPreviewControl_MouseWheel);
        }
        // 构造函数
        public CSWTReport(int width, int height,
            int mLeft, int mRight, int mTop, int mBottom,
            int titleSize, int bodySize, int rows)
        {
            // Builds LayoutArgs from millimetre sizes instead of reading them from an existing
            // argument object.
            LayoutArgs = new CReportLayoutArgs();
            // 获取分辨率
            this.getDpi();
            // 入参为毫米获得英寸换算
            float unit = (_dpi * 10) / 254;

            // unit is pixels per millimetre, dpi × 10 / 254; at 96 dpi that is about 3.78, so 210
            // mm becomes 794 and 297 mm becomes 1123.
            LayoutArgs.PaperWidth = Convert.ToInt32(width * unit);
            LayoutArgs.PaperHeight = Convert.ToInt32(height * unit);
            LayoutArgs.MarginLeft = Convert.ToInt32(mLeft * unit);
            LayoutArgs.MarginRight = Convert.ToInt32(mRight * unit);
            LayoutArgs.MarginTop = Convert.ToInt32(mTop * unit);
            LayoutArgs.MarginBottom = Convert.ToInt32(mBottom * unit);

            _printDoc = new PrintDocument();
            _printPrevDlg = new PrintPreviewDlg();
            _printDlg = new PrintDialog();
            _pageSetDlg = new PageSetupDialog();
            _pageSetting = new PageSettings();

            // 设置为A4纸张
            _printDoc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", LayoutArgs.PaperWidth, LayoutArgs.PaperHeight);
            _printDoc.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPage);
            _printPrevDlg.Document = _printDoc;

            // The report area is the paper less the margins, and CSWTReportLayout receives it with
            // the title size, body size and row count.
            int reportWidth = LayoutArgs.PaperWidth - LayoutArgs.MarginLeft - LayoutArgs.MarginRight;
            int reportHeight = LayoutArgs.PaperHeight - LayoutArgs.MarginTop - LayoutArgs.MarginBottom;
            LayoutArgs.Layout = new CSWTReportLayout(reportWidth, reportHeight, titleSize, bodySize, rows);
        }

        /// <summary>
        /// Each Append method replaces one part of LayoutArgs. They must run before output, because
        /// printing and ExportWord read Title, Header, Footer and PageNum directly without null
        /// checks.
        /// </summary>
        public void AppendReportTitle(string text, int size)
        {
            LayoutArgs.Title = new CReportTitle(text, size);
        }

        public void AppendReportHeader(string text, ETextAlign align, int size, bool show)
        {
            LayoutArgs.Header = new CReportHeaderBottom(text, align, size, show);
        }

        public void AppendReportFooter(string text, ETextAlign align, int size, bool show)
        {
            LayoutArgs.Footer = new CReportHeaderBottom(text, align, size, show);
        }

        public void AppendReportPageNum(ETextAlign align, int style, bool show)
        {
            LayoutArgs.PageNum = new CReportPageNum(align, style, show);
        }

        /// <summary>
        /// With print true, the print dialog opens and printing starts only on OK; with print
        /// false, the preview opens maximised at the current zoom. Nothing opens when there are no
        /// pages, and any exception is shown in a message box.
        /// </summary>
        public void Output(bool print)
        {
            calPageCount();
            if (_pageCount == 0)
            {
                return;
            }
            try
            {
                if (print)
                {
                    _printDlg.Document = _printDoc;
                    // These flags enable the current-page and page-range options in the dialog.
                    _printDlg.AllowCurrentPage = true;
                    _printDlg.AllowSomePages = true;
                    if (_printDlg.ShowDialog() == DialogResult.OK)
                    {
                        _printDoc.Print();
                    }
                }
                else
                {
                    Form f = (Form)_printPrevDlg;
                    f.WindowState = FormWindowState.Maximized;
                    f.MinimizeBox = true;
                    // The preview opens at _zoom, which PrintPrewDialog_Zoom changes on
                    // double-click, so a later preview keeps the last zoom chosen.
                    _printPrevDlg.PrintPreviewControl.Zoom = _zoom;
                    _printPrevDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // 获取分辨率和DPI
        private void getDpi()
        {
            // A throwaway Panel supplies a window handle for a screen Graphics, whose vertical dpi
            // becomes _dpi; the Panel is disposed by the using block.
            using (Panel p = new Panel())
            {
                Graphics g = Graphics.FromHwnd(p.Handle);
                _dpi = g.DpiY;
                g.Dispose();
            }
        }
        // 计算总页数及每页的数据类型
        private void calPageCount()
        {
            // Both totals are cleared first so repeated calls do not append pages twice. With 65
            // points and 20 waves × 2 columns per page: 2 wave pages, then one histogram and one
            // summary page if shown, then 3 source pages, giving _dataSeq 0,0,1,2,3,3,3 and a
            // count of 7.
            _pageCount = 0;
            _dataSeq.Clear();
            int count = _controller.PptData.Points.Count();

            int count1 = LayoutArgs.DataWaveList.PageWaveCount * LayoutArgs.DataWaveList.WaveListCols;
            int page = count / count1;
            // Integer division rounds down, so a remainder adds one partial page: 65 / 40 = 1 plus
            // the remainder gives 2.
            page = count % count1 == 0 ? page : page + 1;
            for (int i = 0; i < page; i++)
            {
                _pageCount++;
                _dataSeq.Add(0);
            }

            if (LayoutArgs.DataVHistogram.Show)
            {
                _pageCount++;
                _dataSeq.Add(1);
            }

            if (LayoutArgs.DataSummary.Show)
            {
                _pageCount++;
                _dataSeq.Add(2);
            }

            // Source pages must come after every other kind, because the source-data routines
            // locate their rows by counting back from _pageCount.
            if (LayoutArgs.DataSrcTable.Show)
            {
                int count2 = 30;
                page = count / count2;
                page = count % count2 == 0 ? page : page + 1;

                for (int i = 0; i < page; i++)
                {
                    _pageCount++;
                    _dataSeq.Add(3);
                }
            }
        }
        // 读取页面配置参数
        public static bool ReadReportLayout(out CReportLayoutArgs layoutArgs, string fname)
        {
            CReportLayoutArgs pageParam;
            // fname is appended to the application base folder, so it is read relative to the
            // program's directory; a missing file gives false and a null layout.
            string path = AppDomain.CurrentDomain.BaseDirectory + fname;
            if (!File.Exists(path))
            {
                layoutArgs = null;
                return false;
            }
            try
            {
                string json = File.ReadAllText(path);
                pageParam = JsonConvert.DeserializeObject<CReportLayoutArgs>(json);
                layoutArgs = pageParam;
            }
            catch
            {
                layoutArgs = null;
                return false;
            }
            return true;
        }
        // 保存页面配置参数
        public static bool SaveReportLayout(CReportLayoutArgs layoutArgs, string fname)
        {
            // The file is written to the program's base folder and overwritten if present; any
            // failure returns false without a message.
            string path = AppDomain.CurrentDomain.BaseDirectory + fname;
            try
            {
                string json = JsonConvert.SerializeObject(layoutArgs);
                File.WriteAllText(path, json);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called once per page; it draws the page at _curPageIndex, advances the cursor and tells
        /// the print system whether more pages follow.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics;
            // 高质量、反锯齿的绘图
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.SmoothingMode = SmoothingMode.HighQuality;

            // The header is drawn in the band just above the top margin, before the page content.
            printReportHeader(ref graph);
            string title1 = "";
            if (!string.IsNullOrEmpty(LayoutArgs.Title.Text))
            {
                title1 = " - ";
            }
            // The suffix is stored in _headerTextSuffix because printReportTitle reads the field
            // rather than taking a parameter.
            if (_dataSeq[_curPageIndex] == 0)
            {
                _headerTextSuffix = title1 + "波列图";
                printReportTitle(ref graph);
                printWaveList(ref graph);
            }
            if (_dataSeq[_curPageIndex] == 1)
            {
                _headerTextSuffix = title1 + "波速柱状图";
                printReportTitle(ref graph);
                printVHistogram(ref graph);
            }
            if (_dataSeq[_curPageIndex] == 2)
            {
                _headerTextSuffix = title1 + "汇总表";
                printReportTitle(ref graph);
                printSummary(ref graph);
            }
            if (_dataSeq[_curPageIndex] == 3)
            {
                _headerTextSuffix = title1 + "原始数据表";
                printReportTitle(ref graph);
                printSourceData(ref graph);
            }
            printReportFooter(ref graph);

            // The cursor advances before printReportPage, which makes the printed number
            // one-based: the first page shows 1.
            _curPageIndex++;
            printReportPage(ref graph);


            // After the last page the cursor returns to 0, so the next preview or print run starts
            // from the first page again.
            if (_curPageIndex == _pageCount)
            {
                _curPageIndex = 0;
                e.HasMorePages = false;
                return;
            }
            e.HasMorePages = true;
        }
        private void PrintPrewDialog_Zoom(object sender, EventArgs e)
        {
            // Double-clicks cycle the zoom 1.0, 1.5, 2.0 and back to 1.0; the exact comparison
            // with 2.5 holds because steps of 0.5 add up exactly in binary floating point.
            _zoom += 0.5;
            if (_zoom == 2.5)
            {
                _zoom = 1.0;
            }
            _printPrevDlg.PrintPreviewControl.Zoom = _zoom;
        }
        private void PrintPreviewControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Without a wheel reported by the system the event is ignored.
            if (!SystemInformation.MouseWheelPresent)
            {
                return;
            }
            // Scrolling up from the first page wraps to the last page, and scrolling down from the
            // last page wraps to the first. The shown page is kept apart from the print cursor, so
            // printing still starts at the first page.
            int page = _printPrevDlg.PrintPreviewControl.StartPage;
            if (e.Delta > 0)
            {
                if (page == 0)
                {
                    page = _pageCount - 1;
                }
                else
                {
                    page--;
                }
            }
            else
            {
                page++;
                if (page == _pageCount)
                {
                    page = 0;
                }
            }
            _printPrevDlg.PrintPreviewControl.StartPage = page;
        }

        private void printReportHeader(ref Graphics graph)
        {
            if (!LayoutArgs.Header.Show)
            {
                return;
            }
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            // The cast relies on ETextAlign values matching StringAlignment's Near, Center and Far
            // in numeric value.
            hFormat.Alignment = (StringAlignment)LayoutArgs.Header.Align;

            // The band sits above the top margin: a header size of 12 gives a band of 22 at zoom
            // 1, so with a top margin of 60 it spans y 38 to 60.
            int size = (LayoutArgs.Header.Size + 10) * _zoomRatio;
            // 需要放大并进行坐标的平移，往上移动size，这样显示不会被裁剪
            RectangleF rect = new RectangleF(LayoutArgs.MarginLeft * _zoomRatio,
                LayoutArgs.MarginTop * _zoomRatio - size * _zoomRatio,
                LayoutArgs.Layout.ReportWidth * _zoomRatio,
                size * _zoomRatio);
            graph.DrawString(LayoutArgs.Header.Text, new Font("宋体", LayoutArgs.Header.Size * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel),
                Brushes.Black, rect, hFormat);

        }

        private void printReportFooter(ref Graphics graph)
        {
            if (!LayoutArgs.Footer.Show)
            {
                return;
            }
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = (StringAlignment)LayoutArgs.Footer.Align;
            // The footer band starts at the bottom margin line, PaperHeight − MarginBottom, and is
            // the footer size plus 10 tall.
            RectangleF rect = new RectangleF(LayoutArgs.MarginLeft * _zoomRatio,
                LayoutArgs.PaperHeight * _zoomRatio - LayoutArgs.MarginBottom * _zoomRatio,
                LayoutArgs.Layout.ReportWidth * _zoomRatio,
                (LayoutArgs.Footer.Size + 10) * _zoomRatio);
            graph.DrawString(LayoutArgs.Footer.Text, new Font("宋体", LayoutArgs.Footer.Size * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Black, rect, hFormat);

        }

        /// <summary>
        /// Nothing is drawn when page numbers are hidden; the text uses the already advanced
        /// cursor, so it is one-based.
        /// </summary>
        private void printReportPage(ref Graphics graph)
        {
            if (!LayoutArgs.PageNum.Show)
            {
                return;
            }
            string szText = "";
            if (LayoutArgs.PageNum.Style == 0)
            {
                szText = _curPageIndex.ToString();
            }
            else if (LayoutArgs.PageNum.Style == 1)
            {
                szText = string.Format("-{0}-", _curPageIndex);
            }
            else if (LayoutArgs.PageNum.Style == 2)
            {
                szText = string.Format("第{0}页", _curPageIndex);
            }
            else
            {
                // Style 3 and any other value give the full form, for example "第2页 共7页" on page 2
                // of 7.
                szText = string.Format("第{0}页 共{1}页", _curPageIndex, _pageCount);
            }
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = (StringAlignment)LayoutArgs.PageNum.Align;
            // The number shares the footer band's top edge and is 20 units tall, drawn in the body
            // font.
            RectangleF rect = new RectangleF(
                LayoutArgs.MarginLeft * _zoomRatio,
                LayoutArgs.PaperHeight * _zoomRatio - LayoutArgs.MarginBottom * _zoomRatio,
                LayoutArgs.Layout.ReportWidth * _zoomRatio,
                20 * _zoomRatio);
            graph.DrawString(szText, new Font("宋体", LayoutArgs.Layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Black, rect, hFormat);
        }

        private void printReportTitle(ref Graphics graph)
        {
            StringFormat hFormat = new StringFormat();
            hFormat.Alignment = StringAlignment.Center;
            // The title band starts at the top margin and is TitleHeight tall; the text is centred
            // and bold.
            RectangleF rect = new RectangleF(
                LayoutArgs.MarginLeft * _zoomRatio,
                LayoutArgs.MarginTop * _zoomRatio,
                LayoutArgs.Layout.ReportWidth * _zoomRatio,
                (LayoutArgs.Layout.TitleHeight) * _zoomRatio);
            graph.DrawString(LayoutArgs.Title.Text + _headerTextSuffix, new Font("宋体", LayoutArgs.Layout.TitleSize * _zoomRatio, FontStyle.Bold, GraphicsUnit.Pixel), Brushes.Black, rect, hFormat);
        }

        /// <summary>
        /// Draws the printed header block below the title: an outer frame, four rows of bordered
        /// cells with project and pile fields, an optional double-height description row, and the
        /// logo in the right third of the first four rows. Callers offset their own drawing by five
        /// rows, or seven when the description is drawn.
        /// </summary>
        private void printGeneralHeader(ref Graphics graph, bool exportDesc = false)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            // The frame runs from under the title band to the footer size above the report bottom.
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size;
            width *= _zoomRatio;
            height *= _zoomRatio;
            float x0pos = 0, y0pos = 0;
            RectangleF rect = new RectangleF();
            Font ft = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen1 = new Pen(Color.Black, _zoomRatio);
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = StringAlignment.Near;
            x0pos = LayoutArgs.MarginLeft * _zoomRatio;
            y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio;
            graph.DrawRectangle(pen1, x0pos, y0pos, width, height);
            CPPTSettingParam config = _controller.PptData.Config;
            rect.X = x0pos;
            rect.Y = y0pos;
            rect.Height = layout.RowHeight * _zoomRatio;
            // The first row spans two thirds of the width, leaving the right third for the logo.
            rect.Width = width * 2.0f / 3;
            //project name
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 工程名称：{0}", config.JobInfo.PrjName), ft, Brushes.Black, rect, hFormat);

            rect.Y += rect.Height;
            rect.Width = width / 3.0f;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 检测单位：{0}", config.JobInfo.TestCompany), ft, Brushes.Black, rect, hFormat);
            rect.X += rect.Width;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 检测日期：{0}", config.JobInfo.TestTime), ft, Brushes.Black, rect, hFormat);

            rect.X = x0pos;
            rect.Y += rect.Height;
            rect.Width = width / 3.0f;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 检测人员：{0}", config.JobInfo.Tester), ft, Brushes.Black, rect, hFormat);
            rect.X += rect.Width;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 仪器型号：{0}", "JALBENEX"), ft, Brushes.Black, rect, hFormat);

            rect.X = x0pos;
            rect.Y += rect.Height;
            rect.Width = width / 3.0f;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 桩号：{0}", config.HoleInfo.HoleNum), ft, Brushes.Black, rect, hFormat);
            rect.X += rect.Width;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 桩径：{0:F0}mm", config.HoleInfo.Depth), ft, Brushes.Black, rect, hFormat);

            rect.X = x0pos;
            rect.Y += rect.Height;
            rect.Width = width / 3.0f;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            // Same two-layer rule for the pile length as in the Word table.
            float pileLength = _controller.PptData.Layers.Data.Count == 2 ? _controller.PptData.Layers.Data[0].EndDepth : 0;
            graph.DrawString(string.Format(" 实测桩长：{0:F2}m", pileLength), ft, Brushes.Black, rect, hFormat);
            rect.X += rect.Width;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 桩类别：{0}类", JALBENEXGlobal.GetPileLevelStr(_controller.PptData.Layers.PileLevel)), ft, Brushes.Black, rect, hFormat);
            rect.X += rect.Width;
            graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            graph.DrawString(string.Format(" 强度等级：C{0}", (_controller.PptData.Config.Strength * 5 + 15)), ft, Brushes.Black, rect, hFormat);

            // With exportDesc the description row is two rows tall, which is why printWaveList
            // skips seven rows instead of five.
            if (exportDesc)
            {
                rect.X = x0pos;
                rect.Y += rect.Height;
                rect.Width = width;
                rect.Height *= 2;
                graph.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
                graph.DrawString(string.Format(" 完整性描述：{0:}", _controller.PptData.Layers.Desc), ft, Brushes.Black, rect, hFormat);
            }

            // 位置放在最右侧
            rect.X = x0pos + width * 2.0f / 3 + 1;
            rect.Y = y0pos;
            rect.Height = layout.RowHeight * _zoomRatio * 4 - 1;
            rect.Width = width / 3.0f - 1;
            Bitmap icon = new Bitmap("img.png");
            graph.DrawImage(icon, rect);
            icon.Dispose();

            ft.Dispose();
            pen1.Dispose();
            hFormat.Dispose();
        }
        /// <summary>
        /// Draws the velocity histogram page. In the print, bitmap and WMF modes it first draws the
        /// general header and places the chart five rows lower; in ExportWord mode it draws only an
        /// outer frame at the origin, matching the EMF canvas.
        /// </summary>
        private void printVHistogram(ref Graphics grap, EDrawType type = EDrawType.ExportPrint)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            float width = LayoutArgs.Layout.ReportWidth;
            float height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size;
            float x0pos = 0, y0pos = 0;
            width *= _zoomRatio;
            height *= _zoomRatio;

            Font ft = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen1 = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = StringAlignment.Center;

            switch (type)
            {
                case EDrawType.ExportPrint:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 5 * _zoomRatio;
                    height -= layout.RowHeight * 5 * _zoomRatio;
                    break;
                case EDrawType.ExportBmp:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 5 * _zoomRatio;
                    height -= layout.RowHeight * 5 * _zoomRatio;
                    break;
                case EDrawType.ExportWmf:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 5 * _zoomRatio;
                    height -= layout.RowHeight * 5 * _zoomRatio;
                    break;
                // The Word canvas is already scaled by _adjust in drawVHistogram, so the frame is
                // scaled the same way to fit it.
                case EDrawType.ExportWord:
                    // 报告生成后的尺寸和报告尺寸满足系数
                    height = (int)(height * _adjust);
                    // 需要输出一个矩形边框，其表示最外侧的边框
                    grap.DrawRectangle(pen1, x0pos, y0pos, width, height);
                    break;
            }
            float vGain = 0.5f;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                vGain = 0.45f;
            }
            // 可能选择的柱状图的数量
            List<int> sizevec = new List<int>();
            // sizeNumber counts the charts to draw: one when DataVHistogram.Show is set, none
            // otherwise, and drawSPVHistogram runs that many times over the whole chart area.
            int sizeNumber = 0;
            if (LayoutArgs.DataVHistogram.Show)
            {
                sizeNumber++;
                sizevec.Add(2);
            }
            // 普通的宽度，大宽度上的1,2号柱状图
            float width1 = width * vGain;
            int partition = 5;
            float colWidth = width1 / partition;
            // 如果有两部分，则全局系数变成0.4
            if (sizeNumber == 2)
            {
                vGain = 0.4f;
                if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                {
                    vGain = 0.35f;
                }
                width1 = width * vGain;
                colWidth = width1 / partition;
                float gap = (width - width1) / 2;
            }
            // 表格高度通过行高倍数计算
            float headerHeight = 1.3f * layout.RowHeight * _zoomRatio;
            double totalDepth = 0.0f;
            CPPTData hole = _controller.PptData;
            for (int i = 0; i < sizeNumber; i++)
            {
                drawSPVHistogram(ref grap, x0pos, y0pos, width, height, headerHeight);
            }
            ft.Dispose();
            pen1.Dispose();
            hFormat.Dispose();
        }
        /// <summary>
        /// Draws the chart: an optional velocity axis along the top, a depth axis down the left
        /// with ticks at each PointGap, a time axis at the last depth tick, then the velocity
        /// steps, point times, trend lines and defect segments, all mapped through the same
        /// depthScale and timeScale.
        /// </summary>
        private void drawSPVHistogram(ref Graphics grap, float x0pos, float y0pos, float width, float height, float headHeight)
        {
            // Y坐标
            float yCoordWidth = 50;
            // 50 units on the left are kept for the depth labels, 10 more on the right, and 30 at
            // the bottom for the time labels.
            x0pos += yCoordWidth; //y-coordinate width
            width -= yCoordWidth + 10;
            height -= 30;
            CSWTReportLayout layout = LayoutArgs.Layout;
            RectangleF rect = new RectangleF();
            float sx = x0pos, sy = y0pos;
            Font ft = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen1 = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = StringAlignment.Center;
            // u方向横坐标高度
            float xUCoordHeight = 30 * _zoomRatio;
            // 桩数据
            CPPTData hole = _controller.PptData;
            // 跳过表头高度
            sy += headHeight;
            float velocityScale = 0;
            // Y轴上的刻度长度
            float scaleLength = 8 * _zoomRatio;
            float scaleLength1 = 5 * _zoomRatio;
            // 不同小的刻度间的间隔
            float smallGap = 1;
            // 首先绘制和声速相关的坐标系统
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                grap.DrawLine(pen1, sx, sy, sx + width, sy);
                // 出现速度的最大值
                float velocityMax = _controller.PptData.GetMaxVelocity();
                // 如果没大于上限，就放大到1.5倍
                if (velocityMax < _controller.PptData.Config.MaxVelocity)
                {
                    velocityMax = velocityMax * 3.0f / 2;
                }
                if (velocityMax <= 0.0f)
                {
                    // 默认500m/s的满速度条
                    velocityMax = 500;
                }
                // 单位1速度，对应多少个像素
                velocityScale = (width - xUCoordHeight) / velocityMax;

                sx = sx + xUCoordHeight;
                // 主刻度间隔
                float mainGap = 100.0f;
                if (velocityMax > 4000)
                {
                    mainGap = 1000;
                }
                else if (velocityMax > 2000)
                {
                    mainGap = 500;
                }
                else if (velocityMax > 1000)
                {
                    mainGap = 300;
                }
                else if (velocityMax > 500)
                {
                    mainGap = 200;
                }
                else if (velocityMax > 300)
                {
                    mainGap = 100;
                }
                else if (velocityMax > 100)
                {
                    mainGap = 50;
                }
                else
                {
                    mainGap = 20;
                }
                //数据的两个值之间的截断
                if (hole.Config.PointGap < 1)
                {
                    smallGap = (int)(1 / hole.Config.PointGap);
                }
                // 临时的改变
                smallGap = 5;
                float vx = 0;
                rect.Height = (float)(layout.BodySize * 1.2 * _zoomRatio);
                rect.Width = layout.BodySize * 4 * _zoomRatio;
                rect.X = sx;
                rect.Y = (float)(sy - scaleLength - layout.BodySize * 1.2 * _zoomRatio);
                hFormat.Alignment = StringAlignment.Near;
                grap.DrawLine(pen1, sx, sy, sx, sy - scaleLength);
                grap.DrawString(vx.ToString("F0"), ft, Brushes.Black, rect, hFormat);
                float tempSpeed = vx;
                float tempInitx = sx;
                float tempIntx = 0;
                // A dry run steps through the axis one m/s at a time to find the largest labelled
                // value that still fits, kept in tempIntx.
                while (tempInitx + velocityScale < x0pos + width)
                {
                    tempInitx += velocityScale;
                    tempSpeed = tempSpeed + 1;
                    if (tempSpeed % mainGap == 0)
                    {
                        tempIntx = tempSpeed;
                    }
                    if (tempSpeed > velocityMax)
                    {
                        break;
                    }
                }
                // 中间对齐
                hFormat.Alignment = StringAlignment.Center;
                // The real pass walks the same steps, drawing a tick at each multiple of mainGap
                // with its value in km/s, so 1000 shows as "1.0".
                while (sx + velocityScale < x0pos + width)
                {
                    sx += velocityScale;
                    vx = vx + 1;
                    if (vx % mainGap == 0)
                    {
                        rect.X = sx - layout.BodySize * 2 * _zoomRatio;
                        grap.DrawLine(pen1, sx, sy, sx, sy - scaleLength);
                        // Labels within two font widths of the right end are right-aligned to the
                        // axis end so they do not run past it.
                        if (sx > x0pos + width - layout.BodySize * 2 * _zoomRatio)
                        {
                            rect.X = x0pos + width - 4 * layout.BodySize * _zoomRatio;
                            hFormat.Alignment = StringAlignment.Far;
                        }
                        // The label of the last tick found by the dry run is skipped, and "km/s"
                        // is drawn at the right end of the axis instead.
                        if ((int)vx != (int)tempIntx)
                        {
                            grap.DrawString((vx / 1000.0f).ToString("F1"), ft, Brushes.Black, rect, hFormat);
                        }
                    }
                    if (vx > velocityMax)
                    {
                        break;
                    }
                }
                rect = new RectangleF(x0pos + width - yCoordWidth, rect.Y, rect.Width, rect.Height);
                grap.DrawString("km/s", ft, Brushes.Black, rect, hFormat);
            }
            sx = x0pos;
            height -= headHeight;
            grap.DrawLine(pen1, sx, sy, sx, sy + height);
            // 获取最开始的深度
            double starDepth = hole.Points[0].Depth;
            float lastDepth = hole.Points.Last().Depth;
            // depthScale is pixels per metre, from the deepest point; a height of 800 over 20 m
            // gives 40.
            float depthScale = height / lastDepth;
            // 当前标尺，和最大深度，depth scale,每米对应的刻度
            float markDepth = 0;
            hFormat.Alignment = StringAlignment.Near;
            rect.X = sx - yCoordWidth + 14;
            rect.Y = (float)(sy - 0.6 * layout.BodySize * _zoomRatio);
            grap.DrawString(markDepth.ToString("F1"), ft, Brushes.Black, rect, hFormat);
            grap.DrawLine(pen1, sx - scaleLength, sy, sx, sy);
            // 0.0 is labelled at the top of the axis, and each following tick sits one PointGap
            // lower.
            sy += hole.Config.PointGap * depthScale;
            // 获取当前所在的中点深度
            int depthValue = _controller.CurMidIndex;
            // totalDepth is the tick count down to the last point; 20 m at a gap of 0.2 gives 100
            // ticks.
            double totalDepth = _controller.PptData.Points[_controller.PointsCount - 1].Depth / _controller.PptData.Config.PointGap;
            bool isDrawCurDep = false;
            int curDepthValueLo = -1;
            int curDepthValueUp = 0;
            // 中点深度的数据
            List<float> midDepthSet = new List<float>();
            if (depthValue >= 0)
            {
                // curDepthValueLo is the tick index at the mid point's depth; at that tick the mid
                // depth is drawn in red.
                curDepthValueLo = (int)(_controller.PptData.Points[depthValue].Depth / _controller.PptData.Config.PointGap);
                // 中点深度左右两个整数，显示这个数据
                int lowIdx = curDepthValueLo - 1;
                int uppIdx = curDepthValueLo + 1;
                float dy = 0;
                int w = 0;
                while (w < smallGap)
                {
                    dy += hole.Config.PointGap * depthScale;
                    w++;
                }
                // Only when both neighbours lie inside the point range are lowIdx and uppIdx moved
                // to the nearest multiples of smallGap below and above.
                if (lowIdx > 0 && uppIdx < hole.Points.Count())
                {
                    // 转化为smallgap1的倍数，大刻度和小刻度的轮转
                    for (int j = lowIdx; j > 0; j--)
                    {
                        if (j % smallGap == 0)
                        {
                            lowIdx = j;
                            break;
                        }
                    }
                    for (int j = uppIdx; j < hole.Points.Count(); j++)
                    {
                        if (j % smallGap == 0)
                        {
                            uppIdx = j;
                            break;
                        }
                    }
                    // The mid depth is compared with the depths at those two indices, offset by 4
                    // or 5, to set curDepthValueUp and isDrawCurDep for the label loop below.
                    if (_controller.GetMidPointOfDepth() < hole.Points[lowIdx].Depth - 5)
                    {
                        curDepthValueUp = lowIdx;
                        isDrawCurDep = false;
                    }
                    else if (_controller.GetMidPointOfDepth() > hole.Points[lowIdx].Depth - 4
                          && _controller.GetMidPointOfDepth() < hole.Points[uppIdx].Depth - 4)
                    {
                        // 过滤掉深度+ -4范围内的数据
                        isDrawCurDep = true;
                    }
                    else if (_controller.GetMidPointOfDepth() > hole.Points[uppIdx].Depth - 4)
                    {
                        curDepthValueUp = uppIdx;
                        isDrawCurDep = false;
                    }
                }
            }
            else
            {
                isDrawCurDep = true;
            }
            float curDepth = _controller.PptData.Config.PointGap;
            // 绘制Y轴深度刻度
            for (float i = 1; i <= totalDepth; i++)
            {
                // Every smallGap-th tick is long and labelled with its depth; with a gap of 0.2
                // and smallGap 5 the labels read 1.0, 2.0 and so on, and the others are short
                // unlabelled ticks.
                if (i % smallGap == 0)
                {
                    grap.DrawLine(pen1, sx - scaleLength, sy, sx, sy);
                    markDepth = i * _controller.PptData.Config.PointGap;
                    rect.Y = (float)(sy - 0.6 * layout.BodySize * _zoomRatio);
                    // The red label is placed at the exact mid-point depth, not on the tick,
                    // shifted up 8 units to centre it on that line.
                    if (curDepthValueLo == i)
                    {
                        rect.Y = y0pos + headHeight + _controller.GetMidPointOfDepth() * depthScale - 8;
                        grap.DrawString(_controller.GetMidPointOfDepth().ToString("F1"), ft, Brushes.Red, rect, hFormat);
                    }
                    else if (i != curDepthValueUp || (i == curDepthValueUp && !isDrawCurDep))
                    {
                        grap.DrawString(markDepth.ToString("F1"), ft, Brushes.Black, rect, hFormat);
                    }
                }
                else
                {
                    grap.DrawLine(pen1, sx - scaleLength1, sy, sx, sy);
                    if (curDepthValueLo == i)
                    {
                        rect.Y = y0pos + headHeight + _controller.GetMidPointOfDepth() * depthScale - 8;
                        grap.DrawString(_controller.GetMidPointOfDepth().ToString("F1"), ft, Brushes.Red, rect, hFormat);
                    }
                }
                sy += hole.Config.PointGap * depthScale;
            }
            // 声时坐标轴位于最后一个深度刻度处
            float axisY = sy - hole.Config.PointGap * depthScale;
            float rulerEndTime = 0.0f;
            float rulerStartTime = 0.0f;
            float maxTime, endDoubleX;
            rulerEndTime = _controller.GetXAxisScale(ref rulerStartTime);
            maxTime = _controller.PptData.GetMaxTime();
            if (maxTime <= rulerStartTime)
            {
                maxTime = rulerStartTime + 1;
            }
            // 最大声时不超过标尺上限
            else if (maxTime >= rulerEndTime)
            {
                maxTime = rulerEndTime;
            }
            // 将maxTime取整并留出余量
            endDoubleX = (float)(Math.Round(maxTime) * 1.1);
            rulerEndTime = endDoubleX;
            // timeScale is pixels per ms across the full chart width.
            float scale = (rulerEndTime - rulerStartTime) / width;
            float timeScale = width / (rulerEndTime - rulerStartTime);
            float sx1, sy1, sx2, sy2;
            // The time axis is drawn only when some time-based overlay is shown.
            if (LayoutArgs.DataVHistogram.ShowPointTime || LayoutArgs.DataVHistogram.ShowTrendLine || LayoutArgs.DataVHistogram.ShowDefect)
            {
                // 绘制声时坐标轴
                grap.DrawLine(pen1, sx, axisY, sx + width, axisY);
                int font_height = 9;
                using (SolidBrush blackBrush = new SolidBrush(Color.Black))
                {
                    using (SolidBrush solidBrush = new SolidBrush(Color.Black))
                    {
                        using (Font font = new Font("宋体", font_height))
                        {
                            sx = x0pos;
                            sy1 = rulerStartTime;
                            RectangleF rect1 = new RectangleF(sx, axisY + scaleLength + 3, font_height * 4, (float)(font_height * 1.3));
                            hFormat.Alignment = StringAlignment.Near;
                            grap.DrawLine(pen1, sx, axisY, sx, axisY + scaleLength);
                            rect1.X -= 15;
                            grap.DrawString(sy1.ToString("F0"), font, solidBrush, rect1, hFormat);
                            hFormat.Alignment = StringAlignment.Center;
                            while (sx + timeScale < width + xUCoordHeight)
                            {
                                sx += timeScale;
                                sy1 = sy1 + 1;
                                // Labels fall on multiples of at least 10 ms, widened when ticks
                                // are dense: at 4 pixels per ms, 60 / 4 gives every 15 ms; at 20
                                // pixels per ms, 3 is raised to 10.
                                int minGap = (int)(60 / timeScale);
                                minGap = minGap < 10 ? 10 : minGap;
                                if (sy1 % minGap == 0)
                                {
                                    rect1.X = sx - font_height * 2;
                                    grap.DrawLine(pen1, sx, axisY, sx, axisY + scaleLength);
                                    grap.DrawString(sy1.ToString("F0"), font, solidBrush, rect1, hFormat);
                                }
                                if (sy1 >= rulerEndTime)
                                {
                                    break;
                                }
                            }
                            //可放置横轴单位
                            rect1 = new RectangleF(x0pos + width - 25, sy - font_height - 15, rect.Width, rect.Height + 30);
                            grap.DrawString("ms", ft, Brushes.Black, rect1, hFormat);
                        }
                    }
                }
            }
            // 绘制声速-a曲线
            pen1.Width = 2.0f;
            pen1.Color = Color.Blue;
            float depth_gap = hole.Config.PointGap;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity && hole.Layers.Data.Count == 2)
            {
                float ds1 = hole.Layers.Data[0].Speed;
                sx1 = x0pos + xUCoordHeight + ds1 * velocityScale;
                sy1 = y0pos + headHeight + hole.Layers.Data[0].StartDepth * depthScale;
                sx2 = x0pos + xUCoordHeight + ds1 * velocityScale;
                sy2 = y0pos + headHeight + hole.Layers.Data[0].EndDepth * depthScale;
                grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
                ds1 = hole.Layers.Data[1].Speed;
                sx1 = sx2;
                sy1 = sy2;
                sx2 = x0pos + xUCoordHeight + ds1 * velocityScale;
                sy2 = y0pos + headHeight + hole.Layers.Data[1].StartDepth * depthScale;
                grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
                ds1 = hole.Layers.Data[1].Speed;
                sx1 = x0pos + xUCoordHeight + ds1 * velocityScale;
                sy1 = y0pos + headHeight + hole.Layers.Data[1].StartDepth * depthScale;
                sx2 = x0pos + xUCoordHeight + ds1 * velocityScale;
                sy2 = y0pos + headHeight + hole.Layers.Data[1].EndDepth * depthScale;
                grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
            }
            // 绘制声时-x数据
            pen1.Width = 1;
            pen1.Color = Color.Green;
            if (LayoutArgs.DataVHistogram.ShowPointTime && hole.Layers.Data.Count == 2)
            {
                List<PointF> pg_points = new List<PointF>();
                for (int i = 0; i < hole.Points.Count; i++)
                {
                    // Each point is placed at its time less the configured delay, at its own
                    // depth; the points get 6-unit black dots and are joined by a green polyline.
                    sx1 = x0pos + (hole.Points[i].PwTime - hole.Config.PwDelay) * timeScale;
                    sy1 = y0pos + headHeight + hole.Points[i].Depth * depthScale;

                    // 改变点的颜色，绘制的区域
                    pg_points.Add(new PointF(sx1, sy1));
                    // 绘制实心点，周围没有圆点
                    grap.FillEllipse(Brushes.Black, sx1 - 3, sy1 - 3, 6.0f, 6.0f);
                }
                grap.DrawLines(pen1, pg_points.ToArray());
            }
            // 绘制两条红色趋势线
            pen1.Width = 2;
            pen1.Color = Color.Red;
            // Each of the two layers gives a red line from its start time and depth to its end
            // time and depth, with 12-unit circles at both ends.
            if (LayoutArgs.DataVHistogram.ShowTrendLine && hole.Layers.Data.Count == 2)
            {
                sx1 = x0pos + (hole.Layers.Data[0].StartTime - hole.Config.PwDelay) * timeScale;
                sy1 = y0pos + headHeight + hole.Layers.Data[0].StartDepth * depthScale;
                sx2 = x0pos + (hole.Layers.Data[0].EndTime - hole.Config.PwDelay) * timeScale;
                sy2 = y0pos + headHeight + hole.Layers.Data[0].EndDepth * depthScale;
                grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
                grap.DrawEllipse(pen1, sx1 - 6, sy1 - 6, 12, 12);
                grap.DrawEllipse(pen1, sx2 - 6, sy2 - 6, 12, 12);
                sx1 = x0pos + (hole.Layers.Data[1].StartTime - hole.Config.PwDelay) * timeScale;
                sy1 = y0pos + headHeight + hole.Layers.Data[1].StartDepth * depthScale;
                sx2 = x0pos + (hole.Layers.Data[1].EndTime - hole.Config.PwDelay) * timeScale;
                sy2 = y0pos + headHeight + hole.Layers.Data[1].EndDepth * depthScale;
                grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
                grap.DrawEllipse(pen1, sx1 - 6, sy1 - 6, 12, 12);
                grap.DrawEllipse(pen1, sx2 - 6, sy2 - 6, 12, 12);
            }
            // 绘制两条defect红线
            pen1.Color = Color.Red;
            // Defect segments reuse the red 2-unit pen from the trend lines, and there is one
            // segment with end circles per DefectData entry.
            if (LayoutArgs.DataVHistogram.ShowDefect)
            {
                for (int i = 0; i < hole.Layers.DefectData.Count; ++i)
                {
                    sx1 = x0pos + (hole.Layers.DefectData[i].StartTime - hole.Config.PwDelay) * timeScale;
                    sy1 = y0pos + headHeight + hole.Layers.DefectData[i].StartDepth * depthScale;
                    sx2 = x0pos + (hole.Layers.DefectData[i].EndTime - hole.Config.PwDelay) * timeScale;
                    sy2 = y0pos + headHeight + hole.Layers.DefectData[i].EndDepth * depthScale;
                    grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
                    grap.DrawEllipse(pen1, sx1 - 6, sy1 - 6, 12, 12);
                    grap.DrawEllipse(pen1, sx2 - 6, sy2 - 6, 12, 12);
                }
            }
            // 释放画笔
            pen1.Color = Color.Black;
            ft.Dispose();
            pen1.Dispose();
            hFormat.Dispose();
        }
        /// <summary>
        /// Draws the wave-list page: the report area is split into WaveListCols columns of
        /// PageWaveCount rows, and each row shows one point's waveform over a shared time axis,
        /// with its depth label on the left. Optional time markers, trend lines and defect segments
        /// follow. Points are taken in page order, filling each column top to bottom.
        /// </summary>
        private void printWaveList(ref Graphics grap, EDrawType type = EDrawType.ExportPrint)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size; ;
            width *= _zoomRatio;
            height *= _zoomRatio;
            float sx = 0, sy = 0;
            float x0pos = 0, y0pos = 0;
            float singleWidth = 0.0f, singleHeigt = 0.0f;

            string text;
            RectangleF rect = new RectangleF();
            Font ft = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen1 = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = StringAlignment.Center;

            // Printing uses the header with description, so the waves start seven rows down;
            // bitmap and WMF use three rows plus 20; Word draws only a frame at the origin, scaled
            // by _adjust.
            switch (type)
            {
                case EDrawType.ExportPrint:
                    // 报告头
                    printGeneralHeader(ref grap, true);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 7 * _zoomRatio;
                    height -= layout.RowHeight * 7 * _zoomRatio;
                    break;
                case EDrawType.ExportBmp:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 3 * _zoomRatio;
                    height -= (layout.RowHeight * 3 + 20) * _zoomRatio;
                    break;
                case EDrawType.ExportWmf:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 3 * _zoomRatio;
                    height -= (layout.RowHeight * 3 + 20) * _zoomRatio;
                    break;
                case EDrawType.ExportWord:
                    height = (int)(height * _adjust);
                    grap.DrawRectangle(pen1, x0pos, y0pos, width, height);
                    height -= 20 * _zoomRatio;
                    break;
            }
            // 30 units at the top are kept for the time-axis labels drawn above each column.
            y0pos = y0pos + 30;
            height -= 30;
            // CurDirection is set on the shared controller before GetMaxY reads it for each point,
            // so it decides which data direction the amplitude maximum comes from.
            int screenrotatestatus = 2;
            _controller.CurDirection = screenrotatestatus;
            // 波形组合参数
            CPPTData hole = _controller.PptData;
            // Each column is the width divided by the column count, and its left 40 units hold
            // depth labels; 700 over 2 columns gives 350, leaving 310 for the trace.
            singleWidth = width / LayoutArgs.DataWaveList.WaveListCols;
            int rowCount = LayoutArgs.DataWaveList.PageWaveCount;
            singleHeigt = height * 1.0f / rowCount;
            float partWidth = 40 * _zoomRatio;
            // 记录点的序号
            int nloc = 0;
            // time ruler
            float rulerStartTime = 0.0f;
            float rulerEndTime = 0.0f;
            // ms/sampleLen,起始时间
            rulerEndTime = _controller.GetXAxisScale(ref rulerStartTime);
            // 间隔
            float scale = (rulerEndTime - rulerStartTime) / (singleWidth - partWidth);
            // time of each scale,pixel per sampl eTime
            float timeScale = (singleWidth - partWidth) / (rulerEndTime - rulerStartTime);
            // 绘制样本间间隔
            float sampleGap = _controller.SampleInteval;
            // 当前行的基线位置
            float lineY = 0, lineSX;
            CPPTPointData holeData;
            // 波形最大幅值
            float pointMax = 0;
            // The Scale of each point
            float recordScale = 0;
            // 是否隔行显示深度
            bool bHilight = false;
            for (int i = 0; i < LayoutArgs.DataWaveList.WaveListCols; i++)
            {
                int idx = 0;
                if (rowCount > 100)
                {
                    idx = rowCount / 100 + 3;
                    bHilight = true;
                }
                else
                {
                    idx = 1;
                }
                int idxLo = _controller.CurMidIndex - 1;
                int idxUp = _controller.CurMidIndex + 1;
                int idxLo1 = 0;
                int idxUp1 = 0;
                if (idxLo > 0 && idxUp < rowCount)
                {
                    for (int j = idxLo; j > 0; j--)
                    {
                        if (j % idx == 1)
                        {
                            idxLo = j;
                            break;
                        }
                        idxLo1++;
                    }
                    for (int j = idxUp; j < rowCount; j++)
                    {
                        if (j % idx == 1)
                        {
                            idxUp = j;
                            break;
                        }
                        idxUp1++;
                    }
                }
            }

            for (int column = 0; column < LayoutArgs.DataWaveList.WaveListCols; column++)
            {
                // sx is where this column's traces start, after the label strip; lineSX is where
                // they end.
                sx = x0pos + column * singleWidth + partWidth;
                sy = y0pos;

                lineSX = sx + singleWidth - partWidth;
                grap.DrawLine(pen1, sx, sy, sx + singleWidth - partWidth, sy);
                // 绘制x轴左侧y的方向的原点标记
                int vFont_height = 9;
                using (SolidBrush blackBrush = new SolidBrush(Color.Black))
                {
                    using (SolidBrush solidBrush = new SolidBrush(Color.Black))
                    {
                        using (Font font = new Font("宋体", vFont_height))
                        {
                            RectangleF rect2 = new RectangleF();
                            float sx1 = sx;
                            float sy1 = sy;
                            int scaleLength = 4;
                            float sy2 = rulerStartTime;
                            rect2 = new RectangleF(sx1, sy1 - (float)(vFont_height * 1.3), (float)(vFont_height * 4), (float)(vFont_height * 1.2));
                            hFormat.Alignment = StringAlignment.Near;
                            grap.DrawLine(pen1, sx1, sy1, sx1, sy1 - scaleLength);
                            rect2.X -= 15;
                            rect2.Y -= 2;
                            grap.DrawString(sy2.ToString("F0"), font, solidBrush, rect2, hFormat);
                            // 设置字符串绘制的位置为中央对齐
                            hFormat.Alignment = StringAlignment.Center;
                            // Ticks step one ms at a time; labels use the same minimum-gap rule as
                            // the histogram time axis, at least every 10 ms.
                            while (sx1 + timeScale < singleWidth * (column + 1) + partWidth)
                            {
                                sx1 = sx1 + timeScale;
                                sy2 = sy2 + 1;
                                int minGap = (int)(60 / timeScale);
                                minGap = minGap < 10 ? 10 : minGap;
                                if (sy2 % minGap == 0)
                                {
                                    rect2.X = sx1 - vFont_height * 2;
                                    grap.DrawLine(pen1, sx1, sy1, sx1, sy1 - scaleLength);
                                    grap.DrawString(sy2.ToString("F0"), font, solidBrush, rect2, hFormat);
                                }
                                if (sy2 >= rulerEndTime)
                                {
                                    break;
                                }
                            }
                            grap.DrawString("ms", font, solidBrush, sx + singleWidth - partWidth - vFont_height * (3) + 12, sy - vFont_height - 15);

                        }
                    }
                }
                rect.X = sx - partWidth;
                rect.Y = sy + singleHeigt / 2;
                rect.Width = partWidth;
                rect.Height = singleHeigt;
                //wave's single area
                int idx = LayoutArgs.DataWaveList.WaveListCols * rowCount * _curPageIndex;
                int pointstotalnumber = hole.Points.Count;
                int j0 = 0, k0 = 0;
                // Up to 100 rows every depth is labelled; above that a label goes on every k0-th
                // row, so 200 rows give k0 = 5 and labels on rows 1, 6, 11 and so on.
                if (rowCount > 100)
                {
                    k0 = rowCount / 100 + 3;
                    bHilight = true;
                }
                else
                {
                    k0 = 1;
                }
                for (int j = 0; j < rowCount; j++)
                {
                    // Points run down each column, then on to the next; the loop stops at the last
                    // point, leaving later rows empty.
                    nloc = column * rowCount + j + idx;
                    //horital line
                    if (nloc >= pointstotalnumber)
                        break;
                    holeData = hole.Points[nloc];
                    pointMax = holeData.GetMaxY(_controller.CurDirection);
                    // The largest peak is scaled to 95% of half a row: a row of 40 and a peak of
                    // 2000 give 20 / 2000 × 0.95 = 0.0095; a peak at or under 0.0001 draws a flat
                    // line.
                    recordScale = pointMax > 0.0001 ? singleHeigt / 2 / pointMax * 95 / 100 : 0;
                    lineY = sy + j * singleHeigt + singleHeigt / 2;
                    // 以虚线绘制基线
                    DashStyle penStyle = pen1.DashStyle;
                    pen1.DashStyle = DashStyle.Dot;
                    grap.DrawLine(pen1, sx, lineY, lineSX, lineY);
                    pen1.DashStyle = penStyle;
                    float pstDelayTime = holeData.PwDelayTime;	//Note time difference
                    pstDelayTime += holeData.MoveLRCounter;
                    float sx1, sx2, sy1, sy2;
                    // The trace starts at the point's delay time plus its left-right shift,
                    // measured from the ruler start.
                    sx1 = sx2 = sx + (pstDelayTime - rulerStartTime) / scale;
                    sy1 = sy2 = lineY - holeData.Data[0] * recordScale;
                    // When that start lies inside the trace area, a lead-in runs along the
                    // baseline and then up to the first sample's value.
                    if (sx1 > sx && sx1 < lineSX)
                    {
                        grap.DrawLine(pen1, sx, lineY, sx1, lineY);
                        grap.DrawLine(pen1, sx1, lineY, sx1, sy1);
                    }
                    // Samples are SampleInteval apart in time; a segment is drawn only while its
                    // start point lies inside the trace area.
                    for (int k = 1; k < _controller.SampleLen; k++)
                    {
                        sx2 = sx2 + sampleGap / scale;
                        sy2 = lineY - holeData.Data[k] * recordScale;
                        if (sx1 > sx && sx1 < lineSX)
                        {
                            grap.DrawLine(pen1, sx1, sy1, sx2, sy2);
                        }
                        sx1 = sx2;
                        sy1 = sy2;
                    }
                    pen1.Color = Color.Black;
                    // A short tick, 15% of the label strip (6 units at 40), marks each baseline at
                    // the left edge.
                    double mult1 = Math.Round(partWidth * 0.15);
                    int st = (int)(sx - mult1);
                    grap.DrawLine(pen1, st, lineY, sx, lineY);
                    if (bHilight && j0 % k0 == 1 || !bHilight && j0 % k0 == 0)
                    {
                        text = holeData.Depth.ToString("F2");
                        if (nloc == _controller.CurMidIndex)
                        {
                            grap.DrawString(text, ft, Brushes.Red, sx - partWidth / 2, lineY, hFormat);
                        }
                        else
                        {
                            grap.DrawString(text, ft, Brushes.Black, sx - partWidth / 2, lineY, hFormat);
                        }
                    }
                    else if (nloc == _controller.CurMidIndex)
                    {
                        text = _controller.GetMidPointOfDepth().ToString("F2");
                        grap.DrawString(text, ft, Brushes.Red, sx - partWidth / 2, lineY, hFormat);
                    }
                    //bias line
                    grap.DrawLine(pen1, sx, lineY - singleHeigt / 2, sx, lineY + singleHeigt / 2);
                    // With ShowTime a vertical line marks the point's own time across its row.
                    if (LayoutArgs.DataWaveList.ShowTime)
                    {
                        grap.DrawLine(pen1, sx + (holeData.PwTime - rulerStartTime) / scale, lineY - singleHeigt / 2, sx + (holeData.PwTime - rulerStartTime) / scale, lineY + singleHeigt / 2);
                    }
                    j0++;

                }
                // Trend and defect lines are clipped to this column's trace area, so a segment
                // crossing several columns shows only its part.
                RectangleF clipRect = new RectangleF();
                clipRect.X = sx;
                clipRect.Y = sy;
                clipRect.Width = singleWidth - partWidth;
                clipRect.Height = height;
                pen1.Width = 2.0f;
                pen1.Color = Color.Red;
                int ix = column * rowCount + idx;
                // rowStep is the depth per row from calcHeight, which also refills the shared
                // depth map that simHeight reads.
                float rowStep = calcHeight(hole.Points.Last().Depth, hole.Config.PointGap, hole.Layers.Data.Count > 0 ? hole.Layers.Data[0].EndDepth : 0);

                if (LayoutArgs.DataWaveList.ShowTrendLine && ix < hole.Points.Count && hole.Layers.Data.Count == 2)
                {
                    CPPTPointData pointData = hole.Points[ix];
                    for (int j = 0; j < hole.Layers.Data.Count; ++j)
                    {
                        // t is the row offset from the column's first point to the segment start,
                        // through the mapped heights; an offset of 2.5 rows puts the start halfway
                        // down row 2's band.
                        float t = (simHeight(hole.Layers.Data[j].StartDepth) - simHeight(pointData.Depth)) / rowStep;
                        float tx1 = sx + (hole.Layers.Data[j].StartTime - rulerStartTime) / scale;
                        float ty1 = sy + singleHeigt / 2 + t * singleHeigt;
                        float tx2 = sx + (hole.Layers.Data[j].EndTime - rulerStartTime) / scale;
                        float ty2 = ty1 + singleHeigt * (simHeight(hole.Layers.Data[j].EndDepth)
                                                       - simHeight(hole.Layers.Data[j].StartDepth)) / rowStep;
                        PointF pointa = new PointF(tx1, ty1);
                        PointF pointb = new PointF(tx2, ty2);
                        // TransferPoints adjusts both ends to the clip area before drawing;
                        // circles are drawn only at ends inside it.
                        JALBENEXGlobal.TransferPoints(clipRect, ref pointa, ref pointb);
                        grap.DrawLine(pen1, pointa, pointb);
                        if (JALBENEXGlobal.ContansPoint(clipRect, new PointF(tx1, ty1)))
                        {
                            grap.DrawEllipse(pen1, tx1 - 6, ty1 - 6, 12, 12);
                        }
                        if (JALBENEXGlobal.ContansPoint(clipRect, new PointF(tx2, ty2)))
                        {
                            grap.DrawEllipse(pen1, tx2 - 6, ty2 - 6, 12, 12);
                        }
                    }
                }

                if (LayoutArgs.DataWaveList.ShowDefect && ix < hole.Points.Count)
                {
                    CPPTPointData pointData = hole.Points[ix];
                    for (int j = 0; j < hole.Layers.DefectData.Count; ++j)
                    {
                        float t = (simHeight(hole.Layers.DefectData[j].StartDepth) - simHeight(pointData.Depth)) / rowStep;
                        float tx1 = sx + (hole.Layers.DefectData[j].StartTime - rulerStartTime) / scale;
                        float ty1 = sy + singleHeigt / 2 + t * singleHeigt;
                        float tx2 = sx + (hole.Layers.DefectData[j].EndTime - rulerStartTime) / scale;
                        float ty2 = ty1 + singleHeigt * (simHeight(hole.Layers.DefectData[j].EndDepth)
                                                        - simHeight(hole.Layers.DefectData[j].StartDepth)) / rowStep;
                        PointF pointa = new PointF(tx1, ty1);
                        PointF pointb = new PointF(tx2, ty2);
                        JALBENEXGlobal.TransferPoints(clipRect, ref pointa, ref pointb);
                        grap.DrawLine(pen1, pointa, pointb);
                        if (JALBENEXGlobal.ContansPoint(clipRect, new PointF(tx1, ty1)))
                        {
                            grap.DrawEllipse(pen1, tx1 - 6, ty1 - 6, 12, 12);
                        }
                        if (JALBENEXGlobal.ContansPoint(clipRect, new PointF(tx2, ty2)))
                        {
                            grap.DrawEllipse(pen1, tx2 - 6, ty2 - 6, 12, 12);
                        }
                    }
                }
                // 重新设置画笔宽度
                pen1.Color = Color.Black;
                pen1.Width = 1;
            }
            // 释放画笔
            ft.Dispose();
            pen1.Dispose();
            hFormat.Dispose();


        }
        private float calcHeight(float depth, float gap, float height)
        {
            // forward is the average depth step, the last depth over the point count; 10 m over 50
            // points gives 0.2. Each point's depth maps to a row position starting at gap and
            // growing by forward, so the points sit evenly regardless of their real spacing.
            CPPTData config = _controller.PptData;
            float forward = depth / config.Points.Count;
            float curA = gap;
            foreach (var value in config.Points)
            {
                dic[value.Depth] = curA;
                curA += forward;
            }
            return forward;
        }
        // 绘制纵向放大后的波高
        private float simHeight(float depth)
        {
            // Lookups need an exact float match; a depth that is not a point depth passes through
            // unchanged.
            if (dic.ContainsKey(depth))
            {
                return dic[depth];
            }
            else
            {
                return depth;
            }
        }
        /// <summary>
        /// Draws the printed summary: the project name line, a double-height header row and one
        /// double-height data row with the same fields as the Word summary table.
        /// </summary>
        private void printSummary(ref Graphics grap, EDrawType type = EDrawType.ExportPrint)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size;
            width *= _zoomRatio;
            int height1 = height * _zoomRatio;
            int x0pos = 0;
            float y0pos = 0;
            x0pos = LayoutArgs.MarginLeft * _zoomRatio;
            y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio;
            float x = 0, y = 0;
            RectangleF rect = new RectangleF();
            Font ft = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen1 = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = StringAlignment.Center;
            x0pos = LayoutArgs.MarginLeft * _zoomRatio;
            y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio;
            x = x0pos;
            y = y0pos;
            // Rows are a thirtieth of the usable height, and columns an eleventh of the width;
            // seven columns take one share each and the description four, 7 + 4 = 11.
            float rowHeight = (float)height1 / 30;
            float colWidth = width / 11f;
            CPPTSettingParam config = _controller.PptData.Config;

            hFormat.Alignment = StringAlignment.Near;
            rect.X = x;
            rect.Y = y;
            rect.Width = width;
            rect.Height = rowHeight;
            grap.DrawString(string.Format("工程名称：{0}", config.JobInfo.PrjName), ft, Brushes.Black, rect, hFormat);
            hFormat.Alignment = StringAlignment.Center;

            // 序号
            rect.X = x;
            rect.Y += rect.Height;
            rect.Width = colWidth;
            rect.Height = rowHeight * 2;
            grap.DrawString("序号", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            // 桩号
            rect.X += rect.Width;
            grap.DrawString("桩号", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            rect.X += rect.Width;
            grap.DrawString("测试日期", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            rect.X += rect.Width;
            grap.DrawString("实测桩长(m)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            rect.X += rect.Width;
            grap.DrawString("桩径(mm)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            rect.X += rect.Width;
            grap.DrawString("桩身波速(m/s)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            rect.X += rect.Width;
            grap.DrawString("桩类别", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            rect.X += rect.Width;
            rect.Width *= 4;
            grap.DrawString("完整性描述", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X = x;
            rect.Y += rect.Height;
            rect.Width = colWidth;
            rect.Height = rowHeight * 2;

            grap.DrawString(1.ToString(), ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString(config.HoleInfo.HoleNum, ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString(config.JobInfo.TestTime, ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            float pileLength = _controller.PptData.Layers.Data.Count == 2 ? _controller.PptData.Layers.Data[0].EndDepth : 0;
            grap.DrawString(string.Format("{0:F2}", pileLength), ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString(string.Format("{0:F0}", config.HoleInfo.Depth), ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            // The wave-speed cell reuses pileLength for the first layer's Speed, under the same
            // two-layer rule.
            pileLength = _controller.PptData.Layers.Data.Count == 2 ? _controller.PptData.Layers.Data[0].Speed : 0;
            grap.DrawString(string.Format("{0:F2}", pileLength), ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString(JALBENEXGlobal.GetPileLevelStr(_controller.PptData.Layers.PileLevel) + "类", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            rect.Width *= 4;
            grap.DrawString(_controller.PptData.Layers.Desc, ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            ft.Dispose();
            pen1.Dispose();
            hFormat.Dispose();
        }
        /// <summary>
        /// Draws one printed source-data page: header, then a 31-row grid with a heading row and up
        /// to 30 points chosen by the same page arithmetic as insertSourceData.
        /// </summary>
        private void printSourceData(ref Graphics grap, EDrawType type = EDrawType.ExportPrint)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size;
            width *= _zoomRatio;
            height *= _zoomRatio;
            float x0pos = 0, y0pos = 0;
            float sx, sy;
            double rowHeight, colWidth;
            RectangleF rect = new RectangleF();
            Font ft = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen1 = new Pen(Color.Black, _zoomRatio);
            StringFormat hFormat = new StringFormat();
            hFormat.LineAlignment = StringAlignment.Center;
            hFormat.Alignment = StringAlignment.Center;

            switch (type)
            {
                case EDrawType.ExportPrint:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 5 * _zoomRatio;
                    height -= layout.RowHeight * 5 * _zoomRatio;
                    break;
                case EDrawType.ExportBmp:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 5 * _zoomRatio;
                    height -= layout.RowHeight * 5 * _zoomRatio;
                    break;
                case EDrawType.ExportWmf:
                    // 报告头
                    printGeneralHeader(ref grap);
                    x0pos = LayoutArgs.MarginLeft * _zoomRatio;
                    y0pos = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 5 * _zoomRatio;
                    height -= layout.RowHeight * 5 * _zoomRatio;
                    break;
                case EDrawType.ExportWord:
                    height = (int)(height * _adjust);
                    grap.DrawRectangle(pen1, x0pos, y0pos, width, height);
                    break;
            }
            sx = x0pos;
            sy = y0pos;
            int maxRowCount = 30;
            // The area is split into 31 equal rows, the heading plus 30 data rows, and 5 equal
            // columns.
            rowHeight = (float)height / (maxRowCount + 1);
            colWidth = width / 5f;
            CPPTSettingParam config = _controller.PptData.Config;

            rect.X = sx;
            rect.Y = sy;
            rect.Width = (float)colWidth;
            rect.Height = (float)rowHeight;
            grap.DrawString("序号", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString("深度(m)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString("声时(ms)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString("修正声时(ms)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            rect.X += rect.Width;
            grap.DrawString("波速(m/s)", ft, Brushes.Black, rect, hFormat);
            grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

            int ptNum = _controller.PptData.Points.Count;
            int sgmnt = ptNum / maxRowCount;
            sgmnt = ptNum % maxRowCount == 0 ? sgmnt : sgmnt + 1;
            // As in the Word table, source pages are last, so counting back from _pageCount gives
            // this page's block of 30 points.
            int idx1 = (_curPageIndex - _pageCount + sgmnt) * maxRowCount;
            int idx2 = idx1 + maxRowCount;
            for (int i = idx1; i < idx2; i++)
            {
                if (i >= _controller.PptData.Points.Count)
                {
                    break;
                }
                CPPTPointData pointData = _controller.PptData.Points[i];

                // 序号
                rect.X = sx;
                // Each point moves the row down one step from the previous row; rows after the
                // last point stay undrawn.
                rect.Y += rect.Height;
                rect.Width = (float)colWidth;
                rect.Height = (float)rowHeight;
                grap.DrawString((i + 1).ToString(), ft, Brushes.Black, rect, hFormat);
                grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

                rect.X += rect.Width;
                grap.DrawString(string.Format("{0:F2}", pointData.Depth), ft, Brushes.Black, rect, hFormat);
                grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

                rect.X += rect.Width;
                grap.DrawString(string.Format("{0:F2}", pointData.PwTime), ft, Brushes.Black, rect, hFormat);
                grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

                rect.X += rect.Width;
                float moveDelta = _controller.PptData.Layers.Data.Count == 2 ? _controller.PptData.Layers.Data[0].EndDepth : 0;
                grap.DrawString(string.Format("{0:F2}", pointData.PwAdjTime), ft, Brushes.Black, rect, hFormat);
                grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);

                rect.X += rect.Width;
                grap.DrawString(string.Format("{0:F2}", pointData.PwSpeed), ft, Brushes.Black, rect, hFormat);
                grap.DrawRectangle(pen1, rect.X, rect.Y, rect.Width, rect.Height);
            }
            ft.Dispose();
            pen1.Dispose();
            hFormat.Dispose();
        }
    }
}
