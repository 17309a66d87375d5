/*
 * Checks that CPPTController opens the PPX, PPM and SWT files that TestData builds, that
 * CPPTDataReaderWrite.ReadFile returns points in stored order, and that saving and reopening keeps
 * edits. Each open test passes a file to the controller's constructor. AssertSamples then compares
 * the loaded points against TestData.Sample and the values set in TestData.Build. Files that are
 * broken or hold no points must either throw an InvalidDataException or leave PptData null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace TorreDex.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Asserts that the five points come out sorted by depth, whatever order the file stored
        /// them in. Point i has depth i + 1, index i and PwTime 2(i + 1), so point 2 has depth 3
        /// and time 6. Sample 3 is compared in both Data and SrcData and equals (i + 1) ·
        /// sin(3π/8), about 0.92 for point 0.
        /// </summary>
        private static void AssertSamples(CPPTController c)
        {
            Assert.Equal(TestData.PointCount, c.PointsCount);
            for (int i = 0; i < TestData.PointCount; i++)
            {
                Assert.Equal(i + 1, c.PptData.Points[i].Depth);
                Assert.Equal(i, c.PptData.Points[i].Index);
                Assert.Equal(2f * (i + 1), c.PptData.Points[i].PwTime);
                Assert.Equal(TestData.Sample(i, 3), c.PptData.Points[i].Data[3]);
                Assert.Equal(TestData.Sample(i, 3), c.PptData.Points[i].SrcData[3]);
            }
            Assert.Equal(TestData.SampleLen, c.SampleLen);
            Assert.Equal(TestData.Interval, c.SampleInteval);
        }

        [Fact]
        public void OpensPpxSortedByDepthWithItsTexts()
        {
            CPPTController c = new CPPTController(TestData.WritePpx());
            Assert.Equal(EFileType.PPX, c.PptData.FileType);
            AssertSamples(c);
            Assert.Equal("测试工程", c.PptData.Config.JobInfo.PrjName);
            Assert.Equal("ZK1", c.PptData.Config.HoleInfo.HoleNum);
            Assert.Equal(6f, c.PptData.Config.HoleInfo.Depth);
            // a PPX file keeps no layers
            Assert.Empty(c.PptData.Layers.Data);
        }

        [Fact]
        public void OpensPpmWithLayersAndStartsAtTheFirstLayersEnd()
        {
            CPPTController c = TestData.OpenPpm();
            Assert.Equal(EFileType.PPM, c.PptData.FileType);
            AssertSamples(c);
            Assert.Equal(2, c.PptData.Layers.Data.Count);
            Assert.Equal(400f, c.PptData.Layers.Data[1].Speed);
            Assert.Equal("测试工程", c.PptData.Config.JobInfo.PrjName);
            // the first layer ends at 3 m, the third point
            Assert.Equal(2, c.CurMidIndex);
            Assert.Equal(3f, c.GetMidPointOfDepth());
            Assert.Equal(1.5f, c.PptData.Config.StartDepth);
        }

        [Fact]
        public void ReadFileReportsSuccessAndKeepsTheStoredIndexes()
        {
            // the test files hold their points deepest first, except the SWT file
            Assert.Equal(new[] { 4, 3, 2, 1, 0 }, Read(TestData.WritePpx(), EFileType.PPX));
            Assert.Equal(new[] { 4, 3, 2, 1, 0 }, Read(TestData.WritePpm(), EFileType.PPM));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Read(TestData.WriteSwt(), EFileType.SWT));
        }

        /// <summary>
        /// Runs the raw reader on fresh objects and returns each point's Index in the order read.
        /// The controller's points come out sorted, but these do not, so the result shows the
        /// file's own order.
        /// </summary>
        private static int[] Read(string path, EFileType type)
        {
            CPPTFileInfo info = new CPPTFileInfo();
            CPPTSettingParam config = new CPPTSettingParam();
            CPPTLayerList layers = new CPPTLayerList();
            List<CPPTPointData> points = new List<CPPTPointData>();
            Assert.True(CPPTDataReaderWrite.ReadFile(ref info, ref config, ref layers, ref points, path, type));
            return points.Select(p => p.Index).ToArray();
        }

        [Fact]
        public void OpensSwtKeepingTheNinthSampleBlock()
        {
            CPPTController c = new CPPTController(TestData.WriteSwt());
            Assert.Equal(EFileType.SWT, c.PptData.FileType);
            AssertSamples(c);
            // Point 2's speed of 300 and delay of 0.2 (0.1 × 2) are the values WriteSwt puts in
            // each point header, not the 500 that Build uses.
            Assert.Equal(300f, c.PptData.Points[2].PwSpeed);
            Assert.Equal(0.2f, c.PptData.Points[2].PwDelayTime);
            Assert.Equal("SWT工程", c.PptData.Config.JobInfo.PrjName);
            Assert.Equal(2, c.PptData.Config.SoilType);
            Assert.Equal(500f, c.PptData.Config.MaxVelocity);
        }

        [Fact]
        public void SavesAsPpmAndPpxAndReopens()
        {
            CPPTController c = new CPPTController(TestData.WriteSwt());
            // Selecting point 1 makes ReversalWave act on that point alone, so after reopening its
            // sample 3 is negated while point 2 keeps its sign.
            c.CurPointIndex = 1;
            c.ReversalWave();
            c.PptData.Config.JobInfo.Tester = "李四";
            // longer than the PPX file's 32-byte field
            c.PptData.Config.JobInfo.PrjName = new string('长', 20);
            // Both formats are saved from the same edited controller. A new controller reopens
            // each one, and the test checks the edit, the depth, the tester and the sample
            // interval.
            foreach (string ext in new[] { ".PPM", ".PPX" })
            {
                string path = TestData.TempFile(ext);
                Assert.True(c.SaveFile(path));
                CPPTController r = new CPPTController(path);
                Assert.Equal(TestData.PointCount, r.PointsCount);
                Assert.Equal(-TestData.Sample(1, 3), r.PptData.Points[1].Data[3]);
                Assert.Equal(TestData.Sample(2, 3), r.PptData.Points[2].Data[3]);
                Assert.Equal(3f, r.PptData.Points[2].Depth);
                Assert.Equal("李四", r.PptData.Config.JobInfo.Tester);
                Assert.Equal(TestData.Interval, r.SampleInteval);
            }
        }

        [Fact]
        public void SaveUnderAnotherExtensionWritesPpm()
        {
            CPPTController c = new CPPTController(TestData.WritePpx());
            string path = TestData.TempFile(".swt");
            // Asking for a .swt path produces a file with the same name and a .PPM extension, and
            // nothing at the requested path.
            c.SaveFile(path);
            string ppm = Path.ChangeExtension(path, ".PPM");
            Assert.False(File.Exists(path));
            Assert.Equal(EFileType.PPM, new CPPTController(ppm).PptData.FileType);
        }

        [Fact]
        public void FileWhoseRecordCountsDoNotFitItsLengthIsRefused()
        {
            // The header claims six points but only five records follow, so the length does not
            // fit the counts.
            Assert.Throws<InvalidDataException>(() => new CPPTController(TestData.WriteSwt(pointCount: 6)));

            string ppx = TestData.WritePpx();
            byte[] bytes = File.ReadAllBytes(ppx);
            // Dropping the last 4 bytes leaves the PPX short of its last record.
            File.WriteAllBytes(ppx, Truncate(bytes, 4));
            Assert.Throws<InvalidDataException>(() => new CPPTController(ppx));
        }

        private static byte[] Truncate(byte[] bytes, int by)
        {
            // Keeps the first Length − by bytes, so by must not exceed the array's length.
            byte[] r = new byte[bytes.Length - by];
            System.Array.Copy(bytes, r, r.Length);
            return r;
        }

        [Fact]
        public void FileWithoutPointsLeavesTheControllerEmpty()
        {
            // an SWT file of another type is not read at all
            Assert.Null(new CPPTController(TestData.WriteSwt(type: "OTHER")).PptData);
            // A header of zero points with no records also leaves PptData null, and so does an
            // empty path.
            Assert.Null(new CPPTController(TestData.WriteSwt(pointCount: 0, writtenPoints: 0)).PptData);
            Assert.Null(new CPPTController("").PptData);
        }
    }
}
