/*
 * Shows the controller's shared system settings in numeric controls and, on OK, writes them back
 * into that same config object and calls its Save. The form keeps the controller it is given and
 * reads and changes the config through it.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 系统配置：修改后写回程序配置文件
    /// </summary>
    public partial class SWTFrmSysConfig : Form
    {
        private CPPTController _controller;

        public SWTFrmSysConfig(ref object controller)
        {
            InitializeComponent();
            _controller = (CPPTController)controller;
            CPPTSysConfig config = _controller.SysConfig;
            // Math.Max raises a stored value below the control's Minimum up to that Minimum, so 0
            // with a Minimum of 1 shows as 1. The same applies to the next three fields.
            nudListWavePageCount.Value = Math.Max(nudListWavePageCount.Minimum, config.ListWavePageCount);
            nudWaveMoveLRStep.Value = Math.Max(nudWaveMoveLRStep.Minimum, config.WaveMoveLRStep);
            nudWaveMultipleUnit.Value = Math.Max(nudWaveMultipleUnit.Minimum, config.WaveMultipleUnit);
            nudFreqRefine.Value = Math.Max(nudFreqRefine.Minimum, config.FreqRefine);
            nudHatchPatternScale.Value = (decimal)config.HatchPatternScale;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CPPTSysConfig config = _controller.SysConfig;
            config.ListWavePageCount = (int)nudListWavePageCount.Value;
            config.WaveMoveLRStep = (int)nudWaveMoveLRStep.Value;
            config.WaveMultipleUnit = (int)nudWaveMultipleUnit.Value;
            config.FreqRefine = (int)nudFreqRefine.Value;
            config.HatchPatternScale = (double)nudHatchPatternScale.Value;
            // The fields are set on the shared object first, so if Save throws, the new values
            // stay in memory and DialogResult is never set.
            config.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
