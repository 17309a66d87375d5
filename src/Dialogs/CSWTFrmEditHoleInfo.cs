/*
 * Edits the hole number, depth and measurement offsets held in the controller's shared settings.
 * Values are loaded into the controls on open and written back only on OK, so Cancel leaves the
 * settings unchanged.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 孔参数：桩号、孔深及修正走时所用的测试设置
    /// </summary>
    public partial class CSWTFrmEditHoleInfo : Form
    {
        private CPPTController _controller;

        public CSWTFrmEditHoleInfo(CPPTController controller)
        {
            InitializeComponent();
            _controller = controller;
            CPPTSettingParam config = controller.PptData.Config;
            txtHoleNum.Text = config.HoleInfo.HoleNum;
            nudHoleDepth.Value = (decimal)config.HoleInfo.Depth;
            nudTvsDistance.Value = (decimal)config.TvsDistance;
            nudTvsHeight.Value = (decimal)config.TvsHeight;
            // Only PointGap is raised to the control's Minimum. The other three values are
            // assigned as stored, so they must already lie within their controls' ranges.
            nudPointGap.Value = Math.Max(nudPointGap.Minimum, (decimal)config.PointGap);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Writes into the settings object in place rather than a copy, so other holders of the
            // controller see the new values at once.
            CPPTSettingParam config = _controller.PptData.Config;
            config.HoleInfo.HoleNum = txtHoleNum.Text;
            config.HoleInfo.Depth = (float)nudHoleDepth.Value;
            config.TvsDistance = (float)nudTvsDistance.Value;
            config.TvsHeight = (float)nudTvsHeight.Value;
            config.PointGap = (float)nudPointGap.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
