using System.IO;
using Xunit;

namespace TorreDex.Tests
{
    public class FileTests
    {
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
        }

        [Fact]
        public void OpensSwtKeepingTheNinthSampleBlock()
        {
            CPPTController c = new CPPTController(TestData.WriteSwt());
            Assert.Equal(EFileType.SWT, c.PptData.FileType);
            AssertSamples(c);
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
            c.CurPointIndex = 1;
            c.ReversalWave();
            c.PptData.Config.JobInfo.Tester = "李四";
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
            c.SaveFile(path);
            string ppm = Path.ChangeExtension(path, ".PPM");
            Assert.False(File.Exists(path));
            Assert.Equal(EFileType.PPM, new CPPTController(ppm).PptData.FileType);
        }

        [Fact]
        public void FileWhoseRecordCountsDoNotFitItsLengthIsRefused()
        {
            Assert.Throws<InvalidDataException>(() => new CPPTController(TestData.WriteSwt(pointCount: 6)));

            string ppx = TestData.WritePpx();
            byte[] bytes = File.ReadAllBytes(ppx);
            File.WriteAllBytes(ppx, Truncate(bytes, 4));
            Assert.Throws<InvalidDataException>(() => new CPPTController(ppx));
        }

        private static byte[] Truncate(byte[] bytes, int by)
        {
            byte[] r = new byte[bytes.Length - by];
            System.Array.Copy(bytes, r, r.Length);
            return r;
        }

        [Fact]
        public void FileWithoutPointsLeavesTheControllerEmpty()
        {
            // an SWT file of another type is not read at all
            Assert.Null(new CPPTController(TestData.WriteSwt(type: "OTHER")).PptData);
            Assert.Null(new CPPTController(TestData.WriteSwt(pointCount: 0, writtenPoints: 0)).PptData);
            Assert.Null(new CPPTController("").PptData);
        }
    }
}
