/*
 * Lets the user edit a report layout and then save it, preview it, print it or export it as a Word
 * file. The constructor fills the alignment and page-number combo boxes, loads the layout from
 * LayoutFileName (or builds an A4 default if loading fails), and copies it into the controls with
 * showLayout. Each action first calls readLayout to copy the controls back into the shared _args.
 * Save, preview, print and export therefore use what is on screen, and a new CSWTReport built from
 * _args and the controller does the output.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 报告版式设置：读取或新建版式，编辑报告所用的各项，保存、预览、打印及导出Word
    /// </summary>
    public partial class CSWTFrmPrint : Form
    {
        // 报告版式文件，保存在程序目录
        public const string LayoutFileName = "ReportLayout.json";

        /// <summary>
        /// The selected index of each alignment combo box is cast straight to ETextAlign and back,
        /// so entry i stands for enum value i and this order must follow the enum.
        /// </summary>
        private static readonly string[] AlignNames = { "左对齐", "居中", "右对齐" };
        /// <summary>
        /// Layouts store the page-number style as an index into this array, so reordering entries
        /// changes how saved layouts are shown.
        /// </summary>
        private static readonly string[] PageNumStyles = { "1", "-1-", "第1页", "第1页 共N页" };

        private CPPTController _controller;
        /// <summary>
        /// Working layout: set at construction, overwritten from the controls by readLayout, and
        /// handed to CSWTReport for saving and output.
        /// </summary>
        private CReportLayoutArgs _args;

        public CSWTFrmPrint(CPPTController controller)
        {
            InitializeComponent();
            _controller = controller;
            // The items must exist before showLayout sets SelectedIndex, because an index beyond
            // the item count throws ArgumentOutOfRangeException.
            cmbHeaderAlign.Items.AddRange(AlignNames);
            cmbFooterAlign.Items.AddRange(AlignNames);
            cmbPageNumAlign.Items.AddRange(AlignNames);
            cmbPageNumStyle.Items.AddRange(PageNumStyles);
            // On a failed read the default is used only in memory; nothing is written to the file
            // until Save is clicked.
            if (!CSWTReport.ReadReportLayout(out _args, LayoutFileName))
            {
                _args = DefaultLayout();
            }
            showLayout();
        }

        /// <summary>
        /// A4纸默认版式，尺寸单位为毫米
        /// </summary>
        private static CReportLayoutArgs DefaultLayout()
        {
            CSWTReport report = new CSWTReport(210, 297, 20, 20, 25, 20, 20, 12, 5);
            report.AppendReportTitle("旁孔检测报告", 20);
            report.AppendReportHeader("", ETextAlign.Center, 12, false);
            report.AppendReportFooter("", ETextAlign.Center, 12, false);
            report.AppendReportPageNum(ETextAlign.Center, 3, true);
            // The report sets up the page, title, header, footer and page number; the data
            // sections are then attached to its LayoutArgs.
            CReportLayoutArgs args = report.LayoutArgs;
            // Two columns and 30 waves per page; the defect and trend-line flags keep their type
            // defaults.
            args.DataWaveList = new CSWTWaveList { WaveListCols = 2, PageWaveCount = 30, ShowTime = true };
            args.DataVHistogram = new CSWTVHistogram { Show = true, ShowTrendLine = true, ShowDefect = true, ShowPointVelocity = true, ShowPointTime = true };
            args.DataSummary = new CSWTSummaryTable { Show = true };
            args.DataSrcTable = new CSWTSrcTable { Show = true };
            return args;
        }

        private void showLayout()
        {
            txtTitle.Text = _args.Title.Text;
            // NumericUpDown.Value throws if the stored size lies outside the control's Minimum and
            // Maximum, so a layout file with such a value fails here.
            nudTitleSize.Value = _args.Title.Size;
            chkHeaderShow.Checked = _args.Header.Show;
            txtHeader.Text = _args.Header.Text;
            cmbHeaderAlign.SelectedIndex = (int)_args.Header.Align;
            nudHeaderSize.Value = _args.Header.Size;
            chkFooterShow.Checked = _args.Footer.Show;
            txtFooter.Text = _args.Footer.Text;
            cmbFooterAlign.SelectedIndex = (int)_args.Footer.Align;
            nudFooterSize.Value = _args.Footer.Size;
            chkPageNumShow.Checked = _args.PageNum.Show;
            cmbPageNumAlign.SelectedIndex = (int)_args.PageNum.Align;
            cmbPageNumStyle.SelectedIndex = _args.PageNum.Style;
            nudWaveListCols.Value = _args.DataWaveList.WaveListCols;
            nudPageWaveCount.Value = _args.DataWaveList.PageWaveCount;
            chkWaveShowDefect.Checked = _args.DataWaveList.ShowDefect;
            chkWaveShowTrendLine.Checked = _args.DataWaveList.ShowTrendLine;
            chkWaveShowTime.Checked = _args.DataWaveList.ShowTime;
            chkHistShow.Checked = _args.DataVHistogram.Show;
            chkHistShowTrendLine.Checked = _args.DataVHistogram.ShowTrendLine;
            chkHistShowDefect.Checked = _args.DataVHistogram.ShowDefect;
            chkHistShowPointVelocity.Checked = _args.DataVHistogram.ShowPointVelocity;
            chkHistShowPointTime.Checked = _args.DataVHistogram.ShowPointTime;
            chkSummaryShow.Checked = _args.DataSummary.Show;
            chkSrcTableShow.Checked = _args.DataSrcTable.Show;
        }

        private void readLayout()
        {
            // Title, Layout, Header, Footer and PageNum are replaced with new objects, while the
            // data-section objects are edited in place.
            int titleSize = (int)nudTitleSize.Value;
            _args.Title = new CReportTitle(txtTitle.Text, titleSize);
            // 标题高度随字号变化，版式需重新计算
            CSWTReportLayout layout = _args.Layout;
            // Only the title size changes; width, height, body size and head rows are carried over
            // from the previous layout.
            _args.Layout = new CSWTReportLayout(layout.ReportWidth, layout.ReportHeight, titleSize, layout.BodySize, layout.ReportHeadRows);
            _args.Header = new CReportHeaderBottom(txtHeader.Text, (ETextAlign)cmbHeaderAlign.SelectedIndex, (int)nudHeaderSize.Value, chkHeaderShow.Checked);
            _args.Footer = new CReportHeaderBottom(txtFooter.Text, (ETextAlign)cmbFooterAlign.SelectedIndex, (int)nudFooterSize.Value, chkFooterShow.Checked);
            _args.PageNum = new CReportPageNum((ETextAlign)cmbPageNumAlign.SelectedIndex, cmbPageNumStyle.SelectedIndex, chkPageNumShow.Checked);
            _args.DataWaveList.WaveListCols = (int)nudWaveListCols.Value;
            _args.DataWaveList.PageWaveCount = (int)nudPageWaveCount.Value;
            _args.DataWaveList.ShowDefect = chkWaveShowDefect.Checked;
            _args.DataWaveList.ShowTrendLine = chkWaveShowTrendLine.Checked;
            _args.DataWaveList.ShowTime = chkWaveShowTime.Checked;
            _args.DataVHistogram.Show = chkHistShow.Checked;
            _args.DataVHistogram.ShowTrendLine = chkHistShowTrendLine.Checked;
            _args.DataVHistogram.ShowDefect = chkHistShowDefect.Checked;
            _args.DataVHistogram.ShowPointVelocity = chkHistShowPointVelocity.Checked;
            _args.DataVHistogram.ShowPointTime = chkHistShowPointTime.Checked;
            _args.DataSummary.Show = chkSummaryShow.Checked;
            _args.DataSrcTable.Show = chkSrcTableShow.Checked;
        }

        /// <summary>
        /// 按当前版式预览（false）或打印（true）报告
        /// </summary>
        public void PrintFunc(bool print)
        {
            // Copies unsaved edits from the controls into _args, so the preview or printout
            // matches the screen even if Save was never clicked.
            readLayout();
            new CSWTReport(_args, _controller).Output(print);
        }

        /// <summary>
        /// 选择文件后按当前版式导出Word报告
        /// </summary>
        public void ExportWord()
        {
            readLayout();
            // The suggested file name is the project name from the job info.
            saveFileDialog.FileName = _controller.PptData.Config.JobInfo.PrjName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Only Win32Exception is handled here; any other exception from the export
                    // reaches the caller.
                    new CSWTReport(_args, _controller).ExportWord(saveFileDialog.FileName);
                }
                catch (Win32Exception ex)
                {
                    // 报告已保存，只是系统未能用关联的程序打开它
                    MessageBox.Show("报告已导出到 " + saveFileDialog.FileName + "，但未能打开：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            readLayout();
            // On failure _args still holds the edits, so the user can try again without
            // re-entering them.
            if (!CSWTReport.SaveReportLayout(_args, LayoutFileName))
            {
                MessageBox.Show("报告版式保存失败", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // false selects preview; the print button passes true.
            PrintFunc(false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintFunc(true);
        }

        private void btnExportWord_Click(object sender, EventArgs e)
        {
            ExportWord();
        }
    }
}
