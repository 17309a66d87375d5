/*
 * Runs the editing operations of CPPTController on the data that TestData.OpenPpm loads: shifting,
 * clearing, flipping, scaling, smoothing, filtering, inserting and deleting points, copy and
 * paste, and undo and redo. TestData.Sample(point, index) gives a sample as it was loaded, so
 * comparing against it shows whether a sample was kept, zeroed or negated. Each test opens its own
 * controller and changes only that. The worked numbers take a sample interval of 0.05 ms, 256
 * samples per wave and a move step of 1 ms, which is 20 samples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace TorreDex.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Returns the point's sample list read from the controller at the time of the call, so it
        /// shows every edit made up to then.
        /// </summary>
        private static List<float> Data(CPPTController c, int i)
        {
            return c.PptData.Points[i].Data;
        }

        /// <summary>
        /// Two steps left and one right leave point 1 at minus one step while point 0 stays at 0.
        /// </summary>
        [Fact]
        public void MoveShiftsTheCurrentPointByTheConfiguredStep()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 1;
            c.MoveLeft();
            c.MoveLeft();
            c.MoveRight();
            Assert.Equal(-c.SysConfig.WaveMoveLRStep, c.PptData.Points[1].MoveLRCounter);
            Assert.Equal(0f, c.PptData.Points[0].MoveLRCounter);
            // all waves move together by one step
            c.MoveLeft(true);
            Assert.Equal(-2 * c.SysConfig.WaveMoveLRStep, c.PptData.Points[1].MoveLRCounter);
            Assert.All(c.PptData.Points.Where(p => p.Index != 1), p => Assert.Equal(-c.SysConfig.WaveMoveLRStep, p.MoveLRCounter));
        }

        /// <summary>
        /// ClearWaveFront(10) zeroes samples 0 to 9 and keeps sample 10, and ClearWaveBehind(20)
        /// zeroes from sample 20 on and keeps sample 19, both only on point 1.
        /// </summary>
        [Fact]
        public void ClearFrontAndBehindZeroTheSamplesAroundTheIndex()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 1;
            c.ClearWaveFront(10);
            Assert.True(Data(c, 1).Take(10).All(v => v == 0));
            Assert.Equal(TestData.Sample(1, 10), Data(c, 1)[10]);
            c.ClearWaveBehind(20);
            Assert.True(Data(c, 1).Skip(20).All(v => v == 0));
            Assert.Equal(TestData.Sample(1, 19), Data(c, 1)[19]);
            Assert.Equal(TestData.Sample(0, 1), Data(c, 0)[1]);
        }

        [Fact]
        public void ClearFollowsTheShiftedWave()
        {
            CPPTController c = TestData.OpenPpm();
            // one step of 1 ms is 20 samples of 0.05 ms
            c.MoveRight();
            c.ClearWaveFront(30);
            Assert.Equal(0f, Data(c, 0)[9]);
            Assert.Equal(TestData.Sample(0, 10), Data(c, 0)[10]);
            // 5 - 20 falls below zero, so nothing more is zeroed in front.
            c.ClearWaveFront(5);
            Assert.Equal(TestData.Sample(0, 10), Data(c, 0)[10]);
            // a shift past the index clears the whole wave behind it
            c.ClearWaveBehind(5);
            Assert.True(Data(c, 0).All(v => v == 0));
            // a shift the other way past the end clears the whole wave in front
            c.CurPointIndex = 1;
            c.MoveLeft();
            // Moving left makes the clear index 250 + 20 = 270, past the 256 samples, so the whole
            // of point 1 is zeroed.
            c.ClearWaveFront(250);
            Assert.True(Data(c, 1).All(v => v == 0));
        }

        /// <summary>
        /// ReversalWave() negates only the current point 2, and ReversalWave(true) then negates all
        /// points, so point 2 is back to its loaded sign and point 1 is negated.
        /// </summary>
        [Fact]
        public void ReverseNegatesTheCurrentPointOrAll()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 2;
            c.ReversalWave();
            Assert.Equal(-TestData.Sample(2, 4), Data(c, 2)[4]);
            Assert.Equal(TestData.Sample(1, 4), Data(c, 1)[4]);
            c.ReversalWave(true);
            Assert.Equal(TestData.Sample(2, 4), Data(c, 2)[4]);
            Assert.Equal(-TestData.Sample(1, 4), Data(c, 1)[4]);
            c.Reverse();
            Assert.True(c.WaveIsReverse);
            // in another direction both flips negate every point once
            c.CurDirection = 0;
            c.ReversalWave(true);
            Assert.Equal(-TestData.Sample(2, 4), Data(c, 2)[4]);
            Assert.Equal(TestData.Sample(1, 4), Data(c, 1)[4]);
            c.ReverseWave(true);
            Assert.Equal(TestData.Sample(2, 4), Data(c, 2)[4]);
            Assert.Equal(-TestData.Sample(1, 4), Data(c, 1)[4]);
        }

        /// <summary>
        /// The copy keeps the current point index, and the original's delays, 0 at point 0 and 0.3
        /// at point 3, are unchanged after the copy is made.
        /// </summary>
        [Fact]
        public void ACopyOfTheControllerLeavesTheSharedDelaysAlone()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 3;
            CPPTController copy = new CPPTController(c);
            Assert.Equal(3, copy.CurPointIndex);
            Assert.Equal(0f, c.PptData.Points[0].PwDelayTime);
            Assert.Equal(0.3f, c.PptData.Points[3].PwDelayTime);
        }

        /// <summary>
        /// Twelve expands stop at a multiple of 5 and an HHT factor of 4, and twenty compresses
        /// stop at 0 and at a factor above 0 and at most 0.7, after which CanCompress is false.
        /// </summary>
        [Fact]
        public void ExpandAndCompressStayWithinTheirBounds()
        {
            CPPTController c = TestData.OpenPpm();
            for (int i = 0; i < 12; i++) c.Expand();
            Assert.Equal(5, c.WaveExpandMultiple);
            Assert.Equal(4f, c.WaveExpandMultipleHHT);
            for (int i = 0; i < 20; i++) c.Compress();
            Assert.Equal(0, c.WaveExpandMultiple);
            Assert.True(c.WaveExpandMultipleHHT > 0 && c.WaveExpandMultipleHHT <= 0.7f);
            Assert.False(c.CanCompress);
        }

        /// <summary>
        /// Sample 10 becomes the mean of samples 7 to 13, three on each side of it, while sample 1,
        /// near the start, keeps its loaded value.
        /// </summary>
        [Fact]
        public void SmoothAveragesSevenSamples()
        {
            CPPTController c = TestData.OpenPpm();
            c.Smooth();
            float expected = Enumerable.Range(7, 7).Sum(j => TestData.Sample(0, j)) / 7;
            Assert.Equal(expected, Data(c, 0)[10], 5);
            Assert.Equal(TestData.Sample(0, 1), Data(c, 0)[1]);
        }

        /// <summary>
        /// Point 0 is moved left and all points are negated; Recovery(true) restores only point 0,
        /// both its samples and its shift, and leaves point 1 negated until Recovery(false)
        /// restores it too.
        /// </summary>
        [Fact]
        public void RecoverRestoresTheSourceSamplesAndShift()
        {
            CPPTController c = TestData.OpenPpm();
            c.MoveLeft();
            c.ReversalWave(true);
            c.Recovery(true);
            Assert.Equal(TestData.Sample(0, 4), Data(c, 0)[4]);
            Assert.Equal(0f, c.PptData.Points[0].MoveLRCounter);
            Assert.Equal(-TestData.Sample(1, 4), Data(c, 1)[4]);
            c.Recovery(false);
            Assert.Equal(TestData.Sample(1, 4), Data(c, 1)[4]);
        }

        /// <summary>
        /// Largest absolute value over samples 224 to 255.
        /// </summary>
        private static float Peak(IEnumerable<float> data)
        {
            // the last 32 samples, after the filter's start has died away
            return data.Skip(224).Max(v => Math.Abs(v));
        }

        /// <summary>
        /// With 100 Hz and both flags true, point 0 loses its sine while point 1 keeps it, so that
        /// call reaches only the current point; with both flags false, the sine on point 2 stays at
        /// 100 Hz and is damped at 5000 Hz.
        /// </summary>
        [Fact]
        public void FilterDampsTheSineOutsideThePassBand()
        {
            // the sine is at 1250 Hz (16 samples of 0.05 ms)
            CPPTController c = TestData.OpenPpm();
            c.Filter(100, true, true);
            Assert.True(Peak(Data(c, 0)) < 0.2f);
            Assert.True(Peak(Data(c, 1)) > 1.9f);
            c.Filter(100, false, false);
            Assert.True(Peak(Data(c, 2)) > 2.9f);
            c.Filter(5000, false, false);
            Assert.True(Peak(Data(c, 2)) < 0.5f);
        }

        /// <summary>
        /// The spectrum goes into a new CPPTPointData of SampleLen values, and IndexOf(Max) finds
        /// the first bin with the largest value.
        /// </summary>
        [Fact]
        public void SpectrumPeaksAtTheSinesFrequency()
        {
            CPPTController c = TestData.OpenPpm();
            CPPTPointData spectrum = new CPPTPointData(0, c.SampleLen);
            c.Psd(spectrum);
            List<float> s = spectrum.Data;
            // 2 * 256 samples in the FFT, a period of 16 samples: bin 32
            Assert.Equal(32, s.IndexOf(s.Max()));
        }

        /// <summary>
        /// The five points start at depths 1 to 5 with a gap of 0.5 and point 2 at 3 m; the new
        /// point takes index 3, at 3.5 m with zeroed samples.
        /// </summary>
        [Fact]
        public void InsertAndDeletePointsRenumberAndShiftDepths()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 2;
            // inserted below, the later points move down one gap (0.5 m)
            Assert.True(c.InsertPoint(0));
            Assert.Equal(new float[] { 1, 2, 3, 3.5f, 4.5f, 5.5f }, c.PptData.Points.Select(p => p.Depth));
            Assert.Equal(Enumerable.Range(0, 6), c.PptData.Points.Select(p => p.Index));
            Assert.True(Data(c, 3).All(v => v == 0));

            // inserted above, it and the earlier points move up one gap
            Assert.True(c.InsertPoint(1));
            Assert.Equal(new float[] { 0.5f, 1.5f, 2.5f, 3, 3.5f, 4.5f, 5.5f }, c.PptData.Points.Select(p => p.Depth));
            Assert.Equal(Enumerable.Range(0, 7), c.PptData.Points.Select(p => p.Index));

            // Deleting the point at 3 m moves the points below it up one gap, so 3.5, 4.5 and 5.5
            // become 3, 4 and 5, and the zeroed point inserted earlier now sits at index 3.
            c.CurPointIndex = 3;
            c.DeletePoint();
            Assert.Equal(new float[] { 0.5f, 1.5f, 2.5f, 3, 4, 5 }, c.PptData.Points.Select(p => p.Depth));
            Assert.Equal(Enumerable.Range(0, 6), c.PptData.Points.Select(p => p.Index));
            Assert.True(Data(c, 3).All(v => v == 0));
        }

        /// <summary>
        /// With a gap of 1 the first point lies at 1 m, so a point above it would lie at 0 m, and
        /// the insert returns false and adds nothing.
        /// </summary>
        [Fact]
        public void InsertAboveIsRefusedAtTheTopAndDeleteKeepsTheLastPoint()
        {
            CPPTController c = TestData.OpenPpm();
            c.PptData.Config.PointGap = 1;
            // the first point lies one gap deep
            Assert.False(c.InsertPoint(1));
            Assert.Equal(TestData.PointCount, c.PointsCount);

            // Deleting the last point moves the current index to the new last point.
            c.CurPointIndex = TestData.PointCount - 1;
            c.DeletePoint();
            Assert.Equal(TestData.PointCount - 2, c.CurPointIndex);
            while (c.PointsCount > 1) c.DeletePoint();
            // A delete with one point left keeps that point.
            c.DeletePoint();
            Assert.Equal(1, c.PointsCount);
        }

        /// <summary>
        /// Pasting replaces point 0's samples with point 4's and leaves point 1 untouched.
        /// </summary>
        [Fact]
        public void CopyAndPasteAPointThroughTheClipboard()
        {
            CPPTController c = TestData.OpenPpm();
            c.CurPointIndex = 4;
            c.CopyPoint();
            c.CurPointIndex = 0;
            c.PastePoint();
            Assert.Equal(Data(c, 4), Data(c, 0));
            Assert.Equal(TestData.Sample(1, 4), Data(c, 1)[4]);
        }

        /// <summary>
        /// SaveOperate records the state, current point included, before each edit, so each undo
        /// returns to the state of the matching save and each redo goes forward again.
        /// </summary>
        [Fact]
        public void UndoAndRedoRestoreDataAndCurrentPoint()
        {
            CPPTController c = TestData.OpenPpm();
            Assert.False(c.UndoOperate());
            c.CurPointIndex = 1;
            c.SaveOperate();
            c.ReversalWave();
            c.CurPointIndex = 3;
            c.SaveOperate();
            c.DeletePoint();
            Assert.Equal(2, c.GetUndoOpCnt());

            Assert.True(c.UndoOperate());
            Assert.Equal(TestData.PointCount, c.PointsCount);
            Assert.Equal(3, c.CurPointIndex);
            Assert.True(c.UndoOperate());
            Assert.Equal(TestData.Sample(1, 4), Data(c, 1)[4]);
            Assert.Equal(1, c.CurPointIndex);
            Assert.Equal(2, c.GetRedoOpCnt());

            Assert.True(c.RedoOperate());
            Assert.Equal(-TestData.Sample(1, 4), Data(c, 1)[4]);
            Assert.True(c.RedoOperate());
            Assert.Equal(TestData.PointCount - 1, c.PointsCount);
            Assert.False(c.RedoOperate());
        }

        /// <summary>
        /// Twelve saves keep only the last ten, so undoing all of them stops after the first two
        /// moves, at minus two steps.
        /// </summary>
        [Fact]
        public void UndoHistoryKeepsTheLastTenSteps()
        {
            CPPTController c = TestData.OpenPpm();
            for (int i = 0; i < 12; i++)
            {
                c.SaveOperate();
                c.MoveLeft();
            }
            Assert.Equal(10, c.GetUndoOpCnt());
            while (c.UndoOperate()) { }
            Assert.Equal(-2f * c.SysConfig.WaveMoveLRStep, c.PptData.Points[0].MoveLRCounter);
        }
    }
}
