/*
 * Edits the project text fields and concrete strength grade in the controller's settings. The
 * constructor fills the grade list and loads the stored values. The OK handler writes them back,
 * and Cancel changes nothing.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// 检测参数：工程信息及砼强度等级（序号 × 5 + 15，即 C15 起）
    /// </summary>
    public partial class CSWTFrmEditPrjInfo : Form
    {
        private CPPTController _controller;

        /// <summary>
        /// The argument must be a CPPTController; the cast throws InvalidCastException for any
        /// other type.
        /// </summary>
        public CSWTFrmEditPrjInfo(ref object controller)
        {
            InitializeComponent();
            _controller = (CPPTController)controller;
            // Adds ten grades, C15 to C60, so item index i means grade 15 + 5i. For example, index
            // 3 is C30.
            for (int grade = 15; grade <= 60; grade += 5)
            {
                cmbStrength.Items.Add("C" + grade);
            }
            CPPTSettingParam config = _controller.PptData.Config;
            txtPrjName.Text = config.JobInfo.PrjName;
            txtTestCompany.Text = config.JobInfo.TestCompany;
            txtTester.Text = config.JobInfo.Tester;
            txtTestTime.Text = config.JobInfo.TestTime;
            // Strength is stored as the list index. A value below 0 or above 9 shows no selection
            // instead of throwing.
            cmbStrength.SelectedIndex = config.Strength >= 0 && config.Strength < cmbStrength.Items.Count ? config.Strength : -1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CPPTSettingParam config = _controller.PptData.Config;
            config.JobInfo.PrjName = txtPrjName.Text;
            config.JobInfo.TestCompany = txtTestCompany.Text;
            config.JobInfo.Tester = txtTester.Text;
            config.JobInfo.TestTime = txtTestTime.Text;
            // 未选择等级时保留原值
            if (cmbStrength.SelectedIndex >= 0)
            {
                config.Strength = cmbStrength.SelectedIndex;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
