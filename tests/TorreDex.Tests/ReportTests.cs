/*
 * Tests the print report. CSWTFrmPrint loads a layout into CReportLayoutArgs, and CSWTReport turns
 * that layout and a controller into a list of page parts. The document is then printed to preview
 * images or exported to Word. Private steps run by reflection: readLayout fills the dialog's
 * _args, calPageCount fills the report's _dataSeq, and Preview prints _printDoc through a
 * PreviewPrintController. Two tests check JALBENEXGlobal helpers directly, and the last one saves
 * a layout from the setup dialog and reads it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorreDex.Tests
{
    public class ReportTests
    {
        // The report reads its logo from the working directory and makes its chart files under
        // TEMP, as the start command sets them.
        static ReportTests()
        {
            // The static constructor runs once before the class is first used, so every test sees
            // these paths.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
        }

        private static CReportLayoutArgs Layout(CSWTFrmPrint dialog)
        {
            // Calls the dialog's private readLayout, then returns the layout args it filled.
            MethodInfo read = typeof(CSWTFrmPrint).GetMethod("readLayout", BindingFlags.Instance | BindingFlags.NonPublic);
            read.Invoke(dialog, null);
            return Ui.Field<CReportLayoutArgs>(dialog, "_args");
        }

        private static List<int> Pages(CSWTReport report)
        {
            // calPageCount fills _dataSeq with one entry per page, the number of the report part
            // that page prints, and the list is read after the call.
            typeof(CSWTReport).GetMethod("calPageCount", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, null);
            return Ui.Field<List<int>>(report, "_dataSeq");
        }

        // The report's document printed to preview pages, as the preview dialog shows them.
        private static PreviewPageInfo[] Preview(CSWTReport report)
        {
            PrintDocument doc = Ui.Field<PrintDocument>(report, "_printDoc");
            // Swapping in a preview controller renders the pages as images instead of sending them
            // to a printer.
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            return preview.GetPreviewPageInfo();
        }

        [Fact]
        public void PreviewDrawsEveryPageOfTheDefaultLayout()
        {
            CPPTController c = TestData.OpenPpm();
            CReportLayoutArgs args = Layout(new CSWTFrmPrint(c));
            CSWTReport report = new CSWTReport(args, c);
            // Output(false) counts the pages, then the preview prints the document to pages
            Assert.Equal(new[] { 0, 1, 2, 3 }, Pages(report));
            // turning the preview's page with the wheel leaves printing to start at the first page
            Control previewControl = Ui.Field<PrintPreviewDialog>(report, "_printPrevDlg").PrintPreviewControl;
            Ui.Raise(previewControl, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            // With five points each of the four parts fills one page, so four images come out.
            Assert.Equal(4, Preview(report).Length);
            // the page cursor is back at the start for the next preview
            Assert.Equal(0, Ui.Field<int>(report, "_curPageIndex"));
        }

        [Fact]
        public void WaveListMarksTheMidpointInAnyColumnInRed()
        {
            // the midpoint, the third point, heads the second column
            CPPTController c = TestData.OpenPpm();
            CReportLayoutArgs args = Layout(new CSWTFrmPrint(c));
            // Two waves per column put points 0 and 1 in the first column, so the midpoint at
            // index 2 starts the second.
            args.DataWaveList.PageWaveCount = 2;
            CSWTReport report = new CSWTReport(args, c);
            Pages(report);
            Bitmap page = new Bitmap(Preview(report)[0].Image);
            // The page is scanned column by column and the scan stops at the first strongly red
            // pixel, one with R above 200 and G and B below 100.
            bool red = false;
            for (int x = 0; x < page.Width && !red; x++)
            {
                for (int y = 0; y < page.Height && !red; y++)
                {
                    Color p = page.GetPixel(x, y);
                    red = p.R > 200 && p.G < 100 && p.B < 100;
                }
            }
            Assert.True(red);
        }

        [Fact]
        public void PagesFollowThePointCountAndTheOptionalParts()
        {
            CPPTController c = TestData.OpenPpm();
            for (int i = 0; i < 60; i++)
            {
                // Inserting at index 0 sixty times brings the five test points to 65.
                c.InsertPoint(0);
            }
            CReportLayoutArgs args = Layout(new CSWTFrmPrint(c));
            // Three columns of 20 give 60 waves per page, so 65 points need 2 wave-list pages. At
            // 30 per page the source data needs 3.
            args.DataWaveList.WaveListCols = 3;
            args.DataWaveList.PageWaveCount = 20;
            // 65 points: 2 wave-list pages of 60, 3 source-data pages of 30
            Assert.Equal(new[] { 0, 0, 1, 2, 3, 3, 3 }, Pages(new CSWTReport(args, c)));
            args.DataVHistogram.Show = false;
            args.DataSummary.Show = false;
            args.DataSrcTable.Show = false;
            // Hiding the histogram, summary and source table removes parts 1, 2 and the three 3s,
            // leaving only the two wave-list pages.
            Assert.Equal(new[] { 0, 0 }, Pages(new CSWTReport(args, c)));
        }

        [Fact]
        public void WordExportWritesTheProjectThePointsAndPageFields()
        {
            CPPTController c = TestData.OpenPpm();
            CReportLayoutArgs args = Layout(new CSWTFrmPrint(c));
            // With page numbers shown, the footer is expected to hold PAGE and NUMPAGES field
            // codes.
            args.PageNum.Show = true;
            string docx = TestData.TempFile(".docx");
            try
            {
                Assert.True(new CSWTReport(args, c).ExportWord(docx));
            }
            catch (Win32Exception)
            {
                // Mono cannot hand the saved file to its application; the print dialog reports it
            }

            // A .docx file is a zip archive, so the body, footers and images are read as its
            // entries. Each depth is searched for between > and <, which matches only an exact
            // element text.
            using (ZipArchive zip = ZipFile.OpenRead(docx))
            {
                string body = new StreamReader(zip.GetEntry("word/document.xml").Open()).ReadToEnd();
                Assert.Contains("测试工程", body);
                foreach (string depth in new[] { "1.00", "3.00", "5.00" })
                {
                    Assert.Contains(">" + depth + "<", body);
                }
                string footer = string.Concat(zip.Entries.Where(e => e.FullName.StartsWith("word/footer"))
                    .Select(e => new StreamReader(e.Open()).ReadToEnd()));
                Assert.Contains("PAGE", footer);
                Assert.Contains("NUMPAGES", footer);
                Assert.Contains(zip.Entries, e => e.FullName.EndsWith(".png"));
            }
        }

        [Fact]
        public void TrendLineIsClippedOntoTheEdgeItCrosses()
        {
            RectangleF rect = new RectangleF(0, 0, 100, 100);
            // from the left edge down through the bottom edge
            PointF a = new PointF(0, 50), b = new PointF(50, 150);
            // The segment from (0, 50) to (50, 150) reaches y = 100 halfway along. So b moves to
            // (25, 100), and a, already on the left edge, stays.
            JALBENEXGlobal.TransferPoints(rect, ref a, ref b);
            Assert.Equal(new PointF(0, 50), a);
            Assert.Equal(new PointF(25, 100), b);
            // from below up to a point inside
            a = new PointF(20, 150);
            b = new PointF(40, 50);
            // From (20, 150) to (40, 50) the segment reaches y = 100 halfway, at x = 30. So a
            // moves there, and b, which is inside, stays.
            JALBENEXGlobal.TransferPoints(rect, ref a, ref b);
            Assert.Equal(new PointF(30, 100), a);
            Assert.Equal(new PointF(40, 50), b);
        }

        [Fact]
        public void DecimalPatternTakesSingleDigits()
        {
            // A single digit and digit-dot-digit match, but a trailing dot does not.
            Assert.Matches(JALBENEXGlobal.RegexDecimal, "5");
            Assert.Matches(JALBENEXGlobal.RegexDecimal, "2.5");
            Assert.DoesNotMatch(JALBENEXGlobal.RegexDecimal, "2.");
        }

        [Fact]
        public void PrintSetupSavesTheLayoutAndOpensWithIt()
        {
            // the path as the report makes it
            string file = AppDomain.CurrentDomain.BaseDirectory + CSWTFrmPrint.LayoutFileName;
            // Deleting first makes the dialog start from its default layout. The finally block
            // removes the saved file so later tests see the default again.
            File.Delete(file);
            try
            {
                CPPTController c = TestData.OpenPpm();
                CSWTFrmPrint f = new CSWTFrmPrint(c);
                Assert.Equal("旁孔检测报告", Ui.Field<TextBox>(f, "txtTitle").Text);
                // every group and button lies whole inside the dialog, none over another
                Control[] parts = f.Controls.Cast<Control>().ToArray();
                // Each control's bounds must lie within the client rectangle and meet no other
                // control's bounds, and the control's name serves as the failure message.
                Assert.All(parts, a => Assert.True(f.ClientRectangle.Contains(a.Bounds) && parts.All(b => b == a || !a.Bounds.IntersectsWith(b.Bounds)), a.Name));
                // Ui.Confirm runs the edits and the Save click, then closes through btnClose, so
                // the result is Cancel even though the layout was saved.
                Assert.Equal(DialogResult.Cancel, Ui.Confirm(f, () =>
                {
                    Ui.Field<TextBox>(f, "txtTitle").Text = "报告";
                    Ui.Field<NumericUpDown>(f, "nudTitleSize").Value = 24;
                    Ui.Field<CheckBox>(f, "chkSummaryShow").Checked = false;
                    Ui.Field<Button>(f, "btnSave").PerformClick();
                }, "btnClose"));

                CReportLayoutArgs saved;
                // The relative file name resolves against the working directory that the static
                // constructor set.
                Assert.True(CSWTReport.ReadReportLayout(out saved, CSWTFrmPrint.LayoutFileName));
                Assert.Equal("报告", saved.Title.Text);
                // The title size of 24 is stored as a title height of 48.
                Assert.Equal(48, saved.Layout.TitleHeight);
                Assert.False(saved.DataSummary.Show);
                // A new dialog opens with the saved summary setting, unchecked.
                Assert.False(Ui.Field<CheckBox>(new CSWTFrmPrint(c), "chkSummaryShow").Checked);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
