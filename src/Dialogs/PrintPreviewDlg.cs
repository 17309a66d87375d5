/*
 * Standard print preview dialog; the only change is its localized window caption.
 */
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 打印预览窗口
    /// </summary>
    public class PrintPreviewDlg : PrintPreviewDialog
    {
        public PrintPreviewDlg()
        {
            Text = "打印预览";
        }
    }
}
