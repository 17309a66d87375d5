/*
 * Builds small input files for the tests. Build fills one set of header, config, two layers and
 * five points. WritePpx and WritePpm pass that set to the project's writers, while WriteSwt writes
 * its bytes field by field. Each file gets a new GUID-named path under a shared temp folder, so no
 * two tests share a file. Points are numbered 0 to 4 with depth i + 1 and samples from Sample, so
 * the tests can predict every value they read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TorreDex.Tests
{
    /// <summary>
    /// Small input files made with the project's own writers (PPX, PPM) and, for SWT, byte for byte
    /// to ReadSwtFile's layout.
    /// </summary>
    public static class TestData
    {
        public const int SampleLen = 256;
        public const int PointCount = 5;
        public const float Interval = 0.05f;

        public static string TempFile(string ext)
        {
            string dir = Path.Combine(Path.GetTempPath(), "torredex-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Guid.NewGuid().ToString("N") + ext);
        }

        // sample j of point i: a sine of period 16 samples scaled by the point number
        public static float Sample(int i, int j)
        {
            // Values repeat every 16 samples and grow with the point, for example Sample(0, 4) =
            // sin(π/2) = 1 and Sample(3, 4) = 4.
            return (float)((i + 1) * Math.Sin(2 * Math.PI * j / 16));
        }

        public static void Build(out CPPTFileInfo info, out CPPTSettingParam config, out CPPTLayerList layers, out List<CPPTPointData> points)
        {
            info = new CPPTFileInfo { FileType = "VELDADEX-PPT-CUS", FileVer = 103, PointCount = PointCount, SoilCount = 0, SampleLen = SampleLen };
            // The start depth of 1.5 and the interval of 0.05 set here are what the open tests
            // read back.
            config = new CPPTSettingParam { PointGap = 0.5f, TvsDistance = 1.5f, SampleLen = SampleLen, PwSampleInterval = Interval, Strength = 1, StartDepth = 1.5f };
            config.JobInfo.PrjName = "测试工程";
            config.JobInfo.Tester = "Tester";
            config.HoleInfo.HoleNum = "ZK1";
            config.HoleInfo.Depth = 6;
            layers = new CPPTLayerList();
            // The first layer ends at 3 m, the depth of point 2, which the PPM test expects as the
            // midpoint.
            layers.Data.Add(new CLayer { StartDepth = 1, EndDepth = 3, StartTime = 0, EndTime = 10, Speed = 200 });
            layers.Data.Add(new CLayer { StartDepth = 3, EndDepth = 5, StartTime = 10, EndTime = 15, Speed = 400 });
            points = new List<CPPTPointData>();
            // written deepest first, so that the reader has to sort them
            for (int i = PointCount - 1; i >= 0; i--)
            {
                // Each point keeps its index i, so the index order after reading shows how the
                // points were stored.
                CPPTPointData p = new CPPTPointData(i, SampleLen);
                p.Depth = i + 1;
                p.PwTime = 2 * (i + 1);
                p.PwDelayTime = 0.1f * i;
                p.PwSpeed = 500;
                for (int j = 0; j < SampleLen; j++)
                {
                    p.Data[j] = Sample(i, j);
                }
                points.Add(p);
            }
        }

        public static string WritePpx()
        {
            CPPTFileInfo info; CPPTSettingParam config; CPPTLayerList layers; List<CPPTPointData> points;
            Build(out info, out config, out layers, out points);
            string path = TempFile(".PPX");
            CPPTDataReaderWrite.WritePpxFile(info, config, layers, points, path);
            return path;
        }

        public static string WritePpm()
        {
            CPPTFileInfo info; CPPTSettingParam config; CPPTLayerList layers; List<CPPTPointData> points;
            Build(out info, out config, out layers, out points);
            string path = TempFile(".PPM");
            CPPTDataReaderWrite.WritePpmFile(info, config, layers, points, path);
            return path;
        }

        public static CPPTController OpenPpm()
        {
            return new CPPTController(WritePpm());
        }

        // An SWT file: header, job, hole, instrument and setting blocks, soil records, then per
        // point its header and nine blocks of samples, of which the reader keeps the ninth.
        public static string WriteSwt(string type = "VELDADEX-SWT", int pointCount = PointCount, int writtenPoints = PointCount)
        {
            string path = TempFile(".swt");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // Text fields are GBK-encoded and zero-padded to a fixed width. CopyTo throws if a
                // string's bytes exceed that width.
                Encoding gbk = Encoding.GetEncoding("GBK");
                Action<string, int> text = (s, len) => { byte[] b = new byte[len]; gbk.GetBytes(s).CopyTo(b, 0); w.Write(b); };
                text(type, 16);
                // The header states pointCount, while the loop below writes writtenPoints records,
                // so the two can disagree and give a file whose length does not fit.
                w.Write(103); w.Write(pointCount); w.Write(1); w.Write(SampleLen);
                text("SWT工程", 32); text("Company", 32); text("Tester", 32); text("2026-01-01", 11);
                text("ZK2", 20); text("", 11); text("", 11); text("", 11);
                for (int i = 0; i < 8; i++) w.Write(0f);
                w.Write(0); w.Write(0); w.Write(1);
                for (int i = 0; i < 12; i++) w.Write(1f);
                w.Write(2); w.Write(0f); w.Write(1f); w.Write(1.5f); w.Write(0f); w.Write(0); w.Write(SampleLen);
                w.Write(99f); w.Write(99f); w.Write(Interval); w.Write(0f); w.Write(500f);
                w.Write(2); w.Write(0); w.Write(0); w.Write(0);
                text("soil", 20);
                for (int i = 0; i < 6; i++) w.Write(1f);
                // Unlike Build, the SWT points are written in ascending index order.
                for (int i = 0; i < writtenPoints; i++)
                {
                    w.Write(0); w.Write(0); w.Write(1);
                    for (int k = 0; k < 12; k++) w.Write(1f);
                    w.Write(i); w.Write(0); w.Write((float)(i + 1));
                    for (int k = 0; k < 4; k++) w.Write(-1f);
                    // The 0.1 · i and 300 here are the delay and speed the SWT test reads for
                    // point 2, namely 0.2 and 300.
                    w.Write(2f * (i + 1)); w.Write(0f); w.Write(0.1f * i); w.Write(300f);
                    for (int m = 0; m < 9; m++)
                    {
                        for (int j = 0; j < SampleLen; j++)
                        {
                            // Blocks 0 to 7 hold 1000 and only block 8 holds the sine, so a sample
                            // matching Sample shows that the reader kept the ninth block.
                            w.Write(m == 8 ? Sample(i, j) : 1000f);
                        }
                    }
                }
            }
            return path;
        }
    }
}
