/*
 * Lets the user pick a cut-off time on the waveform time axis and turns it into a sample index in
 * m_Index. The constructor limits the input to one waveform's span, starting at the controller's
 * axis start time, and the OK handler recomputes the index from the final value.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 波形前清/后清：输入清零的分界时间，换算为采样序号
    /// </summary>
    public partial class CSWTFrmCleanWave : Form
    {
        /// <summary>
        /// Set in the constructor as well as on OK, so it holds the index of the starting time even
        /// before OK is pressed.
        /// </summary>
        public int m_Index;

        private CPPTController _controller;
        private float _startTime;

        public CSWTFrmCleanWave(string title, string label, CPPTController controller, float time)
        {
            InitializeComponent();
            _controller = controller;
            Text = title;
            lblTime.Text = label + "时间(ms)：";
            // 时间轴从最小延时开始，可选范围为一条波形的时长
            controller.GetXAxisScale(ref _startTime);
            nudTime.Minimum = (decimal)_startTime;
            nudTime.Maximum = (decimal)(_startTime + controller.SampleLen * controller.SampleInteval);
            // NumericUpDown rejects a Value outside Minimum and Maximum, so the passed time is
            // clamped first.
            nudTime.Value = Math.Min(nudTime.Maximum, Math.Max(nudTime.Minimum, (decimal)time));
            m_Index = TimeToIndex((float)nudTime.Value);
        }

        // 与波形图右键菜单的前清/后清相同：从时间轴起点按采样间隔计数
        private int TimeToIndex(float time)
        {
            // Truncates toward zero: with start 1, interval 0.25 and time 2, (2 − 1) / 0.25 gives
            // index 4.
            return (int)((time - _startTime) / _controller.SampleInteval);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_Index = TimeToIndex((float)nudTime.Value);
            DialogResult = DialogResult.OK;
        }
    }
}
