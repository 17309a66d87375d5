/*
 * Moves one test dataset between memory and disk: a file-info record, a settings object with job,
 * hole and instrument parts, a layer list, and a list of points that each carry sample arrays.
 * ReadFile chooses one of three readers from the EFileType value. The PPM reader walks an XML tree
 * through small nested helpers. The PPX and SWT readers consume fixed-size binary blocks in a set
 * order: a 32-byte header, a 107-byte job block, an 85-byte hole block, a 60-byte instrument block
 * and a settings block, then soil records, then point records. The header counts drive the record
 * loops, and RecordCountsFit checks them against the bytes left in the file before any record is
 * read. WritePpxFile and WritePpmFile emit the same layouts back, and the matching readers expect
 * exactly those layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace TorreDex
{
    /// <summary>
    /// Holds no fields and shares no state between calls. Each public call opens and closes its own
    /// stream or XML document, and results go back only through the ref or value arguments.
    /// </summary>
    public static class CPPTDataReaderWrite
    {
        /// <summary>
        /// 读取数据文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="config"></param>
        /// <param name="soils"></param>
        /// <param name="points"></param>
        /// <param name="fileName"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static bool ReadFile(ref CPPTFileInfo fileInfo,ref CPPTSettingParam config,
            ref CPPTLayerList soils,   ref List<CPPTPointData> points,  string fileName, EFileType fileType)
        {
            // Starts as true because the PPM reader returns nothing. On that path, and for any
            // EFileType value not tested below, the method returns true, and a PPM failure reaches
            // the caller only as an exception.
            bool b_ret = true;
            if (fileType == EFileType.PPM)
            {
                // Exceptions from loading the XML, or from a missing required node, propagate out
                // of this call. No false result is produced on this path.
                readPpmFile(ref fileInfo, ref config, ref soils, ref points, fileName);
            }
            else if (fileType == EFileType.PPX)
            {
                // ReadPpxFile either returns true after reading every declared record or throws.
                // It throws when the file cannot be opened or when its counts do not fit the file
                // length.
                b_ret = ReadPpxFile(ref fileInfo, ref config, ref soils, ref points, fileName);
            }
            else if (fileType == EFileType.SWT)
            {
                // ReadSwtFile returns false when the 16-byte type tag is not the SWT tag. In that
                // case fileInfo holds only the decoded tag and nothing else is filled in.
                b_ret = ReadSwtFile(ref fileInfo, ref config, ref soils, ref points, fileName);
            }
            return b_ret;
        }

        /// <summary>
        /// 读取PPX数据文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="config"></param>
        /// <param name="soils"></param>
        /// <param name="points"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static bool ReadPpxFile(ref CPPTFileInfo fileInfo, ref CPPTSettingParam config, ref CPPTLayerList soils, ref List<CPPTPointData> points, string fileName)
        {
            // Set to true only after every soil and point record has been consumed. The method has
            // no path that returns it as false.
            bool b_ret = false;
            // BitConverter reads 4 bytes for both int and float. These two lengths are the unit
            // for every block size computed below.
            int int32_byte_len = 4;
            int f32_byte_len = 4;
            int cur_index = 0,byte_len = 0;
            // FileShare.Read lets other readers open the same file while it is parsed. The stream
            // is closed at the end of the method and just before the length-mismatch exception.
            FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            // A single 256-byte scratch buffer serves every fixed-size block in this method, and
            // the largest such block is 107 bytes. Each block is cleared before its read, so a
            // short read leaves zeros in place of stale bytes from the previous block.
            byte[] byte_data = new byte[256];
            // Header length is a 16-byte type tag plus four int32 values: 16 + 4*4 = 32 bytes.
            byte_len = 16 + 4 * int32_byte_len;
            Array.Clear(byte_data, 0, byte_len);
            fs.Read(byte_data, 0, byte_len);
            cur_index = 0;
            // The tag is decoded only up to its first zero byte. This reader stores the tag but
            // does not compare it before parsing the rest, unlike ReadSwtFile.
            fileInfo.FileType = change2String(byte_data, 0, 16);
            cur_index += 16;

            fileInfo.FileVer = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            // PointCount, SoilCount and SampleLen decide how many records and samples are read
            // below. They come straight from the file and are checked only by RecordCountsFit.
            fileInfo.PointCount = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            fileInfo.SoilCount = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            fileInfo.SampleLen = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;

            // The job block is four fixed-width string slots of 32 + 32 + 32 + 11 = 107 bytes. The
            // same widths are used by changeToBytes in WritePpxFile.
            byte_len = 103 + 4;
            Array.Clear(byte_data, 0, byte_len);
            fs.Read(byte_data, 0, byte_len);
            cur_index = 0;
            // Each field is decoded from its own fixed slot, and cur_index advances by the full
            // slot width whatever the text length. A 3-character name in a 32-byte slot therefore
            // still moves the index by 32.
            config.JobInfo.PrjName = change2String(byte_data, cur_index, 32);
            cur_index += 32;
            config.JobInfo.TestCompany = change2String(byte_data, cur_index, 32);
            cur_index += 32;
            config.JobInfo.Tester = change2String(byte_data, cur_index, 32);
            cur_index += 32;
            config.JobInfo.TestTime = change2String(byte_data, cur_index, 11);
            cur_index += 11;

            // The hole block is string slots of 20 + 11 + 11 + 11 = 53 bytes, written as 49 + 4,
            // followed by eight floats (32 bytes), for 85 bytes in all.
            byte_len = 49 + 4 + 8 * f32_byte_len;
            Array.Clear(byte_data, 0, byte_len);
            fs.Read(byte_data, 0, byte_len);
            cur_index = 0;
            config.HoleInfo.HoleNum = change2String(byte_data, cur_index, 20); 
            cur_index += 20;
            config.HoleInfo.DrillStartTime = change2String(byte_data, cur_index, 11); 
            cur_index += 11;
            config.HoleInfo.DrillEndTime = change2String(byte_data, cur_index, 11);
            cur_index += 11;
            config.HoleInfo.WaterMeasureTime = change2String(byte_data, cur_index, 11);
            cur_index += 11;
            // The eight floats are read in this fixed order: top and bottom elevation, depth,
            // stable water level, X, Y, D1, D2. WritePpxFile emits them in the same order.
            config.HoleInfo.topElevation = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.BottomElevation = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.Depth = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.StableWaterLevel = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.XPos = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.YPos = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.D1 = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.HoleInfo.D2 = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;

            // The instrument block is three int32 trigger values followed by four floats for each
            // of X, Y and Z: 12 + 48 = 60 bytes. The same 60-byte shape opens every point record
            // below.
            byte_len = 3 * int32_byte_len + 12 * f32_byte_len;
            Array.Clear(byte_data, 0, byte_len);
            fs.Read(byte_data, 0, byte_len);
            cur_index = 0;
            config.InstInfo.TriggerSensorType = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            config.InstInfo.TriggerChn = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            config.InstInfo.TriggerLevel = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            config.InstInfo.X.Trigger = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.X.Zoom = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.X.LowPass = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.X.HighPass = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Y.Trigger = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Y.Zoom = BitConverter.ToSingle(byte_data,cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Y.LowPass = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Y.HighPass = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Z.Trigger = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Z.Zoom = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Z.LowPass = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.InstInfo.Z.HighPass = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;

            // The settings block is 56 bytes: seven int32 and seven float values, interleaved in
            // the order read below. The last three int32 values are not stored.
            byte_len = 7 * int32_byte_len + 7 * f32_byte_len;
            Array.Clear(byte_data, 0, byte_len);
            fs.Read(byte_data, 0, byte_len);
            cur_index = 0;
            config.Strength = BitConverter.ToInt32(byte_data, cur_index);
            cur_index += int32_byte_len;
            config.StartDepth = BitConverter.ToSingle(byte_data, cur_index);
            cur_index += f32_byte_len;
            config.PointGap = BitConverter.ToSingle(byte_data,cur_index);
            cur_index+=f32_byte_len;
            config.TvsDistance = BitConverter.ToSingle(byte_data, cur_index);
            cur_index+=f32_byte_len;
            config.TvsHeight = BitConverter.ToSingle(byte_data, cur_index);
            cur_index+=f32_byte_len;
            config.TestType = BitConverter.ToInt32(byte_data,cur_index);
            cur_index+=int32_byte_len;
            // This value goes into config, while the sample loops below size their buffers and
            // counts from fileInfo.SampleLen read in the header.
            config.SampleLen = BitConverter.ToInt32(byte_data,cur_index);
            cur_index+=int32_byte_len;
            config.PwSampleInterval = BitConverter.ToSingle(byte_data, cur_index);
            cur_index+=f32_byte_len;
            config.PwDelay = BitConverter.ToSingle(byte_data, cur_index);
            cur_index+=f32_byte_len;
            config.MaxVelocity = BitConverter.ToSingle(byte_data, cur_index);
            cur_index+=f32_byte_len;
            config.SoilType = BitConverter.ToInt32(byte_data, cur_index);
            cur_index+=int32_byte_len;
            // These three int32 slots after SoilType are only stepped over. WritePpxFile fills
            // them with further copies of SoilType.
            cur_index+=int32_byte_len;
            cur_index+=int32_byte_len;
            cur_index+=int32_byte_len;

            // Runs right after the settings block, so the stream position marks where the soil
            // records start. Soil records are 20 + 24 = 44 bytes. A point record is an 88-byte
            // header (60 + 8 + 20) plus 4*SampleLen sample bytes, computed in long. With SampleLen
            // 1024 a point takes 4184 bytes.
            if (!RecordCountsFit(fs, fileInfo.SoilCount, 20 + 6 * f32_byte_len, fileInfo.PointCount,
                3 * int32_byte_len + 12 * f32_byte_len + 2 * int32_byte_len + 5 * f32_byte_len,
                (long)f32_byte_len * fileInfo.SampleLen))
            {
                // The stream is closed before throwing, so this path does not leave the file
                // handle open.
                fs.Close();
                throw new InvalidDataException("数据文件记录数与文件长度不符");
            }

            byte[] byte_data1;
            // Each 44-byte soil record is read only to move the stream past it. No value is taken
            // from it, and the soils argument is not changed by this reader.
            for (int i = 0; i < fileInfo.SoilCount; i++)
            {
                byte_len = 20+6*f32_byte_len;
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;
            }

            // One sample buffer is reused for every point and sized from the header. SampleLen
            // 1024 gives 4096 bytes, and the check above has already rejected a negative
            // SampleLen.
            byte_data1 = new byte[fileInfo.SampleLen * f32_byte_len];
            for (int i = 0; i < fileInfo.PointCount; i++)
            {
                // The loops below index SrcData and Data from 0 to SampleLen - 1. They therefore
                // need the object built here to hold at least SampleLen elements in both.
                CPPTPointData pointData = new CPPTPointData(i,fileInfo.SampleLen);
                byte_len = 3 * int32_byte_len + 12 * f32_byte_len;
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;

                pointData.InstParam.TriggerSensorType = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                pointData.InstParam.TriggerChn = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                pointData.InstParam.TriggerLevel = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                pointData.InstParam.X.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.X.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.X.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.X.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Y.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Y.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Y.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Y.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Z.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Z.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Z.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.InstParam.Z.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;

                byte_len = 2 * int32_byte_len + 5 * f32_byte_len;
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;
                // The index stored in the file replaces the loop counter passed to the
                // constructor. Two records with the same stored index keep that duplicate.
                pointData.Index = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                pointData.SoilLayerIndex = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                pointData.Depth = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.PwTime = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.PwAdjTime = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                pointData.PwDelayTime = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                // The fifth float slot is skipped even though WritePpxFile stores PwSpeed there.
                // PwSpeed is reset to 0 here, so its value does not survive writing and re-reading
                // through PPX.
                pointData.PwSpeed = 0.0f;
                cur_index += f32_byte_len;
                // The sample block for one point is exactly 4*SampleLen bytes, so after it the
                // stream sits at the start of the next point record.
                byte_len = f32_byte_len * fileInfo.SampleLen;
                fs.Read(byte_data1, 0, byte_len);
                cur_index = 0;
                // Each decoded sample is stored into both SrcData and Data at the same position,
                // so both start with identical values.
                for (int j = 0; j < fileInfo.SampleLen; j++)
                {
                    float val = BitConverter.ToSingle(byte_data1, cur_index);
                    pointData.SrcData[j] = val;
                    pointData.Data[j]=val;
                    cur_index += f32_byte_len;

                }

                // Points are appended, so anything already in the caller's list stays in front of
                // the points read here.
                points.Add(pointData);
            }
            b_ret = true;
            fs.Close();
            return b_ret;
        }

        /// <summary>
        /// 字节数据转换成字符串
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static string change2String(byte[] buf, int offset, int len)
        {
            // Counts bytes up to the first zero inside the slot. For a 32-byte slot holding "ABC"
            // and then zeros, str_len is 3. With no zero in the slot, all len bytes are decoded.
            int str_len = 0;
            for (str_len = 0; str_len < len; str_len++)
            {
                if (buf[str_len + offset] == 0)
                {
                    break;
                }
            }
            // Decodes as GBK, the same encoding changeToBytes writes. Encoding.GetEncoding throws
            // if no GBK encoding is available on the running platform.
            return System.Text.Encoding.GetEncoding("GBK").GetString(buf, offset, str_len);
        }

        /// <summary>
        /// 检查记录数与剩余文件长度是否相符
        /// </summary>
        private static bool RecordCountsFit(FileStream fs, int soilCount, int soilRecordLen, int pointCount, int pointHeaderLen, long sampleBytes)
        {
            // A negative count or sample size can only come from a corrupt header. Rejecting it
            // here keeps the record loops and the sample-buffer size away from negative values.
            if (soilCount < 0 || pointCount < 0 || sampleBytes < 0)
            {
                return false;
            }
            // Measured from the current position, so the result is only meaningful when called
            // right after the settings block and before any soil record is read.
            long remaining = fs.Length - fs.Position;
            // The multiplication is done in long so a huge count cannot wrap. For example,
            // 100,000,000 soil records of 44 bytes is 4.4 billion, which is beyond the int range.
            long soilBytes = (long)soilCount * soilRecordLen;
            if (soilBytes > remaining)
            {
                return false;
            }
            remaining -= soilBytes;
            long pointLen = pointHeaderLen + sampleBytes;
            // Divides instead of multiplying, so pointCount * pointLen is never formed and cannot
            // overflow. With 10,000 bytes left and 4184-byte points, 10000/4184 = 2, so two points
            // pass and three fail. Zero points pass even with no bytes left, and extra trailing
            // bytes are accepted.
            return pointCount == 0 || remaining / pointLen >= pointCount;
        }


        /// <summary>
        /// 写PPX数据文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="config"></param>
        /// <param name="soils"></param>
        /// <param name="points"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool WritePpxFile(CPPTFileInfo fileInfo, CPPTSettingParam config,
            CPPTLayerList soils, List<CPPTPointData> points, string fileName)
        {

            // The whole file is assembled in memory first. An exception while building it, such as
            // points holding fewer entries than PointCount, is thrown before the target file is
            // created or truncated.
            List<byte> tmp_bytes = new List<byte>();
            byte[] tmp_byte;
            // The 16-byte tag is a fixed literal, not fileInfo.FileType. ReadPpxFile does not
            // compare the tag, so any tag in this slot reads back the same way.
            tmp_byte = changeToBytes("VELDADEX-PPT-CUS", 16);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(fileInfo.FileVer);
            tmp_bytes.AddRange(tmp_byte);
            // The counts written come from fileInfo, not from points.Count or the layer list. They
            // must match the records emitted below, or RecordCountsFit and the read loops will go
            // out of step on reading.
            tmp_byte = BitConverter.GetBytes(fileInfo.PointCount);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(fileInfo.SoilCount);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(fileInfo.SampleLen);
            tmp_bytes.AddRange(tmp_byte);

            // Fixed widths of 32, 32, 32 and 11 bytes rebuild the 107-byte job block that
            // ReadPpxFile expects. Longer text is cut to the slot width.
            tmp_byte = changeToBytes(config.JobInfo.PrjName, 32);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = changeToBytes(config.JobInfo.TestCompany, 32);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = changeToBytes(config.JobInfo.Tester, 32);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = changeToBytes(config.JobInfo.TestTime, 11);
            tmp_bytes.AddRange(tmp_byte);
            // Widths 20, 11, 11 and 11 plus the eight floats below rebuild the 85-byte hole block
            // in the reader's order.
            tmp_byte = changeToBytes(config.HoleInfo.HoleNum, 20);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = changeToBytes(config.HoleInfo.DrillStartTime, 11);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = changeToBytes(config.HoleInfo.DrillEndTime, 11);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = changeToBytes(config.HoleInfo.WaterMeasureTime, 11);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.topElevation);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.BottomElevation);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.Depth);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.StableWaterLevel);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.XPos);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.YPos);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.D1);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.HoleInfo.D2);
            tmp_bytes.AddRange(tmp_byte);

            // The instrument block is three int32 values followed by trigger, zoom, low-pass and
            // high-pass for X, Y and Z, giving the 60 bytes ReadPpxFile reads back.
            tmp_byte = BitConverter.GetBytes(config.InstInfo.TriggerSensorType);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.TriggerChn);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.TriggerLevel);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.X.Trigger);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.X.Zoom);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.X.LowPass);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.X.HighPass);
            tmp_bytes.AddRange(tmp_byte);

            tmp_byte = BitConverter.GetBytes(config.InstInfo.Y.Trigger);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.Y.Zoom);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.Y.LowPass);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.Y.HighPass);
            tmp_bytes.AddRange(tmp_byte);

            tmp_byte = BitConverter.GetBytes(config.InstInfo.Z.Trigger);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.Z.Zoom);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.Z.LowPass);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.InstInfo.Z.HighPass);
            tmp_bytes.AddRange(tmp_byte);

            // The settings are written in the exact order ReadPpxFile decodes its 56-byte block:
            // Strength, four floats, TestType, SampleLen, three floats, SoilType, then three more
            // int32 slots.
            tmp_byte = BitConverter.GetBytes(config.Strength);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.StartDepth);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.PointGap);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.TvsDistance);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.TvsHeight);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.TestType);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.SampleLen);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.PwSampleInterval);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.PwDelay);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.MaxVelocity);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.SoilType);
            tmp_bytes.AddRange(tmp_byte);
            // SoilType fills the three remaining int32 slots as well. The reader keeps only the
            // first copy and skips the rest.
            tmp_byte = BitConverter.GetBytes(config.SoilType);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.SoilType);
            tmp_bytes.AddRange(tmp_byte);
            tmp_byte = BitConverter.GetBytes(config.SoilType);
            tmp_bytes.AddRange(tmp_byte);

            // Writes SoilCount placeholder records of 20 + 6*4 = 44 bytes each, a "NULL" name and
            // six 1.0f values. The contents of the soils argument are not written into the binary
            // file.
            for (int i = 0; i < fileInfo.SoilCount; i++)
            {
                tmp_byte = changeToBytes("NULL", 20);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(1.0f);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(1.0f);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(1.0f);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(1.0f);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(1.0f);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(1.0f);
                tmp_bytes.AddRange(tmp_byte);
            }

            for (int i = 0; i < fileInfo.PointCount; i++)
            {
                // Reads points by position for i below fileInfo.PointCount. If the list is
                // shorter, this throws ArgumentOutOfRangeException and, because nothing has been
                // written yet, no file is produced.
                CPPTPointData pointData = points[i];
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.TriggerSensorType);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.TriggerChn);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.TriggerLevel);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.X.Trigger);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.X.Zoom);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.X.LowPass);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.X.HighPass);
                tmp_bytes.AddRange(tmp_byte);

                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Y.Trigger);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Y.Zoom);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Y.LowPass);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Y.HighPass);
                tmp_bytes.AddRange(tmp_byte);

                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Z.Trigger);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Z.Zoom);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Z.LowPass);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.InstParam.Z.HighPass);
                tmp_bytes.AddRange(tmp_byte);

                // The second part of the point record is 2 int32 values and 5 floats (28 bytes),
                // with PwSpeed in the fifth float slot that the reader skips.
                tmp_byte = BitConverter.GetBytes(pointData.Index);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.SoilLayerIndex);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.Depth);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.PwTime);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.PwAdjTime);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.PwDelayTime);
                tmp_bytes.AddRange(tmp_byte);
                tmp_byte = BitConverter.GetBytes(pointData.PwSpeed);
                tmp_bytes.AddRange(tmp_byte);

                // Writes exactly SampleLen samples from Data, not SrcData. Each point's Data must
                // hold at least that many. Total size is 340 + 44*SoilCount + PointCount*(88 +
                // 4*SampleLen), so 2 soils and 3 points of 1024 samples give 340 + 88 + 12552 =
                // 12980 bytes.
                for (int j = 0; j < fileInfo.SampleLen; j++)
                {
                    tmp_byte = BitConverter.GetBytes(pointData.Data[j]);
                    tmp_bytes.AddRange(tmp_byte);
                }
            }
            // FileMode.Create makes a new file or truncates an existing one, and this happens only
            // after the byte list is complete.
            FileStream fs1 = new FileStream(fileName, FileMode.Create);
            BinaryWriter r = new BinaryWriter(fs1);
            // The assembled bytes go to the file in a single write. Closing the writer flushes
            // them before the stream is closed.
            r.Write(tmp_bytes.ToArray());
            r.Close();
            fs1.Close();
            return true;
        }

        /// <summary>
        /// 字符数据转字节
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private static byte[] changeToBytes(string data, int length)
        {
            List<byte> tmp_bytes = new List<byte>();
            // Encodes as GBK, as change2String decodes it, keeps at most length bytes and appends
            // zero bytes until length is reached, so the field always has its fixed width.
            byte[] temp = System.Text.Encoding.GetEncoding("GBK").GetBytes(data);
            // Take keeps at most length bytes, counted in bytes and not characters, so a
            // multi-byte GBK character can be cut at the slot edge. A string that fills the slot
            // exactly has no terminating zero, and change2String then decodes the whole slot.
            tmp_bytes.AddRange(temp.Take(length));
            // When the encoded text is longer than the slot, length - temp.Length is negative and
            // no padding is added. For "AB" in an 11-byte slot the result is 2 text bytes plus 9
            // zeros. A null string makes GetBytes throw ArgumentNullException.
            for (int i = 0; i < length - temp.Length; i++)
            {
                tmp_bytes.Add(0);
            }
            // Writes the field to the console, decoded with the platform default encoding, as a
            // side effect. The returned bytes do not depend on it.
            Console.WriteLine(System.Text.Encoding.Default.GetString(tmp_bytes.ToArray()));
            return tmp_bytes.ToArray();
        }

        /// <summary>
        /// 读取ppm格式数据文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="config"></param>
        /// <param name="soils"></param>
        /// <param name="points"></param>
        /// <param name="fileName"></param>
        private static void readPpmFile(ref CPPTFileInfo fileInfo, ref CPPTSettingParam config, ref CPPTLayerList soils, ref List<CPPTPointData> points, string fileName)
        {
            try
            {
                // The whole document is loaded into memory before any value is read, so a
                // malformed file fails at Load before any output argument changes.
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external DTDs or entities that
                // the file refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(fileName);
                // Expects the root element to be named ppt. If it is not, pptNode is null and the
                // next SelectSingleNode call throws NullReferenceException.
                XmlNode pptNode = xmldoc.SelectSingleNode("ppt");
                XmlNode fileInfoNode = pptNode.SelectSingleNode("fileInfo");
                // The four sections are read in order: file info, settings, layers, points.
                // fileInfo and config are filled before a later missing section throws, so a
                // failed load can leave them partly updated.
                ReadFileInfo(ref fileInfo, fileInfoNode);
                XmlNode jobCfgNode = pptNode.SelectSingleNode("jobCfg");
                ReadJobCfg(ref config, jobCfgNode);
                XmlNode layersNode = pptNode.SelectSingleNode("layers");
                ReadLayers(ref soils, layersNode);
                XmlNode pointsNode = pptNode.SelectSingleNode("points");
                ReadPoints(ref points, pointsNode);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above reaches the caller as an exception. readPpmFile
                // itself reports no status.
                throw ex;
            }

        }

        /// <summary>
        /// 读取文件信息
        /// </summary>
        /// <param name="cswtFileInfo"></param>
        /// <param name="fileInfoNode"></param>
        private static void ReadFileInfo(ref CPPTFileInfo cswtFileInfo, XmlNode fileInfoNode)
        {
            // Each missing or unparsable element falls back to a default, 0 or the empty string,
            // instead of failing. An absent fileInfo node throws on the first lookup.
            int valInt = 0;
            XmlElement nodeElmt = null;
            nodeElmt = (XmlElement)fileInfoNode.SelectSingleNode("fileType");
            cswtFileInfo.FileType = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)fileInfoNode.SelectSingleNode("fileVer");
            // Parsed as base 16, which also accepts a leading 0x. WriteFileInfo writes 103 as
            // "0x00000067", and this turns it back into 103. Unlike the TryParse fields, bad hex
            // text throws FormatException.
            cswtFileInfo.FileVer = nodeElmt != null && nodeElmt.InnerText != "" ? Convert.ToInt32(nodeElmt.InnerText, 16) : 0;
            nodeElmt = (XmlElement)fileInfoNode.SelectSingleNode("pointCount");
            // The counts read here are stored as given. ReadPoints and ReadLayers count the child
            // elements themselves and do not use these values.
            cswtFileInfo.PointCount = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)fileInfoNode.SelectSingleNode("soilCount");
            cswtFileInfo.SoilCount = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)fileInfoNode.SelectSingleNode("sampleLen");
            cswtFileInfo.SampleLen = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
        }

        /// <summary>
        /// 读取设置参数
        /// </summary>
        /// <param name="cswtSettingParam"></param>
        /// <param name="jobCfgNode"></param>
        private static void ReadJobCfg(ref CPPTSettingParam cswtSettingParam, XmlNode jobCfgNode)
        {
            int valInt = 0;

            float valFloat = 0.0f;
            // The prjCfg, holeCfg and devCfg children must exist. Each helper calls
            // SelectSingleNode on the node it receives, and a null node throws
            // NullReferenceException.
            XmlNode prjCfgNode = jobCfgNode.SelectSingleNode("prjCfg");
            ReadPrjCfg(ref cswtSettingParam.JobInfo, prjCfgNode);
            XmlNode holeCfgNode = jobCfgNode.SelectSingleNode("holeCfg");
            ReadHoleCfg(ref cswtSettingParam.HoleInfo, holeCfgNode);
            XmlNode devCfgNode = jobCfgNode.SelectSingleNode("devCfg");
            ReadDevCfg(ref cswtSettingParam.InstInfo, devCfgNode);

            XmlElement nodeElmt = null;
            // float.TryParse uses the current culture, as do the ToString calls in WriteJobCfg.
            // Values round-trip when a file is written and read under the same culture settings.
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("startDepth");
            cswtSettingParam.StartDepth = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("pointGap");
            cswtSettingParam.PointGap = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("tvsDistance");
            cswtSettingParam.TvsDistance = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("tvsHeight");
            cswtSettingParam.TvsHeight = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("testType");
            cswtSettingParam.TestType = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("sampleLength");
            cswtSettingParam.SampleLen = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("pSampleInterval");
            cswtSettingParam.PwSampleInterval = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("pDelay");
            cswtSettingParam.PwDelay = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("maxVelocity");
            cswtSettingParam.MaxVelocity = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("soilType");
            // SoilType alone defaults to 1 when the element is absent or unparsable. Every other
            // numeric setting here defaults to 0.
            cswtSettingParam.SoilType = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 1;
            // The element name starts with a capital S here, matching the name WriteJobCfg writes.
            nodeElmt = (XmlElement)jobCfgNode.SelectSingleNode("Strength");
            cswtSettingParam.Strength = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
        }

        /// <summary>
        /// 读取工程信息
        /// </summary>
        /// <param name="jobInfo"></param>
        /// <param name="prjCfgNode"></param>
        private static void ReadPrjCfg(ref CPPTJobParam jobInfo, XmlNode prjCfgNode)
        {
            XmlElement nodeElmt = null;
            // Missing text fields become the empty string, not null. That matters to
            // changeToBytes, which throws on null, if the data is later written as PPX.
            nodeElmt = (XmlElement)prjCfgNode.SelectSingleNode("prjName");
            jobInfo.PrjName = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)prjCfgNode.SelectSingleNode("testCom");
            jobInfo.TestCompany = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)prjCfgNode.SelectSingleNode("tester");
            jobInfo.Tester = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)prjCfgNode.SelectSingleNode("testTime");
            jobInfo.TestTime = nodeElmt != null ? nodeElmt.InnerText : "";
        }

        /// <summary>
        /// 读取孔信息
        /// </summary>
        /// <param name="holeInfo"></param>
        /// <param name="holeCfgNode"></param>
        private static void ReadHoleCfg(ref CPPTHoleParam holeInfo, XmlNode holeCfgNode)
        {
            float valFloat = 0.0f;
            XmlElement nodeElmt = null;
            // The element names read here must match those written by WriteHoleCfg. Order does not
            // matter, because each value is looked up by name.
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("holeNo");
            holeInfo.HoleNum = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("drillStartTime");
            holeInfo.DrillStartTime = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("drillEndTime");
            holeInfo.DrillEndTime = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("waterMeasureTime");
            holeInfo.WaterMeasureTime = nodeElmt != null ? nodeElmt.InnerText : "";
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("topElevation");
            holeInfo.topElevation = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("bottomElevation");
            holeInfo.BottomElevation = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("depth");
            holeInfo.Depth = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("stableWaterLevel");
            holeInfo.StableWaterLevel = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("xPos");
            holeInfo.XPos = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("yPos");
            holeInfo.YPos = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("d1");
            holeInfo.D1 = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)holeCfgNode.SelectSingleNode("d2");
            holeInfo.D2 = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
        }


        /// <summary>
        /// 读取仪器信息
        /// </summary>
        /// <param name="instInfo"></param>
        /// <param name="devCfgNode"></param>
        private static void ReadDevCfg(ref CPPTInstParam instInfo, XmlNode devCfgNode)
        {
            int valInt = 0;
            XmlElement nodeElmt = null;
            // Reads the three trigger integers, defaulting to 0 when missing or unparsable, before
            // the per-axis children.
            nodeElmt = (XmlElement)devCfgNode.SelectSingleNode("triggerSensorType");
            instInfo.TriggerSensorType = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)devCfgNode.SelectSingleNode("triggerChn");
            instInfo.TriggerChn = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)devCfgNode.SelectSingleNode("triggerLevel");
            instInfo.TriggerLevel = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;

            // The X, Y and Z child elements must each exist, because ReadChCfg dereferences the
            // node it is given.
            XmlNode xNode = devCfgNode.SelectSingleNode("X");
            ReadChCfg(ref instInfo.X, xNode);
            XmlNode yNode = devCfgNode.SelectSingleNode("Y");
            ReadChCfg(ref instInfo.Y, yNode);
            XmlNode zNode = devCfgNode.SelectSingleNode("Z");
            ReadChCfg(ref instInfo.Z, zNode);
        }

        /// <summary>
        /// 读取通道参数
        /// </summary>
        /// <param name="xyzParam"></param>
        /// <param name="xyzNode"></param>
        private static void ReadChCfg(ref CPPTXyzParam xyzParam, XmlNode xyzNode)
        {
            float valFloat = 0.0f;
            XmlElement nodeElmt = null;
            // The Trigger value is read from an element named triggerSensorType. WriteChCfg writes
            // it under that same name, so the pair round-trips.
            nodeElmt = (XmlElement)xyzNode.SelectSingleNode("triggerSensorType");
            xyzParam.Trigger = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)xyzNode.SelectSingleNode("zoom");
            xyzParam.Zoom = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)xyzNode.SelectSingleNode("lowPass");
            xyzParam.LowPass = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)xyzNode.SelectSingleNode("highPass");
            xyzParam.HighPass = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
        }

        /// <summary>
        /// Fills the layer list from a layers node. PileLevel and Desc come first, then every layer
        /// and defectlayer child in document order.
        /// </summary>
        private static void ReadLayers(ref CPPTLayerList cswtSoilData, XmlNode soilsNode)
        {
            int valInt = 0;
            XmlElement nodeElmt = null;
            // An absent layers node makes soilsNode null, and this first lookup then throws
            // NullReferenceException.
            nodeElmt = (XmlElement)soilsNode.SelectSingleNode("PileLevel");
            cswtSoilData.PileLevel = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)soilsNode.SelectSingleNode("Desc");
            cswtSoilData.Desc = nodeElmt != null ? nodeElmt.InnerText : "";
            // Layers are appended to Data without clearing it first, so the list must already
            // exist. Anything it holds stays in front of the loaded layers.
            XmlNodeList nodes= soilsNode.SelectNodes("layer");
            var cnt = nodes.Count;
            for (int i = 0; i < cnt; i++)
            {
                CLayer layer = new CLayer();
                ReadLyaer(ref layer, nodes[i]);
                cswtSoilData.Data.Add(layer);
            }
            // Defect layers go into the separate DefectData list by the same route. A file with no
            // defectlayer elements leaves that list unchanged.
            nodes = soilsNode.SelectNodes("defectlayer");
            cnt = nodes.Count;
            for (int i = 0; i < cnt; i++)
            {
                CLayer layer = new CLayer();
                ReadLyaer(ref layer, nodes[i]);
                cswtSoilData.DefectData.Add(layer);
            }
        }

        /// <summary>
        /// Reads five float fields of one layer by element name. Each missing or unparsable value
        /// becomes 0.
        /// </summary>
        private static void ReadLyaer(ref CLayer soilLayer, XmlNode soilNode)
        {
            float valFloat = 0.0f;
            XmlElement nodeElmt = null;
            nodeElmt = (XmlElement)soilNode.SelectSingleNode("StartDepth");
            soilLayer.StartDepth = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)soilNode.SelectSingleNode("StartTime");
            soilLayer.StartTime = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)soilNode.SelectSingleNode("EndDepth");
            soilLayer.EndDepth = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)soilNode.SelectSingleNode("EndTime");
            soilLayer.EndTime = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)soilNode.SelectSingleNode("Speed");
            soilLayer.Speed = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
        }

        /// <summary>
        /// Builds points from a points node and appends them to the list. An absent points node
        /// throws NullReferenceException on the ChildNodes access.
        /// </summary>
        private static void ReadPoints(ref List<CPPTPointData> points, XmlNode pointsNode)
        {
            // Counts every child node, whatever its name, so a non-point child such as a comment
            // is also turned into a point and fails on its missing data element.
            int cnt = pointsNode.ChildNodes.Count;
            for (int i = 0; i < cnt; i++)
            {
                CPPTPointData point = new CPPTPointData();
                // This position index is overwritten inside ReadPoint by the stored index element,
                // or by 0 when that element is missing.
                point.Index = i;
                ReadPoint(ref point,pointsNode.ChildNodes[i]);
                points.Add(point);
            }
        }

        private static void ReadPoint(ref CPPTPointData point, XmlNode pointNode)
        {
            // Each point carries its own devCfg. A point without one throws NullReferenceException
            // inside ReadDevCfg.
            XmlNode devCfgNode = pointNode.SelectSingleNode("devCfg");
            ReadDevCfg(ref point.InstParam, devCfgNode);
            int valInt = 0;
            float valFloat = 0.0f;
            XmlElement nodeElmt = null;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("index");
            point.Index = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("soilLayer");
            point.SoilLayerIndex = nodeElmt != null && int.TryParse(nodeElmt.InnerText, out valInt) ? valInt : 0;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("depth");
            point.Depth = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("pTime");
            point.PwTime = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("pAdjTime");
            point.PwAdjTime = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("pDelayTime");
            point.PwDelayTime = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("pSpeed");
            // Unlike the PPX reader, PwSpeed is taken from the file here, so it survives a PPM
            // round trip.
            point.PwSpeed = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("moveLRCounter");
            point.MoveLRCounter = nodeElmt != null && float.TryParse(nodeElmt.InnerText, out valFloat) ? valFloat : 0.0f;
            // The data element is required. Without it nodeElmt is null and the access to
            // InnerText below throws NullReferenceException.
            nodeElmt = (XmlElement)pointNode.SelectSingleNode("data");

            // Decodes the Base64 text written by WritePoint back into the raw float bytes. Text
            // that is not valid Base64 throws FormatException.
            var data=Convert.FromBase64String(nodeElmt.InnerText);
            List<float> pointData = new List<float>();
            List<float> pointDataSrc = new List<float>();
            //  将byte[]转换为List<float>
            for (int j = 0; j < data.Length; j += 4)
            {
                // Reads 4 bytes per float. 8 bytes yield 2 floats. A byte count that is not a
                // multiple of 4 makes the last ToSingle call throw ArgumentException.
                pointData.Add(BitConverter.ToSingle(data, j));
                pointDataSrc.Add(BitConverter.ToSingle(data, j));
            }
            // Length follows the number of floats decoded, not SampleLen from the file info. Data
            // and SrcData are two separate lists holding equal values.
            point.Length = pointData.Count;
            point.Data = pointData;
            point.SrcData = pointDataSrc;
        }



        /// <summary>
        /// Builds the whole XML tree in memory, then saves it in one step. The root is ppt, with
        /// fileInfo, jobCfg, layers and points beneath it, in the shape readPpmFile reads.
        /// </summary>
        public static void WritePpmFile(CPPTFileInfo fileInfo, CPPTSettingParam config, CPPTLayerList soils, List<CPPTPointData> points, string fileName)
        {
            XmlDocument xdoc = new XmlDocument();
            // The declaration states UTF-8, and Save writes the document in that encoding.
            XmlDeclaration decl = xdoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xdoc.AppendChild(decl);
            //插入根XML节点
            XmlElement root = xdoc.CreateElement("ppt");
            xdoc.AppendChild(root);
            //插入数据信息
            XmlElement fileInfoElmt = xdoc.CreateElement("fileInfo");
            root.AppendChild(fileInfoElmt);
            WriteFileInfo(fileInfo, xdoc, fileInfoElmt);
            //插入设置信息
            XmlElement jobCfgElmt = xdoc.CreateElement("jobCfg");
            root.AppendChild(jobCfgElmt);
            WriteJobCfg(config, xdoc, jobCfgElmt);

            XmlElement layersElmt = xdoc.CreateElement("layers");
            root.AppendChild(layersElmt);
            WriteLayers(soils, xdoc, layersElmt);

            XmlElement pointsElmt = xdoc.CreateElement("points");
            root.AppendChild(pointsElmt);
            // The points section is written from points.Count, not fileInfo.PointCount, so the
            // stored pointCount may differ from the number of point elements.
            WritePoints(points, xdoc, pointsElmt);
            //保存
            xdoc.Save(fileName);
        }

        /// <summary>
        /// 写文件信息
        /// </summary>
        /// <param name="cswtFileInfo"></param>
        /// <param name="xmldoc"></param>
        /// <param name="fileInfoElmt"></param>
        private static void WriteFileInfo(CPPTFileInfo cswtFileInfo, XmlDocument xmldoc, XmlElement fileInfoElmt)
        {
            // Writes the five file-info values as child elements. The version is written in hex so
            // that ReadFileInfo's base-16 parse can read it back.
            XmlElement infoElmt = null;
            infoElmt = xmldoc.CreateElement("fileType");
            infoElmt.InnerText = cswtFileInfo.FileType;
            fileInfoElmt.AppendChild(infoElmt);
            infoElmt = xmldoc.CreateElement("fileVer");
            // Writes 8 uppercase hex digits after 0x. A version of 103 becomes "0x00000067".
            infoElmt.InnerText = string.Format("0x{0:X8}",cswtFileInfo.FileVer);
            fileInfoElmt.AppendChild(infoElmt);
            infoElmt = xmldoc.CreateElement("pointCount");
            infoElmt.InnerText = cswtFileInfo.PointCount.ToString();
            fileInfoElmt.AppendChild(infoElmt);
            infoElmt = xmldoc.CreateElement("soilCount");
            infoElmt.InnerText = cswtFileInfo.SoilCount.ToString();
            fileInfoElmt.AppendChild(infoElmt);
            infoElmt = xmldoc.CreateElement("sampleLen");
            infoElmt.InnerText = cswtFileInfo.SampleLen.ToString();
            fileInfoElmt.AppendChild(infoElmt);

        }

        /// <summary>
        /// 写设置参数
        /// </summary>
        /// <param name="cswtSettingParam"></param>
        /// <param name="xmldoc"></param>
        /// <param name="jobCfgElmt"></param>
        private static void WriteJobCfg(CPPTSettingParam cswtSettingParam, XmlDocument xmldoc, XmlElement jobCfgElmt)
        {
            // Each nested section is filled before it is attached. The result is the same, because
            // the reader looks up children by name and not by position.
            XmlElement nodeElmt = null;
            nodeElmt = xmldoc.CreateElement("prjCfg");
            WritePrjCfg(cswtSettingParam.JobInfo, xmldoc, nodeElmt);
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("holeCfg");
            WriteHoleCfg(cswtSettingParam.HoleInfo, xmldoc, nodeElmt);
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("devCfg");
            WriteDevCfg(cswtSettingParam.InstInfo, xmldoc, nodeElmt);
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("startDepth");
            // Numbers are formatted with the current culture, matching the culture-dependent
            // TryParse calls in ReadJobCfg.
            nodeElmt.InnerText = cswtSettingParam.StartDepth.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pointGap");
            nodeElmt.InnerText = cswtSettingParam.PointGap.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("tvsDistance");
            nodeElmt.InnerText = cswtSettingParam.TvsDistance.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("tvsHeight");
            nodeElmt.InnerText = cswtSettingParam.TvsHeight.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("testType");
            nodeElmt.InnerText = cswtSettingParam.TestType.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("sampleLength");
            nodeElmt.InnerText = cswtSettingParam.SampleLen.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pSampleInterval");
            nodeElmt.InnerText = cswtSettingParam.PwSampleInterval.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pDelay");
            nodeElmt.InnerText = cswtSettingParam.PwDelay.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("maxVelocity");
            nodeElmt.InnerText = cswtSettingParam.MaxVelocity.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("soilType");
            nodeElmt.InnerText = cswtSettingParam.SoilType.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("Strength");
            nodeElmt.InnerText = cswtSettingParam.Strength.ToString();
            jobCfgElmt.AppendChild(nodeElmt);
        }

        /// <summary>
        /// 写工程信息
        /// </summary>
        /// <param name="jobInfo"></param>
        /// <param name="xmldoc"></param>
        /// <param name="prjCfgElmt"></param>
        private static void WritePrjCfg(CPPTJobParam jobInfo, XmlDocument xmldoc, XmlElement prjCfgElmt)
        {
            // Strings are written as they stand. The element names must stay in step with
            // ReadPrjCfg, which looks them up by these exact names.
            XmlElement nodeElmt = null;
            nodeElmt = xmldoc.CreateElement("prjName");
            nodeElmt.InnerText = jobInfo.PrjName;
            prjCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("testCom");
            nodeElmt.InnerText = jobInfo.TestCompany;
            prjCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("tester");
            nodeElmt.InnerText = jobInfo.Tester;
            prjCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("testTime");
            nodeElmt.InnerText = jobInfo.TestTime;
            prjCfgElmt.AppendChild(nodeElmt);
        }

        /// <summary>
        /// 写孔信息
        /// </summary>
        /// <param name="holeInfo"></param>
        /// <param name="xmldoc"></param>
        /// <param name="holeCfgElmt"></param>
        private static void WriteHoleCfg(CPPTHoleParam holeInfo, XmlDocument xmldoc, XmlElement holeCfgElmt)
        {
            XmlElement nodeElmt = null;
            nodeElmt = xmldoc.CreateElement("holeNo");
            nodeElmt.InnerText = holeInfo.HoleNum;
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("drillStartTime");
            nodeElmt.InnerText = holeInfo.DrillStartTime;
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("drillEndTime");
            nodeElmt.InnerText = holeInfo.DrillEndTime;
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("waterMeasureTime");
            nodeElmt.InnerText = holeInfo.WaterMeasureTime;
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("topElevation");
            nodeElmt.InnerText = holeInfo.topElevation.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("bottomElevation");
            nodeElmt.InnerText = holeInfo.BottomElevation.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            // The stable water level is written before depth, which differs from the binary order.
            // This does not matter here, because ReadHoleCfg finds each element by name.
            nodeElmt = xmldoc.CreateElement("stableWaterLevel");
            nodeElmt.InnerText = holeInfo.StableWaterLevel.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("depth");
            nodeElmt.InnerText = holeInfo.Depth.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("xPos");
            nodeElmt.InnerText = holeInfo.XPos.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("yPos");
            nodeElmt.InnerText = holeInfo.YPos.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("d1");
            nodeElmt.InnerText = holeInfo.D1.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("d2");
            nodeElmt.InnerText = holeInfo.D2.ToString();
            holeCfgElmt.AppendChild(nodeElmt);
        }

        /// <summary>
        /// 写仪器信息
        /// </summary>
        /// <param name="instInfo"></param>
        /// <param name="xmldoc"></param>
        /// <param name="devCfgElmt"></param>
        private static void WriteDevCfg(CPPTInstParam instInfo, XmlDocument xmldoc, XmlElement devCfgElmt)
        {
            // Writes the instrument block as three trigger integers plus X, Y and Z child
            // elements. The same helper serves the job settings and every point.
            XmlElement nodeElmt = null;
            nodeElmt = xmldoc.CreateElement("triggerSensorType");
            nodeElmt.InnerText = instInfo.TriggerSensorType.ToString();
            devCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("triggerChn");
            nodeElmt.InnerText = instInfo.TriggerChn.ToString();
            devCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("triggerLevel");
            nodeElmt.InnerText = instInfo.TriggerLevel.ToString();
            devCfgElmt.AppendChild(nodeElmt);
            // Each axis element is attached first and then filled by WriteChCfg. Either order
            // gives the same tree.
            nodeElmt = xmldoc.CreateElement("X");
            devCfgElmt.AppendChild(nodeElmt);
            WriteChCfg(instInfo.X, xmldoc, nodeElmt);
            nodeElmt = xmldoc.CreateElement("Y");
            devCfgElmt.AppendChild(nodeElmt);
            WriteChCfg(instInfo.Y, xmldoc, nodeElmt);
            nodeElmt = xmldoc.CreateElement("Z");
            devCfgElmt.AppendChild(nodeElmt);
            WriteChCfg(instInfo.Z, xmldoc, nodeElmt);
        }


        /// <summary>
        /// 写仪器通道信息
        /// </summary>
        /// <param name="xyzParam"></param>
        /// <param name="xmldoc"></param>
        /// <param name="xyzCfgElmt"></param>
        private static void WriteChCfg(CPPTXyzParam xyzParam, XmlDocument xmldoc, XmlElement xyzCfgElmt)
        {
            XmlElement nodeElmt = null;
            // The Trigger value goes under the element name triggerSensorType, the same name
            // ReadChCfg reads it from.
            nodeElmt = xmldoc.CreateElement("triggerSensorType");
            nodeElmt.InnerText = xyzParam.Trigger.ToString();
            xyzCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("zoom");
            nodeElmt.InnerText = xyzParam.Zoom.ToString();
            xyzCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("lowPass");
            nodeElmt.InnerText = xyzParam.LowPass.ToString();
            xyzCfgElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("highPass");
            nodeElmt.InnerText = xyzParam.HighPass.ToString();
            xyzCfgElmt.AppendChild(nodeElmt);
        }

        /// <summary>
        /// Writes PileLevel and Desc, then one layer element per Data entry and one defectlayer
        /// element per DefectData entry, so ReadLayers can split them back by name.
        /// </summary>
        private static void WriteLayers(CPPTLayerList cswtSoilData, XmlDocument xmldoc, XmlElement layersElmt)
        {
            XmlElement nodeElmt = null;
            nodeElmt =xmldoc.CreateElement("PileLevel");
            nodeElmt.InnerText = cswtSoilData.PileLevel.ToString();
            layersElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("Desc");
            // Desc is expected to be non-null, because ToString is called on it.
            nodeElmt.InnerText = cswtSoilData.Desc.ToString();
            layersElmt.AppendChild(nodeElmt);
            for (int i = 0; i <cswtSoilData.Data.Count; i++)
            {
                nodeElmt = xmldoc.CreateElement("layer");
                WriteLayer(cswtSoilData.Data[i], xmldoc, nodeElmt);
                layersElmt.AppendChild(nodeElmt);
            }
            for (int i = 0; i <cswtSoilData.DefectData.Count; i++)
            {
                nodeElmt = xmldoc.CreateElement("defectlayer");
                WriteLayer(cswtSoilData.DefectData[i], xmldoc, nodeElmt);
                layersElmt.AppendChild(nodeElmt);
            }
        }

        /// <summary>
        /// Writes the five layer floats as child elements with the names ReadLyaer looks up.
        /// </summary>
        private static void WriteLayer(CLayer soilLayer, XmlDocument xmldoc, XmlElement layerElmt)
        {
            XmlElement nodeElmt = null;
            nodeElmt = xmldoc.CreateElement("StartDepth");
            nodeElmt.InnerText = soilLayer.StartDepth.ToString();
            layerElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("StartTime");
            nodeElmt.InnerText = soilLayer.StartTime.ToString();
            layerElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("EndDepth");
            nodeElmt.InnerText = soilLayer.EndDepth.ToString();
            layerElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("EndTime");
            nodeElmt.InnerText = soilLayer.EndTime.ToString();
            layerElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("Speed");
            nodeElmt.InnerText = soilLayer.Speed.ToString();
            layerElmt.AppendChild(nodeElmt);
        }

        /// <summary>
        /// One point element per list entry, in list order. ReadPoints rebuilds them in the same
        /// order.
        /// </summary>
        private static void WritePoints(List<CPPTPointData> points, XmlDocument xmldoc, XmlElement pointsElmt)
        {
            for (int i = 0; i < points.Count; i++)
            {
                XmlElement nodeElmt = null;
                nodeElmt = xmldoc.CreateElement("point");
                WritePoint(points[i], xmldoc, nodeElmt);
                pointsElmt.AppendChild(nodeElmt);
            }
        }

        /// <summary>
        /// Writes a point's instrument settings, scalar fields and samples. Only Data is stored, so
        /// after a reload SrcData equals the saved Data and not any earlier source values.
        /// </summary>
        private static void WritePoint(CPPTPointData point, XmlDocument xmldoc, XmlElement pointElmt)
        {
            XmlElement nodeElmt = null;
            nodeElmt = xmldoc.CreateElement("devCfg");
            WriteDevCfg(point.InstParam, xmldoc, nodeElmt);
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("index");
            nodeElmt.InnerText = point.Index.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("soilLayer");
            nodeElmt.InnerText = point.SoilLayerIndex.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("depth");
            nodeElmt.InnerText = point.Depth.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pTime");
            nodeElmt.InnerText = point.PwTime.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pAdjTime");
            nodeElmt.InnerText = point.PwAdjTime.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pDelayTime");
            nodeElmt.InnerText = point.PwDelayTime.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("pSpeed");
            nodeElmt.InnerText = point.PwSpeed.ToString();
            pointElmt.AppendChild(nodeElmt);
            nodeElmt = xmldoc.CreateElement("moveLRCounter");
            nodeElmt.InnerText = point.MoveLRCounter.ToString();
            pointElmt.AppendChild(nodeElmt);
            
            nodeElmt = xmldoc.CreateElement("data");
            // Four bytes per float, so 3 samples take 12 bytes. An empty Data list gives an empty
            // data element, which ReadPoint decodes back to zero samples.
            byte[] pointData = new byte[point.Data.Count * 4];
            //  将List<float>转换为byte[] 
            List<float> pointTemp = point.Data;
            for (int i = 0; i < pointTemp.Count; i++)
            {
                // Each float's bytes are copied to offset 4*i in the machine's byte order, the
                // same order BitConverter.ToSingle uses in ReadPoint.
                Array.Copy(BitConverter.GetBytes(pointTemp[i]), 0, pointData, 4 * i, 4);
            }
            // Base64 keeps the binary samples as plain XML text. The 12 bytes of 3 floats become
            // 16 characters.
            nodeElmt.InnerText = Convert.ToBase64String(pointData);

            pointElmt.AppendChild(nodeElmt);
        }


        /// <summary>
        /// Reads the SWT binary layout. Its header, job, hole and instrument blocks match PPX, but
        /// the settings block depends on the version and each point stores nine sample channels, of
        /// which only the last is kept.
        /// </summary>
        private static bool ReadSwtFile(ref CPPTFileInfo fileInfo, ref CPPTSettingParam config, ref CPPTLayerList soils, ref List<CPPTPointData> points, string fileName)
        {
            bool b_ret = false;
            int int32_byte_len = 4;
            int f32_byte_len = 4;
            int cur_index = 0, byte_len = 0;
            // Opened for reading with read sharing. The stream is closed at the end on both the
            // matching-tag and the other-tag path, and before the length-mismatch exception.
            FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] byte_data = new byte[256];
            byte_len = 16 + 4 * int32_byte_len;
            Array.Clear(byte_data, 0, byte_len);
            fs.Read(byte_data, 0, byte_len);
            cur_index = 0;
            // The tag is decoded from the first 16 bytes, up to the first zero, before any other
            // field, so the comparison below can decide whether to parse the rest.
            fileInfo.FileType = change2String(byte_data, 0, 16);
            cur_index += 16;
            // Only a header that reads exactly "VELDADEX-SWT" after trimming at the first zero byte
            // is parsed further. Any other type skips the whole body and closes the file.
            if (fileInfo.FileType.Equals("VELDADEX-SWT"))
            {

                // The version read here chooses the settings-block size below, and the counts
                // drive the record loops.
                fileInfo.FileVer = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                fileInfo.PointCount = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                fileInfo.SoilCount = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                fileInfo.SampleLen = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;

                // The same 107-byte job block as PPX: string slots of 32, 32, 32 and 11 bytes.
                byte_len = 103 + 4;
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;
                config.JobInfo.PrjName = change2String(byte_data, cur_index, 32);
                cur_index += 32;
                config.JobInfo.TestCompany = change2String(byte_data, cur_index, 32);
                cur_index += 32;
                config.JobInfo.Tester = change2String(byte_data, cur_index, 32);
                cur_index += 32;
                config.JobInfo.TestTime = change2String(byte_data, cur_index, 11);
                cur_index += 11;

                // The same 85-byte hole block as PPX: 53 bytes of string slots followed by eight
                // floats.
                byte_len = 49 + 4 + 8 * f32_byte_len;
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;
                config.HoleInfo.HoleNum = change2String(byte_data, cur_index, 20);
                cur_index += 20;
                config.HoleInfo.DrillStartTime = change2String(byte_data, cur_index, 11);
                cur_index += 11;
                config.HoleInfo.DrillEndTime = change2String(byte_data, cur_index, 11);
                cur_index += 11;
                config.HoleInfo.WaterMeasureTime = change2String(byte_data, cur_index, 11);
                cur_index += 11;
                config.HoleInfo.topElevation = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.BottomElevation = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.Depth = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.StableWaterLevel = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.XPos = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.YPos = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.D1 = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.HoleInfo.D2 = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;

                // The same 60-byte instrument block as PPX.
                byte_len = 3 * int32_byte_len + 12 * f32_byte_len;
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;
                config.InstInfo.TriggerSensorType = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                config.InstInfo.TriggerChn = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                config.InstInfo.TriggerLevel = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                config.InstInfo.X.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.X.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.X.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.X.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Y.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Y.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Y.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Y.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Z.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Z.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Z.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.InstInfo.Z.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;

                // The base settings block is 3 int32 and 9 float values, 48 bytes. From version
                // 103 on, four more int32 values follow, making 64.
                byte_len = 3 * int32_byte_len + 9 * f32_byte_len;
                // The version alone decides whether the extra 16 bytes are read. For a version
                // below 103 they are taken as the start of the soil records.
                if (fileInfo.FileVer >= 103)//ver103
                {
                    byte_len += 4 * int32_byte_len;
                }
                Array.Clear(byte_data, 0, byte_len);
                fs.Read(byte_data, 0, byte_len);
                cur_index = 0;
                config.Strength = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                config.StartDepth = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.PointGap = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.TvsDistance = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.TvsHeight = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.TestType = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                config.SampleLen = BitConverter.ToInt32(byte_data, cur_index);
                cur_index += int32_byte_len;
                // Two float slots between SampleLen and PwSampleInterval are stepped over without
                // being stored.
                cur_index += f32_byte_len;
                cur_index += f32_byte_len;
                config.PwSampleInterval = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.PwDelay = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                config.MaxVelocity = BitConverter.ToSingle(byte_data, cur_index);
                cur_index += f32_byte_len;
                // Only from version 103 on is SoilType read. Below that, config.SoilType keeps
                // whatever value it had before the call.
                if (fileInfo.FileVer >= 103)//ver103
                {
                    config.SoilType = BitConverter.ToInt32(byte_data, cur_index);
                    cur_index += int32_byte_len;
                    cur_index += int32_byte_len;
                    cur_index += int32_byte_len;
                    cur_index += int32_byte_len;
                }

                // Same check as the PPX path, but with the SWT record shape. The point header is
                // 60 + 8 + 36 = 104 bytes, and the samples are 9 channels of 4*SampleLen bytes
                // each. SampleLen 512 gives 104 + 18432 bytes per point.
                if (!RecordCountsFit(fs, fileInfo.SoilCount, 20 + 6 * f32_byte_len, fileInfo.PointCount,
                    3 * int32_byte_len + 12 * f32_byte_len + 2 * int32_byte_len + 9 * f32_byte_len,
                    (long)f32_byte_len * fileInfo.SampleLen * 9))
                {
                    fs.Close();
                    throw new InvalidDataException("数据文件记录数与文件长度不符");
                }

                byte[] byte_data1;
                // Each 44-byte soil record is read only to move the stream on. No value is stored,
                // and the soils argument stays unchanged.
                for (int i = 0; i < fileInfo.SoilCount; i++)
                {
                    byte_len = 20 + 6 * f32_byte_len;
                    Array.Clear(byte_data, 0, byte_len);
                    fs.Read(byte_data, 0, byte_len);
                    cur_index = 0;
                }
                // One buffer holds all nine channels of a point: 9*4*SampleLen bytes, or 18432 for
                // SampleLen 512.
                byte_data1 = new byte[fileInfo.SampleLen * f32_byte_len * 9];
                for (int i = 0; i < fileInfo.PointCount; i++)
                {
                    // The loops below write SampleLen values into SrcData and Data, so both must
                    // hold at least that many elements.
                    CPPTPointData pointData = new CPPTPointData(i, fileInfo.SampleLen);
                    byte_len = 3 * int32_byte_len + 12 * f32_byte_len;
                    Array.Clear(byte_data, 0, byte_len);
                    fs.Read(byte_data, 0, byte_len);
                    cur_index = 0;

                    pointData.InstParam.TriggerSensorType = BitConverter.ToInt32(byte_data, cur_index);
                    cur_index += int32_byte_len;
                    pointData.InstParam.TriggerChn = BitConverter.ToInt32(byte_data, cur_index);
                    cur_index += int32_byte_len;
                    pointData.InstParam.TriggerLevel = BitConverter.ToInt32(byte_data, cur_index);
                    cur_index += int32_byte_len;
                    pointData.InstParam.X.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.X.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.X.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.X.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Y.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Y.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Y.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Y.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Z.Trigger = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Z.Zoom = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Z.LowPass = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.InstParam.Z.HighPass = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;

                    // The second part of the point header is 2 int32 and 9 float values, 44 bytes.
                    // It is read in one go and then unpacked in order.
                    byte_len = 2 * int32_byte_len + 9 * f32_byte_len;
                    Array.Clear(byte_data, 0, byte_len);
                    fs.Read(byte_data, 0, byte_len);
                    cur_index = 0;
                    pointData.Index = BitConverter.ToInt32(byte_data, cur_index);
                    cur_index += int32_byte_len;
                    pointData.SoilLayerIndex = BitConverter.ToInt32(byte_data, cur_index);
                    cur_index += int32_byte_len;
                    pointData.Depth = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    // Four float slots after Depth are skipped. Unlike PPX, PwSpeed is read from
                    // the last float slot.
                    cur_index += f32_byte_len;
                    cur_index += f32_byte_len;
                    cur_index += f32_byte_len;
                    cur_index += f32_byte_len;
                    pointData.PwTime = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.PwAdjTime = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.PwDelayTime = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    pointData.PwSpeed = BitConverter.ToSingle(byte_data, cur_index);
                    cur_index += f32_byte_len;
                    // Reads all nine channels for this point, so that the next record starts at
                    // the right position even though eight channels are discarded.
                    byte_len = f32_byte_len * fileInfo.SampleLen * 9;
                    fs.Read(byte_data1, 0, byte_len);
                    cur_index = 0;
                    // Channels are stored one after another, each SampleLen floats long. cur_index
                    // advances through every channel, so channel m starts at byte m*4*SampleLen.
                    for (int m = 0; m < 9; m++)
                    {
                        for (int j = 0; j < fileInfo.SampleLen; j++)
                        {
                            // Only the ninth channel (m == 8) is kept. With SampleLen 512 it
                            // starts at byte 16384 of the buffer.
                            if (m==8)
                            {
                                float val = BitConverter.ToSingle(byte_data1, cur_index);
                                pointData.SrcData[j] = val;
                                pointData.Data[j] = val;
                            }
                            cur_index += f32_byte_len;
                        }
                    }
                    points.Add(pointData);
                }
                b_ret = true;
            }
            // Reached on both paths. When the tag did not match, the file is closed and false is
            // returned with only the tag filled in.
            fs.Close();
            return b_ret;
        }

        /// <summary>
        /// 字节数据转换成字符串
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static string changeUTF2String(byte[] buf, int offset, int len)
        {
            // Same zero-byte scan as change2String: the text ends at the first zero or at len
            // bytes, whichever comes first.
            int str_len = 0;
            for (str_len = 0; str_len < len; str_len++)
            {
                if (buf[str_len + offset] == 0)
                {
                    break;
                }
            }
            // Decodes as UTF-8, where change2String uses GBK. A slot written by changeToBytes
            // holds GBK bytes, so non-ASCII text decodes differently here.
            return System.Text.Encoding.UTF8.GetString(buf, offset, str_len);
        }
                
    }
}
