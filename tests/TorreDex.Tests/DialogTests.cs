/*
 * Each test builds one dialog, sets its controls by name, closes it through Ui.Confirm and checks
 * the DialogResult and what the dialog exposes or writes back into the controller that
 * TestData.OpenPpm loads. Ui.Confirm takes the form, an action run on its controls, and optionally
 * the name of the button that closes it; the tests pass "btnCancel" where they expect Cancel and
 * leave it out where they expect OK. The system-settings test writes to the executable's
 * configuration file and puts the value back afterwards.
 */
using System.Configuration;
using System.Windows.Forms;
using Xunit;

namespace TorreDex.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Looks up the named control on the form through Ui.Field, cast to T.
        /// </summary>
        private static T Control<T>(Form f, string name)
        {
            return Ui.Field<T>(f, name);
        }

        /// <summary>
        /// The interval is shown as 50 for a sample interval of 0.05 ms, and the 100 set here comes
        /// back as 0.1, a thousandth of the control's value; the delay of 1.5 passes through
        /// unchanged.
        /// </summary>
        [Fact]
        public void PointEditShowsThePointAndReturnsIntervalInMsAndDelay()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 3;
            SWTFrmPointEdit f = new SWTFrmPointEdit(c.CurPointDepth, c.SampleInteval, c.CurPointDelay);
            Assert.Equal("4.00", Control<TextBox>(f, "txtDepth").Text);
            Assert.Equal(50m, Control<NumericUpDown>(f, "nudSampleInterval").Value);
            Assert.Equal(DialogResult.OK, Ui.Confirm(f, () =>
            {
                Control<NumericUpDown>(f, "nudSampleInterval").Value = 100;
                Control<NumericUpDown>(f, "nudSampleDelay").Value = 1.5m;
            }));
            Assert.Equal(0.1f, f.m_sampleInterval);
            Assert.Equal(1.5f, f.m_sampleDelay);
        }

        /// <summary>
        /// The time becomes a sample index: 2 ms at 0.05 ms per sample is 2 / 0.05 = 40.
        /// </summary>
        [Fact]
        public void CleanWaveTurnsTheTimeIntoASampleIndexWithinTheWave()
        {
            CPPTController c = TestData.OpenPpm();
            CSWTFrmCleanWave f = new CSWTFrmCleanWave("波形前清", "波形前清", c, c.CurPointTime);
            Assert.Equal("波形前清", f.Text);
            Assert.Equal((decimal)c.CurPointTime, Control<NumericUpDown>(f, "nudTime").Value);
            Assert.Equal(DialogResult.OK, Ui.Confirm(f, () => Control<NumericUpDown>(f, "nudTime").Value = 2));
            Assert.Equal(40, f.m_Index);

            // a time past the record is held at its end
            Assert.Equal(TestData.SampleLen, new CSWTFrmCleanWave("波形后清", "波形后清", c, 1000).m_Index);
            // Closing with btnCancel gives Cancel, not OK.
            Assert.Equal(DialogResult.Cancel, Ui.Confirm(new CSWTFrmCleanWave("波形后清", "波形后清", c, 1), () => { }, "btnCancel"));
        }

        /// <summary>
        /// A high-pass choice gives filter type 2 and its frequency, 300.
        /// </summary>
        [Fact]
        public void FilterReturnsItsTypeAndFrequencies()
        {
            SWTFrmFilter f = new SWTFrmFilter();
            Assert.Equal(DialogResult.OK, Ui.Confirm(f, () =>
            {
                Control<RadioButton>(f, "rbHighPass").Checked = true;
                Control<NumericUpDown>(f, "nudHighPassFreq").Value = 300;
            }));
            Assert.Equal(2, f.m_filterType);
            Assert.Equal(300, f.m_highPassFreq);

            // A fresh dialog with band pass chosen and nothing else set gives type 3.
            f = new SWTFrmFilter();
            Ui.Confirm(f, () => Control<RadioButton>(f, "rbBandPass").Checked = true);
            Assert.Equal(3, f.m_filterType);
        }

        /// <summary>
        /// The first point is read as lying 3 m deep with a 6 ms time, and the 5 in the existing
        /// comment is the slant path, the square root of 3 * 3 + 4 * 4.
        /// </summary>
        [Fact]
        public void HoleInfoWritesTheSettingsTheCorrectedTimesUse()
        {
            CPPTController c = TestData.OpenPpm();
            CSWTFrmEditHoleInfo f = new CSWTFrmEditHoleInfo(c);
            Assert.Equal("ZK1", Control<TextBox>(f, "txtHoleNum").Text);
            Assert.Equal(DialogResult.OK, Ui.Confirm(f, () =>
            {
                Control<TextBox>(f, "txtHoleNum").Text = "ZK9";
                Control<NumericUpDown>(f, "nudTvsDistance").Value = 4;
                Control<NumericUpDown>(f, "nudHoleDepth").Value = 12.5m;
            }));
            Assert.Equal("ZK9", c.PptData.Config.HoleInfo.HoleNum);
            Assert.Equal(12.5f, c.PptData.Config.HoleInfo.Depth);
            c.CalPointsAdjTime();
            // 6 ms at 3 m with the transducer 4 m away: 6 * 3 / 5
            Assert.Equal(3.6f, c.PptData.Points[2].PwAdjTime, 4);

            // Cancelling the dialog leaves the hole number written by the earlier OK.
            f = new CSWTFrmEditHoleInfo(c);
            Ui.Confirm(f, () => Control<TextBox>(f, "txtHoleNum").Text = "X", "btnCancel");
            Assert.Equal("ZK9", c.PptData.Config.HoleInfo.HoleNum);
        }

        /// <summary>
        /// The dialog takes the controller as an object passed by ref.
        /// </summary>
        [Fact]
        public void PrjInfoWritesTheJobAndTheStrengthGrade()
        {
            CPPTController c = TestData.OpenPpm();
            object o = c;
            CSWTFrmEditPrjInfo f = new CSWTFrmEditPrjInfo(ref o);
            Assert.Equal("测试工程", Control<TextBox>(f, "txtPrjName").Text);
            Assert.Equal("C20", Control<ComboBox>(f, "cmbStrength").Text);
            Assert.Equal(DialogResult.OK, Ui.Confirm(f, () =>
            {
                Control<TextBox>(f, "txtTestCompany").Text = "检测公司";
                // Picking C30 stores 3 in Config.Strength.
                Control<ComboBox>(f, "cmbStrength").SelectedItem = "C30";
            }));
            Assert.Equal("检测公司", c.PptData.Config.JobInfo.TestCompany);
            Assert.Equal(3, c.PptData.Config.Strength);

            // a grade outside the list is kept
            c.PptData.Config.Strength = 40;
            // Reopening the dialog with a grade of 40 and confirming without changes keeps 40.
            f = new CSWTFrmEditPrjInfo(ref o);
            Ui.Confirm(f, () => { });
            Assert.Equal(40, c.PptData.Config.Strength);
        }

        [Fact]
        public void SysConfigChangesAndSavesTheSettings()
        {
            CPPTController c = TestData.OpenPpm();
            object o = c;
            SWTFrmSysConfig f = new SWTFrmSysConfig(ref o);
            Assert.Equal(30m, Control<NumericUpDown>(f, "nudListWavePageCount").Value);
            // The step is set back to 1 and saved in finally, whether or not the asserts pass, so
            // the stored setting returns to 1 and the edit tests' worked numbers, which take one
            // step as 1 ms, still hold.
            try
            {
                Assert.Equal(DialogResult.OK, Ui.Confirm(f, () => Control<NumericUpDown>(f, "nudWaveMoveLRStep").Value = 3));
                Assert.Equal(3, c.SysConfig.WaveMoveLRStep);
                Configuration saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Assert.Equal("3", saved.AppSettings.Settings["waveMoveLRStep"].Value);
            }
            finally
            {
                c.SysConfig.WaveMoveLRStep = 1;
                c.SysConfig.Save();
            }
        }

        /// <summary>
        /// The label must contain the version of the assembly that holds CSWTFrmHelp.
        /// </summary>
        [Fact]
        public void HelpShowsTheVersion()
        {
            CSWTFrmHelp f = new CSWTFrmHelp();
            Assert.Contains(typeof(CSWTFrmHelp).Assembly.GetName().Version.ToString(), Control<Label>(f, "lblVersion").Text);
            Assert.Equal(DialogResult.OK, Ui.Confirm(f, () => { }));
        }
    }
}
