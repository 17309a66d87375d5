/*
 * Shows an about box whose version line is read from the running assembly at construction.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 关于：程序名称及版本
    /// </summary>
    public partial class CSWTFrmHelp : Form
    {
        public CSWTFrmHelp()
        {
            InitializeComponent();
            // Uses the executing assembly's version number, not a fixed string.
            lblVersion.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
