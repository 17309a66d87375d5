/*
 * Shows a point's depth read-only and edits its sample interval and delay. The fields hold the
 * constructor values and are overwritten only when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 测点参数：显示测点深度，修改采样间隔（界面以 μs 显示，数据以 ms 保存）和延时
    /// </summary>
    public partial class SWTFrmPointEdit : Form
    {
        public float m_sampleInterval;
        public float m_sampleDelay;

        public SWTFrmPointEdit(float depth, float sampleInterval, float delay)
        {
            InitializeComponent();
            m_sampleInterval = sampleInterval;
            m_sampleDelay = delay;
            txtDepth.Text = depth.ToString("F2");
            // Converts the stored interval to the displayed unit by multiplying by 1000. It is
            // raised to the control's Minimum so tiny or zero values do not throw.
            nudSampleInterval.Value = Math.Max(nudSampleInterval.Minimum, (decimal)(sampleInterval * 1000));
            nudSampleDelay.Value = (decimal)delay;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Divides by 1000 to store the stored unit again, e.g. 12.5 shown saves 0.0125.
            m_sampleInterval = (float)nudSampleInterval.Value / 1000;
            m_sampleDelay = (float)nudSampleDelay.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
