/*
 * Lets the user choose a filter type and two cutoff frequencies. Callers read the public fields
 * after ShowDialog returns OK. Cancel leaves the fields at their earlier values.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 滤波：1 低通，2 高通，3 低通及高通
    /// </summary>
    public partial class SWTFrmFilter : Form
    {
        public int m_filterType = 1;
        public int m_lowPassFreq = 2000;
        public int m_highPassFreq = 50;

        public SWTFrmFilter()
        {
            InitializeComponent();
            // Fills the spin boxes from the field defaults, 2000 and 50.
            nudLowPassFreq.Value = m_lowPassFreq;
            nudHighPassFreq.Value = m_highPassFreq;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Turns the checked radio button into the type code, falling back to 3 for band pass.
            m_filterType = rbLowPass.Checked ? 1 : (rbHighPass.Checked ? 2 : 3);
            m_lowPassFreq = (int)nudLowPassFreq.Value;
            m_highPassFreq = (int)nudHighPassFreq.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
