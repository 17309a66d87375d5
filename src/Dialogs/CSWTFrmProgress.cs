/*
 * Progress dialog whose bar range is fixed at construction; each position update redraws it at
 * once.
 */
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 导出进度
    /// </summary>
    public partial class CSWTFrmProgress : Form
    {
        public CSWTFrmProgress(int min, int max)
        {
            InitializeComponent();
            progressBar.Minimum = min;
            progressBar.Maximum = max;
        }

        public void SetProgressBarPos(int pos)
        {
            progressBar.Value = pos;
            // Shows pos + 1 as a one-based page number, e.g. pos 0 with Maximum 5 reads page 1 of
            // 5.
            lblProgress.Text = string.Format("正在导出第 {0} 页，共 {1} 页", pos + 1, progressBar.Maximum);
            // 导出在界面线程中进行，需立即重绘
            Refresh();
        }
    }
}
