/*
 * Tests for the point wave, list wave, velocity and data-table views. Each test opens data through
 * TestData, attaches handlers to the view's events and calls Ui.Reset to size the view and bind it
 * to a CPPTController. It then drives mouse presses and menu items through reflection and checks
 * what the controller now holds: point index, pick times, layers, defects and the undo count.
 * Ui.Draw then renders the view so its paint handlers run on the resulting state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorreDex.swtWave;
using Xunit;

namespace TorreDex.Tests
{
    public class ViewTests
    {
        [Fact]
        public void PointWaveClickPicksTheTravelTimeAndReportsAnUndoableChange()
        {
            CPPTController c = TestData.OpenPpm();
            SWTPointWave view = new SWTPointWave();
            List<int> events = new List<int>();
            view.WaveClickEvent += (s, e) => events.Add(e.mayCancel);
            Ui.Reset(view, c, 600, 250);
            // The pick time is expected to be the x pixel times this factor, so a click at x = 100
            // should store 100 * _msPerPixel, compared to four decimal places.
            float msPerPixel = Ui.Field<float>(view, "_msPerPixel");

            Ui.Mouse(view, "pictureBoxGraph", "OnMouseClick", 100, 200);
            CPPTPointData p = c.PptData.Points[c.CurPointIndex];
            Assert.Equal(100 * msPerPixel, p.PwTime, 4);
            // The adjusted time is recomputed with the same GetAmendTime call on the picked time,
            // depth and config, so the test only checks that the view stored the amended value.
            Assert.Equal(c.Alogrithm.GetAmendTime(p.PwTime, p.Depth, c.PptData.Config), p.PwAdjTime);
            // One click raises exactly one WaveClickEvent, and its mayCancel carries the ClickWave
            // state.
            Assert.Equal(new[] { (int)ChangeTimeState.ClickWave }, events);
            Assert.Equal(1, c.GetUndoOpCnt());
            Ui.Draw(view);

            // the menu clears the samples before the pick
            Ui.Click(view, "tsmiClearFront");
            // Samples before the pick are counted as PwTime / SampleInteval truncated; those
            // leading samples must be zero while sample count + 1 still holds data.
            int count = (int)(p.PwTime / c.SampleInteval);
            Assert.True(p.Data.Take(count).All(v => v == 0));
            Assert.NotEqual(0f, p.Data[count + 1]);
            // Clearing the front is a second undoable step on top of the pick.
            Assert.Equal(2, c.GetUndoOpCnt());
        }

        [Fact]
        public void PointWaveClickAtTimeZeroKeepsThePick()
        {
            CPPTController c = TestData.OpenPpm();
            SWTPointWave view = new SWTPointWave();
            view.WaveClickEvent += (s, e) => { };
            Ui.Reset(view, c, 600, 250);
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseClick", 0, 10);
            // A click at x = 0 leaves the point's stored time, which these tests take as 2 ms *
            // (index + 1).
            Assert.Equal(2f * (c.CurPointIndex + 1), c.CurPointTime);
            // the click lay in the upper half
            Assert.Equal((int)EPPTChartPart.EUp, c.CurCheckArea);
        }

        [Fact]
        public void PointWaveShowsTheSpectrumAndCanBeClearedOfData()
        {
            CPPTController c = TestData.OpenPpm();
            SWTPointWave view = new SWTPointWave();
            Ui.Reset(view, c, 600, 250);
            // PointWaveType 1 selects the other drawing mode, and RePaint plus Draw must run it
            // without failing.
            c.PointWaveType = 1;
            view.RePaint();
            Ui.Draw(view);
            // with no point selected there is no spectrum to draw
            c.CurPointIndex = -1;
            Ui.Draw(view);
            // A controller built from an empty path has no data, so Reset disables the context
            // menu.
            Ui.Reset(view, new CPPTController(""), 600, 250);
            Assert.False(Ui.Field<ContextMenuStrip>(view, "contextMenu").Enabled);
            Ui.Draw(view);
        }

        [Fact]
        public void ListWaveClickSelectsThePointAndPicksInPickMode()
        {
            CPPTController c = TestData.OpenPpm();
            SWTListWave view = new SWTListWave();
            List<int> events = new List<int>();
            view.WaveClickEvent += (s, e) => events.Add(e.mayCancel);
            Ui.Reset(view, c, 600, 300);
            // With one page holding every point, each point gets a horizontal band of height /
            // PointCount, and y = zone * 2.5 lands in the middle of band 2.
            Assert.Equal(TestData.PointCount, c.SysConfig.ListWavePageCount);
            float zone = Ui.Field<PictureBox>(view, "pictureBoxGraph").Height / (float)TestData.PointCount;

            Ui.Mouse(view, "pictureBoxGraph", "OnMouseClick", 50, zone * 2.5f);
            Assert.Equal(2, c.CurPointIndex);
            // Outside pick mode a click only selects, so point 2 keeps its 6 ms.
            Assert.Equal(6f, c.CurPointTime);

            // After this menu item a click also picks: point 3's time becomes 50 * _msPerPixel,
            // and one undo step is recorded.
            Ui.Click(view, "tsmListAnalyse");
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseClick", 50, zone * 3.5f);
            Assert.Equal(3, c.CurPointIndex);
            Assert.Equal(50 * Ui.Field<float>(view, "_msPerPixel"), c.CurPointTime, 4);
            Assert.Equal(1, c.GetUndoOpCnt());
            Ui.Draw(view);
        }

        [Fact]
        public void ListWaveIgnoresClicksWithoutDataAndNeedsNoHandler()
        {
            SWTListWave view = new SWTListWave();
            CPPTController empty = new CPPTController("");
            Ui.Reset(view, empty, 600, 300);
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseClick", 50, 50);
            // With no points the click is ignored and the index stays at 0.
            Assert.Equal(0, empty.CurPointIndex);

            // The same view is reset onto real data with no WaveClickEvent handler attached, and a
            // click still selects point 2.
            CPPTController c = TestData.OpenPpm();
            Ui.Reset(view, c, 600, 300);
            float zone = Ui.Field<PictureBox>(view, "pictureBoxGraph").Height / (float)TestData.PointCount;
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseClick", 50, zone * 2.5f);
            Assert.Equal(2, c.CurPointIndex);
        }

        [Fact]
        public void ListWaveShowsAScrollBarWhenThePointsExceedAPage()
        {
            CPPTController c = TestData.OpenPpm();
            SWTListWave view = new SWTListWave();
            List<int> shown = new List<int>();
            view.WaveClickEvent += (s, e) => shown.Add(e.enable);
            Ui.Reset(view, c, 600, 300);
            // Expanding lowers the page count to PointCount - 1, so the points no longer fit one
            // page; the view reports enable = 1 and shows the scroll bar.
            Ui.Click(view, "tsmiListExpand");
            Ui.Draw(view);
            Assert.Equal(TestData.PointCount - 1, c.SysConfig.ListWavePageCount);
            Assert.Contains(1, shown);
            Assert.True(Ui.Field<VScrollBar>(view, "vsbRight").Visible);
        }

        [Fact]
        public void VelocityMenuSetsTheTrendLineAndDefects()
        {
            CPPTController c = new CPPTController(TestData.WritePpx());
            SWTVelocityWave view = new SWTVelocityWave();
            int refreshed = 0;
            view.AnalyseInfoRefreshEvent += (s, e) => refreshed++;
            view.WaveClickEvent += (s, e) => { };
            Ui.Reset(view, c, 400, 600);
            Assert.Empty(c.PptData.Layers.Data);
            // Depth maps to y and time maps to x, so y = 1 * pxPerM means a press at 1 m.
            float pxPerM = Ui.Field<float>(view, "_pixelPerDepthUnit");
            float pxPerMs = Ui.Field<float>(view, "_pixelPerTimeUnit");

            // start at 1 m (2 ms), joint at 3 m (6 ms), end at 5 m (10 ms)
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseDown", 10, 1 * pxPerM, MouseButtons.Right);
            // The right press records the position and the menu item acts on it; setting the start
            // already creates two layers.
            Ui.Click(view, "tsmSetStart");
            Assert.Equal(2, c.PptData.Layers.Data.Count);
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseDown", 10, 5 * pxPerM, MouseButtons.Right);
            Ui.Click(view, "tsmSetEnd");
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseDown", 10, 3 * pxPerM, MouseButtons.Right);
            Ui.Click(view, "tsmSetCenter");
            CLayer top = c.PptData.Layers.Data[0], bottom = c.PptData.Layers.Data[1];
            // Start 1 m / 2 ms, joint 3 m / 6 ms, end 5 m / 10 ms give two layers. Each spans 2 m
            // in 4 ms, which is 0.5 m/ms or 500 m/s.
            Assert.Equal(new[] { 1f, 2f, 3f, 6f }, new[] { top.StartDepth, top.StartTime, top.EndDepth, top.EndTime });
            Assert.Equal(new[] { 3f, 6f, 5f, 10f }, new[] { bottom.StartDepth, bottom.StartTime, bottom.EndDepth, bottom.EndTime });
            Assert.Equal(500f, top.Speed);
            Assert.Equal(500f, bottom.Speed);
            // Point 4 takes the speed of the layer it falls in.
            Assert.Equal(500f, c.PptData.Points[4].PwSpeed);
            Assert.Equal(2, c.CurMidIndex);
            Ui.Draw(view);

            // a defect is drawn by pressing and releasing in defect mode
            Ui.Click(view, "tsmAddDefect");
            // The drag runs from 4 m up to 2 m, yet the defect stores depths from 2 to 4, and the
            // layer description is set from them.
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseDown", 4 * pxPerMs, 4 * pxPerM);
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseUp", 8 * pxPerMs, 2 * pxPerM);
            CLayer defect = Assert.Single(c.PptData.Layers.DefectData);
            Assert.Equal(2f, defect.StartDepth);
            Assert.Equal(4f, defect.EndDepth);
            Assert.Equal("深度2.00m至4.00m有缺陷；", c.PptData.Layers.Desc);
            // a second press without the menu adds nothing
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseDown", 10, 10);
            Ui.Mouse(view, "pictureBoxGraph", "OnMouseUp", 20, 20);
            Assert.Single(c.PptData.Layers.DefectData);

            // Removing the only defect restores the intact description. The analysis-refresh event
            // fired five times across the steps above.
            Ui.Click(view, "tsmRemoveLastDefect");
            Assert.Empty(c.PptData.Layers.DefectData);
            Assert.Equal("桩身完整", c.PptData.Layers.Desc);
            Assert.Equal(5, refreshed);
        }

        [Fact]
        public void VelocityMenuHidesTheCurves()
        {
            CPPTController c = TestData.OpenPpm();
            SWTVelocityWave view = new SWTVelocityWave();
            view.WaveClickEvent += (s, e) => { };
            Ui.Reset(view, c, 400, 600);
            // Each menu item switches its curve off.
            Ui.Click(view, "tsmiShowDepthSpeed");
            Ui.Click(view, "tsmiShowDepthTime");
            Assert.False(view.ShowDepthSpeed);
            Assert.False(view.ShowDepthTime);
            Ui.Draw(view);
        }

        [Fact]
        public void VelocityViewDrawsASinglePointLeftByDeleting()
        {
            CPPTController c = TestData.OpenPpm();
            while (c.PointsCount > 1) c.DeletePoint();
            SWTVelocityWave view = new SWTVelocityWave();
            view.WaveClickEvent += (s, e) => { };
            Ui.Reset(view, c, 400, 600);
            Ui.Draw(view);
        }

        [Fact]
        public void DataTableListsThePointsAndSelectsTheClickedRow()
        {
            CPPTController c = TestData.OpenPpm();
            SWTDataTable view = new SWTDataTable();
            int selected = 0;
            view.SelectRowChangedEvent += (s, e) => selected++;
            Ui.Reset(view, c, 400, 300);
            DataGridView grid = Ui.Field<DataGridView>(view, "tbDataTable");
            // There is one row per point; row 3 shows depth 4.00 and time 8.00, which is 2 ms * (3
            // + 1).
            Assert.Equal(TestData.PointCount, grid.Rows.Count);
            Assert.Equal("4.00", grid[0, 3].Value);
            Assert.Equal("8.00", grid[1, 3].Value);

            grid.CurrentCell = grid[0, 3];
            // A mouse-up on row 3 selects point 3 and raises SelectRowChangedEvent once.
            Ui.Raise(grid, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(0, 3, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            Assert.Equal(3, c.CurPointIndex);
            Assert.Equal(1, selected);
            Ui.Draw(view);

            // a click on the header of a table reset without a controller selects nothing
            Ui.Reset(view, null, 400, 300);
            // (the handler is called as the grid calls it; Mono's grid fails on header cells first)
            typeof(SWTDataTable).GetMethod("tbDataTable_CellMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { grid, new DataGridViewCellMouseEventArgs(0, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            Assert.Equal(1, selected);
            // data whose points are all gone leaves the table empty
            c.PptData.Points.Clear();
            Ui.Reset(view, c, 400, 300);
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
