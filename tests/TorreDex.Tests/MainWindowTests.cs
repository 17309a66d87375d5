/*
 * Drives SWTFrmMain through its private controls. Each test opens the window on a fresh TestData
 * file, acts through menu items, keys and mouse events, and then checks labels, text boxes and the
 * window's CPPTController. Private members are reached by name through Ui.Field and reflection, so
 * renaming a control or field breaks these tests. Dialogs the window raises are answered by the
 * callback given to Ui.Answer inside a using block. Every test ends through Close so that no
 * window stays open. The controller is fetched again after undo and reopen rather than cached.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorreDex.Tests
{
    public class MainWindowTests
    {
        // The window as the start creates it, on a copy of a test file.
        private static SWTFrmMain Open(string file)
        {
            SWTFrmMain window = new SWTFrmMain(file);
            window.Show();
            return window;
        }

        /// <summary>
        /// Reads the private _controller field on every call, so it returns whichever controller
        /// the window holds at that moment.
        /// </summary>
        private static CPPTController Controller(SWTFrmMain window)
        {
            return Ui.Field<CPPTController>(window, "_controller");
        }

        // Closes the window, answering No to the save prompt.
        private static void Close(SWTFrmMain window)
        {
            // Inside the block the callback sets the result of each dialog raised. No lets the
            // close go ahead without saving, and Dispose then frees the window's handle.
            using (Ui.Answer(d => d.DialogResult = DialogResult.No))
            {
                window.Close();
            }
            window.Dispose();
        }

        // A key as the focused control receives it; with no control, as the window itself does.
        private static void Key(SWTFrmMain window, Keys key, Control focused = null)
        {
            // The HWnd tells ProcessCmdKey which control has focus, and IntPtr.Zero stands for
            // none.
            Message msg = new Message { HWnd = focused == null ? IntPtr.Zero : focused.Handle };
            // The message and key are boxed into an object array because the protected method is
            // invoked through reflection.
            object[] args = { msg, key };
            typeof(SWTFrmMain).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args);
        }

        [Fact]
        public void OpensTheFileNamedAtStartOrWaitsWithTheMenusDisabled()
        {
            string ppm = TestData.WritePpm();
            SWTFrmMain window = Open(ppm);
            // The title ends with " - " and the opened file's name. The edit menu and toolbar
            // being enabled shows that a file was loaded.
            Assert.EndsWith(" - " + Path.GetFileName(ppm), window.Text);
            Assert.True(Ui.Field<ToolStripMenuItem>(window, "tsmiEdit").Enabled);
            Assert.True(Ui.Field<ToolStrip>(window, "toolBar").Enabled);
            // The project name set in TestData.Build appears after the label's fixed prefix.
            Assert.Equal("工程名称：测试工程", Ui.Field<Label>(window, "lblPrjName").Text);
            Assert.Equal("砼  强 度：C20", Ui.Field<Label>(window, "lblStrength").Text);
            Assert.Equal("200.00 m/s", Ui.Field<TextBox>(window, "txtPileSpeed").Text);
            // the opened file is listed under recent files, and opening it from there reloads it
            ToolStripMenuItem recent = Ui.Field<ToolStripMenuItem>(window, "tsmiRecentFiles");
            ToolStripItem item = recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == Path.GetFileName(ppm));
            // Clicking the recent entry reloads the file into a new controller, so NotSame shows
            // that a reload happened rather than a no-op.
            CPPTController before = Controller(window);
            item.PerformClick();
            Assert.NotSame(before, Controller(window));
            Ui.Draw(window);
            Close(window);

            // With an empty path no file is opened, so the edit menu and the toolbar stay
            // disabled.
            window = Open("");
            Assert.False(Ui.Field<ToolStripMenuItem>(window, "tsmiEdit").Enabled);
            Assert.False(Ui.Field<ToolStrip>(window, "toolBar").Enabled);
            Close(window);
        }

        [Fact]
        public void MenuEditChangesTheDataAndUndoRedoFollowIt()
        {
            SWTFrmMain window = Open(TestData.WritePpm());
            CPPTController c = Controller(window);
            ToolStripMenuItem undo = Ui.Field<ToolStripMenuItem>(window, "tsmiUndo");
            ToolStripMenuItem redo = Ui.Field<ToolStripMenuItem>(window, "tsmiRedo");
            // A freshly opened file has no undo history.
            Assert.False(undo.Enabled);

            Ui.Click(window, "tsmiReverse");
            // Sample(3, 4) is 4 · sin(π/2) = 4, so the reversed point holds −4.
            Assert.Equal(-TestData.Sample(3, 4), c.PptData.Points[3].Data[4]);
            Assert.True(undo.Enabled);
            undo.PerformClick();
            // The controller is fetched again after the undo, and the restored value 4 is read
            // from it.
            c = Controller(window);
            Assert.Equal(TestData.Sample(3, 4), c.PptData.Points[3].Data[4]);
            Assert.True(redo.Enabled);
            redo.PerformClick();
            Assert.Equal(-TestData.Sample(3, 4), c.PptData.Points[3].Data[4]);
            // a new edit after an undo leaves nothing to redo
            undo.PerformClick();
            // Smoothing after the undo clears the redo step.
            Ui.Click(window, "tsmiSmooth");
            Assert.False(redo.Enabled);

            // a pick on the point wave reaches the window and its data table
            SWTPointWave pointWave = Ui.Field<SWTPointWave>(window, "swtPointWave");
            // A left click at (80, 10) on the point-wave graph sets the pick time. The data
            // table's second column, in the current point's row, then shows that time with two
            // decimals, and the pick counts as an undoable step.
            Ui.Mouse(pointWave, "pictureBoxGraph", "OnMouseClick", 80, 10);
            DataGridView table = Ui.Field<DataGridView>(Ui.Field<Control>(window, "swtDataTable"), "tbDataTable");
            Assert.Equal(c.CurPointTime.ToString("f2"), table[1, c.CurPointIndex].Value);
            Assert.True(undo.Enabled);
            Close(window);
        }

        [Fact]
        public void PointWaveRightClickOnlyOpensTheMenuWhoseUndoRedoActOnTheEdit()
        {
            SWTFrmMain window = Open(TestData.WritePpm());
            CPPTController c = Controller(window);
            SWTPointWave pointWave = Ui.Field<SWTPointWave>(window, "swtPointWave");
            // The pick is recorded before the right click so the test can show that the right
            // click does not move it.
            float pick = c.CurPointTime;
            Ui.Click(pointWave, "tsmiSmooth");
            float smoothed = c.PptData.Points[0].Data[10];
            // A right click at (200, 10) only opens the context menu. The pick stays, the checked
            // area becomes EUp, and the undo count stays at one, which is the smoothing.
            Ui.Mouse(pointWave, "pictureBoxGraph", "OnMouseClick", 200, 10, MouseButtons.Right);
            Assert.Equal(pick, c.CurPointTime);
            Assert.Equal((int)EPPTChartPart.EUp, c.CurCheckArea);
            Assert.Equal(1, c.GetUndoOpCnt());
            Ui.Click(pointWave, "tsmiUndo");
            // Undo restores the original Sample(0, 10) = sin(5π/4), about −0.71.
            Assert.Equal(TestData.Sample(0, 10), Controller(window).PptData.Points[0].Data[10]);
            // The menu is opened again before Redo is clicked.
            Ui.Mouse(pointWave, "pictureBoxGraph", "OnMouseClick", 200, 10, MouseButtons.Right);
            Ui.Click(pointWave, "tsmiRedo");
            Assert.Equal(smoothed, Controller(window).PptData.Points[0].Data[10]);
            Close(window);
        }

        [Fact]
        public void SaveWritesThePpmInPlace()
        {
            string ppm = TestData.WritePpm();
            SWTFrmMain window = Open(ppm);
            Ui.Click(window, "tsmiSmooth");
            // The smoothed value is read before saving so the reopened file can be compared with
            // it. The next assert shows that smoothing really changed it.
            float smoothed = Controller(window).PptData.Points[0].Data[10];
            Ui.Click(window, "tsmiSave");
            Assert.Equal(smoothed, new CPPTController(ppm).PptData.Points[0].Data[10]);
            Assert.NotEqual(TestData.Sample(0, 10), smoothed);
            Close(window);
        }

        [Fact]
        public void ArrowKeysMoveThroughThePointsAndThePick()
        {
            SWTFrmMain window = Open(TestData.WritePpm());
            CPPTController c = Controller(window);
            // Two Down presses go from point 0 to point 2, whose 3 m depth appears in the panel
            // heading with two decimals.
            Key(window, Keys.Down);
            Key(window, Keys.Down);
            Assert.Equal(2, c.CurPointIndex);
            Assert.StartsWith("当前测点（H：3.00m", Ui.Field<Control>(window, "pointPanel").Text);
            // Right moves the pick from point 2's time of 6 by one sample interval, to 6.05 with
            // the test interval, compared to four decimals.
            Key(window, Keys.Right);
            Assert.Equal(6f + c.SampleInteval, c.CurPointTime, 4);
            Key(window, Keys.Up);
            Assert.Equal(1, c.CurPointIndex);
            // Ctrl+Down changes the checked area rather than the current point.
            Key(window, Keys.Control | Keys.Down);
            Assert.Equal(1, c.CurCheckArea);
            // F shows the spectrum, but stays a letter while typing the description
            Key(window, Keys.F, Ui.Field<TextBox>(window, "txtDesc"));
            Assert.Equal(0, c.PointWaveType);
            Key(window, Keys.F);
            Assert.Equal(1, c.PointWaveType);
            Close(window);
        }

        [Fact]
        public void VelocityMenuFillsTheAnalysisPanelAndTheCloseIconHidesIt()
        {
            SWTFrmMain window = Open(TestData.WritePpx());
            SWTVelocityWave velocity = Ui.Field<SWTVelocityWave>(window, "swtVelocityWave");
            // With the graph's pixels per metre, each mouse y is given as depth × that value: 1 m,
            // 5 m and 3 m for the start, end and centre marks.
            float pxPerM = Ui.Field<float>(velocity, "_pixelPerDepthUnit");
            Ui.Mouse(velocity, "pictureBoxGraph", "OnMouseDown", 10, 1 * pxPerM, MouseButtons.Right);
            Ui.Click(velocity, "tsmSetStart");
            Ui.Mouse(velocity, "pictureBoxGraph", "OnMouseDown", 10, 5 * pxPerM, MouseButtons.Right);
            Ui.Click(velocity, "tsmSetEnd");
            Ui.Mouse(velocity, "pictureBoxGraph", "OnMouseDown", 10, 3 * pxPerM, MouseButtons.Right);
            Ui.Click(velocity, "tsmSetCenter");
            // From these marks the window shows a length of 3.00 m, a speed of 500.00 m/s and a
            // description. That speed matches the PwSpeed that Build gives every point.
            Assert.Equal("3.00 m", Ui.Field<TextBox>(window, "txtRealPileLength").Text);
            Assert.Equal("500.00 m/s", Ui.Field<TextBox>(window, "txtPileSpeed").Text);
            Assert.Equal("桩身完整", Ui.Field<TextBox>(window, "txtDesc").Text);

            Control panel = Ui.Field<Control>(window, "histogramPanel");
            // A left click 12 pixels in from the panel's top-right corner hides the panel and
            // unchecks the velocity menu item.
            Ui.Raise(panel, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, panel.Width - 12, 12, 0));
            Assert.False(panel.Visible);
            Assert.False(Ui.Field<ToolStripMenuItem>(window, "tsmiShowVelocity").Checked);
            Close(window);
        }

        [Fact]
        public void TestParametersButtonEditsTheProjectShownInTheInfoPanel()
        {
            SWTFrmMain window = Open(TestData.WritePpm());
            // The callback fills in the dialog that the button opens and confirms it with OK.
            using (Ui.Answer(d =>
            {
                Ui.Field<TextBox>(d, "txtPrjName").Text = "新工程";
                Ui.Field<Button>(d, "btnOK").PerformClick();
            }))
            {
                // the button sits on the info panel's second tab
                Ui.Field<TabControl>(window, "tabControl").SelectedIndex = 1;
                Ui.Field<Button>(window, "button1").PerformClick();
            }
            // The new name reaches the info panel label, and the change is recorded as one
            // undoable step.
            Assert.Equal("工程名称：新工程", Ui.Field<Label>(window, "lblPrjName").Text);
            Assert.Equal(1, Controller(window).GetUndoOpCnt());
            Close(window);
        }

        [Fact]
        public void RecentFilesKeepTheFiveLastOpenedNewestFirst()
        {
            // The stored list beside the executable is removed so entries left by earlier tests
            // cannot change the order.
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "recentFiles.txt");
            // Six files are one more than the list holds, so files[0] is pushed out.
            string[] files = Enumerable.Range(0, 6).Select(i => TestData.WritePpm()).ToArray();
            // each start with a file puts it in front of the stored list
            foreach (string file in files)
            {
                Close(Open(file));
            }
            // After the loop the list reads 5, 4, 3, 2, 1, newest first. Opening files[4] moves it
            // to the front, giving 4, 5, 3, 2, 1. Clicking files[2] then gives 2, 4, 5, 3, 1, the
            // order checked in both the file and the menu.
            SWTFrmMain window = Open(files[4]);
            ToolStripMenuItem recent = Ui.Field<ToolStripMenuItem>(window, "tsmiRecentFiles");
            recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == Path.GetFileName(files[2])).PerformClick();
            string[] expected = { files[2], files[4], files[5], files[3], files[1] };
            Assert.Equal(expected, File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "recentFiles.txt"));
            Assert.Equal(expected.Select(Path.GetFileName), recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Close(window);
        }

        [Fact]
        public void NumPadRaisesTheFirstPointsSpeedWithItsCorrectedTimeInMs()
        {
            SWTFrmMain window = Open(TestData.WritePpm());
            // Point 0 is 1 m deep at 500 m/s from Build, so its corrected time starts at 1 × 1000
            // / 500 = 2 ms.
            CPPTPointData first = Controller(window).PptData.Points[0];
            // NumPad1 raises point 0's speed. Its corrected time is then depth × 1000 / speed, and
            // PwTime is recomputed from it with the controller's algorithm and config.
            Key(window, Keys.NumPad1);
            Assert.True(first.PwSpeed > 500);
            Assert.Equal(first.Depth * 1000 / first.PwSpeed, first.PwAdjTime, 4);
            CPPTController c = Controller(window);
            Assert.Equal(c.Alogrithm.GetTime(first.PwAdjTime, first.Depth, c.PptData.Config), first.PwTime);
            // a step past the 4000 m/s limit is not taken
            first.PwSpeed = 3999;
            Key(window, Keys.NumPad1);
            Assert.Equal(3999f, first.PwSpeed);
            Close(window);
        }

        [Fact]
        public void ClosingWithYesSavesTheEditAndCompletesTheClose()
        {
            string ppm = TestData.WritePpm();
            SWTFrmMain window = Open(ppm);
            // Reversing gives the close prompt an edit to save.
            Ui.Click(window, "tsmiReverse");
            using (Ui.Answer(d => d.DialogResult = DialogResult.Yes))
            {
                window.Close();
            }
            // Yes saves to the same PPM and the close completes. Reopening shows point 3's sample
            // 4 reversed to −4.
            Assert.True(window.IsDisposed);
            Assert.Equal(-TestData.Sample(3, 4), new CPPTController(ppm).PptData.Points[3].Data[4]);
        }

        [Fact]
        public void ClosingASwtWithYesThenCancellingSaveAsKeepsTheWindow()
        {
            SWTFrmMain window = Open(TestData.WriteSwt());
            Ui.Click(window, "tsmiReverse");
            // Yes to the save prompt, then Cancel in the Save As dialog it opens
            using (Ui.Answer(d => d.DialogResult = d.Text == "提示" ? DialogResult.Yes : DialogResult.Cancel))
            {
                window.Close();
            }
            // Cancelling the Save As dialog aborts the close, so the window stays visible until
            // the helper closes it.
            Assert.True(window.Visible);
            Close(window);
        }

        [Fact]
        public void ClosingAsksToSaveAndCancelKeepsTheWindow()
        {
            SWTFrmMain window = Open(TestData.WritePpm());
            // No edit is made here, yet answering Cancel at close keeps the window open.
            using (Ui.Answer(d => d.DialogResult = DialogResult.Cancel))
            {
                window.Close();
            }
            Assert.True(window.Visible);
            Close(window);
            // The helper's No answer then lets the close finish, and the window is disposed.
            Assert.True(window.IsDisposed);
        }
    }
}
