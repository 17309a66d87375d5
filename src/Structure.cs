/*
 * Serializable settings objects that describe a printed report: paper size and margins, title,
 * header, footer and page-number styling, plus the grid geometry and section switches of an SWT
 * report. CReportLayoutArgs gathers one of each, so the whole setup can be stored or passed as a
 * single unit. Every class keeps public fields and a public parameterless constructor, which XML
 * serialization needs to rebuild it. Only CSWTReportLayout derives values, by splitting a page
 * height among its areas.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace TorreDex
{
    /// <summary>
    /// No constructor sets the nested objects, so each one stays null until the caller assigns it.
    /// </summary>
    [Serializable()]
    public class CReportLayoutArgs
    {
        public int PaperWidth;
        public int PaperHeight;
        public int MarginLeft;
        public int MarginRight;
        public int MarginTop;
        public int MarginBottom;

        public CReportTitle Title;
        public CReportHeaderBottom Header;
        public CReportHeaderBottom Footer;
        public CReportPageNum PageNum;

        public CSWTReportLayout Layout;
        public CSWTWaveList DataWaveList;
        public CSWTVHistogram DataVHistogram;
        public CSWTSummaryTable DataSummary;
        public CSWTSrcTable DataSrcTable;
    }

    [Serializable()]
    public class CReportTitle
    {
        public string Text;
        public int Size;
        public CReportTitle()
        {

        }
        public CReportTitle(string text, int size)
        {
            this.Text = text;
            this.Size = size;
        }
    }

    [Serializable()]
    public class CReportHeaderBottom
    {
        public string Text;
        public ETextAlign Align;
        public int Size;
        public bool Show;

        public CReportHeaderBottom()
        {

        }

        public CReportHeaderBottom(string text, ETextAlign align, int size, bool show)
        {
            this.Text = text;
            this.Align = align;
            this.Size = size;
            this.Show = show;
        }

        /// <summary>
        /// Shorthand for a blank band: empty text, centred, size 12, with only visibility chosen by
        /// the caller.
        /// </summary>
        public CReportHeaderBottom(bool show)
        {
            this.Text = "";
            this.Align = ETextAlign.Center;
            this.Size = 12;
            this.Show = show;
        }
    }

    [Serializable()]
    public class CReportPageNum
    {
        public ETextAlign Align;
        public int Style;
        public bool Show;

        public CReportPageNum()
        {

        }

        public CReportPageNum(ETextAlign align, int style, bool show)
        {
            this.Align = align;
            this.Style = style;
            this.Show = show;
        }
    }

    [Serializable()]
    public class CSWTReportLayout
    {
        public int ReportWidth;
        public int ReportHeight;
        public int ReportHeadRows;
        public int ReportHeadCols;

        public int TitleHeight;
        public int CellWidth;
        public int CellNameWidth;
        public int CellTextWidth;
        public int RowHeight;
        public int SignHeight;
        public int CellsHeight;
        public int WaveHeight;
        public int ResultHeight;
        public int TitleSize;
        public int BodySize;

        public CSWTReportLayout()
        {
        }

        /// <summary>
        /// Example: width 800, height 1000, titleSize 20, bodySize 10 and rows 4 give a row height
        /// of 20 and cells 200 wide (60 name, 140 text), with wave 602 and result 258. A rows value
        /// of 0 throws DivideByZeroException at the CellWidth step.
        /// </summary>
        public CSWTReportLayout(int width, int height, int titleSize, int bodySize, int rows)
        {
            // One argument sets both counts, so the header grid is always square.
            this.ReportHeadRows = rows;
            this.ReportHeadCols = rows;
            this.ReportWidth = width;
            this.ReportHeight = height;
            this.TitleSize = titleSize;
            this.BodySize = bodySize;

            this.TitleHeight = this.TitleSize * 2;
            this.RowHeight = this.BodySize * 2;
            this.CellWidth = this.ReportWidth / this.ReportHeadCols;
            // Dividing before multiplying truncates, so a 205-wide cell gives 20*3 = 60 for the
            // name part.
            this.CellNameWidth = this.CellWidth / 10 * 3;
            this.CellTextWidth = this.CellWidth - this.CellNameWidth;
            this.CellsHeight = this.ReportHeadRows * this.RowHeight;
            this.SignHeight = this.RowHeight;
            // Takes 70% of the height left after the title, cells and sign row, truncated to whole
            // tens first: 860 gives 86*7 = 602.
            this.WaveHeight = (this.ReportHeight - this.TitleHeight - this.CellsHeight - this.SignHeight) / 10 * 7;
            // (ReportHeadRows + 1) rows equals CellsHeight plus SignHeight, so the result area
            // gets exactly what the wave area leaves: 860 - 602 = 258.
            this.ResultHeight = this.ReportHeight - this.TitleHeight - (this.ReportHeadRows + 1) * this.RowHeight - this.WaveHeight;
        }
    }

    [Serializable()]
    public class CSWTWaveList
    {
        public bool ShowDefect = false;  //是否显示探伤波
        public bool ShowTrendLine = false;   //是否显示趋势
        public bool ShowTime = false; //是否显示时间
        public int WaveListCols;   //显示列数
        public int PageWaveCount;  //单页显示波形数
    }

    [Serializable()]
    public class CSWTVHistogram
    {
        public bool Show;
        public bool ShowTrendLine;
        public bool ShowDefect;
        public bool ShowPointVelocity;
        public bool ShowPointTime;
    }

    [Serializable()]
    public class CSWTSummaryTable
    {
        public bool Show;
    }

    [Serializable()]
    public class CSWTSrcTable
    {
        public bool Show;
    }
}
