/*
 * Holds one loaded test file: its header, test settings, soil layers and a list of sampled wave
 * points, and edits those points in place. The constructor picks a file type from the name's
 * ending. It has CPPTDataReaderWrite.ReadFile fill the fields through ref, prepares an empty copy
 * buffer, then sorts the points by depth and renumbers their Index. The point edits (insert,
 * delete, clear, copy and paste through the clipboard as JSON, restore) take a list position, and
 * insert and delete keep Index and Depth in step with Config.PointGap. The first two layers drive
 * the per-point speed and the velocity limit, and CPPTSysConfig reads and writes its values as
 * application settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// With an empty or null file name the constructor returns at once, so no file is read and the
    /// members keep their empty defaults.
    /// </summary>
    [Serializable]
    public class CPPTData
    {
        private CPPTFileInfo _fileInf = new CPPTFileInfo();
        public CPPTFileInfo FileInf
        {
            get { return _fileInf; }
            set { _fileInf = value; }
        }
        private CPPTSettingParam _config = new CPPTSettingParam();
        public CPPTSettingParam Config
        {
            get { return _config; }
            set { _config = value; }
        }
        private CPPTLayerList _layers = new CPPTLayerList();
        public CPPTLayerList Layers
        {
            get { return _layers; }
            set { _layers = value; }
        }
        private List<CPPTPointData> _points = new List<CPPTPointData>();
        public List<CPPTPointData> Points
        {
            get { return _points; }
            set { _points = value; }
        }
        private CPPTAnalyseLog _analyseLog = new CPPTAnalyseLog();
        public CPPTAnalyseLog AnalyseLog
        {
            get { return _analyseLog; }
            set { _analyseLog = value; }
        }

        /// <summary>
        /// Keeps its default value when the file name ends in none of the three recognised type
        /// names.
        /// </summary>
        private EFileType _fileType;
        public EFileType FileType { get { return _fileType; } }
        private int _fileVer = 100;
        public int FileVer { get { return _fileVer; } }
        /// <summary>
        /// Copy buffer for CopyPoint; loadFile creates it with SampleLen zero samples and then
        /// clears them, so Data starts empty.
        /// </summary>
        private CPPTPointData _pointBuf;
        public CPPTPointData PointBuf { get { return _pointBuf; } }
        private string _curOpenFileName; //当前打开文件的名字

        private CPPTAlogrithm _alogrithm;
        /// <summary>
        /// Loading must come before SortPoints, which reorders the points that ReadFile put into
        /// _points.
        /// </summary>
        public CPPTData(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return;

            _alogrithm = new CPPTAlogrithm();

            _curOpenFileName = fileName;
            loadFile(fileName);
            //按深度排序，深度相同则按序号排序
            SortPoints();
        }

        /// <summary>
        /// The match is on the upper-cased name's last characters without the dot, so "a.ppm"
        /// becomes "A.PPM" and is taken as PPM. The result of ReadFile is returned but the
        /// constructor does not use it.
        /// </summary>
        private bool loadFile(string fileName)
        {
            //判断PPT文件类型
            if (fileName.ToUpper().EndsWith(EFileType.PPX.ToString()))
            { _fileType = EFileType.PPX; }
            else if (fileName.ToUpper().EndsWith(EFileType.PPM.ToString()))
            { _fileType = EFileType.PPM; }
            else if (fileName.ToUpper().EndsWith(EFileType.SWT.ToString()))
            { _fileType = EFileType.SWT; }

            bool r = CPPTDataReaderWrite.ReadFile(ref _fileInf, ref _config, ref _layers, ref _points, fileName, _fileType);
            // Uses the SampleLen read from the file header, so this line must follow ReadFile.
            _pointBuf = new CPPTPointData(0, _fileInf.SampleLen);
            _pointBuf.Data.Clear();
            return r;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveFile(string fileName)
        {
            // GetExtension keeps the dot and ToUpper makes the test case-insensitive, so ".ppx"
            // also takes the PPX path; the method returns true whatever the writers do.
            string lastExtend = Path.GetExtension(fileName);
            if (lastExtend.ToUpper() == ".PPX")
            {
                CPPTDataReaderWrite.WritePpxFile(_fileInf, _config, _layers, _points, fileName);
            }
            else
            {
                // Any extension other than .PPX, or none, is saved as PPM. Only the extension at the
                // end of the name changes.
                fileName = Path.ChangeExtension(fileName, ".PPM");
                CPPTDataReaderWrite.WritePpmFile(_fileInf, _config, _layers, _points, fileName);
            }

            return true;
        }

        //计算每个点的波速
        public void CalEveryPointSpeed()
        {
            // Only the first two layers are used, and with fewer than two the speeds are left
            // unchanged.
            if (_layers.Data.Count < 2)
                return;
            float sp1 = _layers.Data[0].Speed; //首段波速
            float sp2 = _layers.Data[1].Speed; //下段波速 

            for (int i = 0; i < _points.Count; i++)
            {
                // Ranges include both ends and layer 0 is tested first, so a depth on a shared
                // boundary gets sp1. With layer 0 at 0–10 and layer 1 at 10–20, depth 10 takes
                // sp1, 15 takes sp2 and 25 gets 0.
                if (_points[i].Depth >= _layers.Data[0].StartDepth && _points[i].Depth <= _layers.Data[0].EndDepth)
                {
                    _points[i].PwSpeed = sp1;
                }
                else if (_points[i].Depth >= _layers.Data[1].StartDepth && _points[i].Depth <= _layers.Data[1].EndDepth)
                {
                    _points[i].PwSpeed = sp2;
                }
                else
                {
                    _points[i].PwSpeed = 0;
                }
            }
        }

        //在当前点前留n个点的距离清零
        public void ClearPointsFront(int pointIndex, int seqIndex, int direction)
        {
            if (seqIndex < 0) return;
            // Zeroes samples 0 .. seqIndex - pts - 1. MoveLRCounter / PwSampleInterval turns the
            // wave shift into whole samples, so the cleared span moves with the shift: with
            // MoveLRCounter 2, interval 0.5 and seqIndex 10, pts is 4 and samples 0..5 are zeroed.
            // If the shift reaches seqIndex or beyond, cnt is zero or negative and nothing is
            // cleared; a shift the other way clears at most SampleLen samples.
            int pts = (int)(_points[pointIndex].MoveLRCounter / Config.PwSampleInterval);
            int cnt = Math.Min(seqIndex - pts, _fileInf.SampleLen);
            for (int i = 0; i < cnt; i++)
            {
                _points[pointIndex].Data[i] = 0;
            }
        }

        //在当前点后留n个点的距离清零
        public void ClearPointsBehind(int pointIndex, int seqIndex, int direction)
        {
            if (seqIndex < 0) return;
            // A right shift makes MoveLRCounter and pts negative, which moves the start past
            // seqIndex. With pts -4 and seqIndex 10 clearing starts at 14, and nothing is cleared
            // if that is at or beyond SampleLen.
            int pts = (int)(_points[pointIndex].MoveLRCounter / Config.PwSampleInterval);
            // Starts at seqIndex - pts, or at 0 when the shift is larger than seqIndex, and runs to
            // SampleLen. Data must hold at least SampleLen values.
            for (int i = Math.Max(seqIndex - pts, 0); i < _fileInf.SampleLen; i++)
            {
                _points[pointIndex].Data[i] = 0;
            }
        }

        //拷贝一个点
        public void CopyPoint(int pointIndex)
        {
            // The buffer gets a new list of exactly SampleLen samples, so later changes to the
            // point do not reach the copy. The JSON text put on the clipboard is what PastePoint
            // reads back.
            _pointBuf.Data.Clear();
            List<float> data = new List<float>();
            for (int i = 0; i < _fileInf.SampleLen; i++)
            {
                data.Add(_points[pointIndex].Data[i]);
            }
            _pointBuf.Data = data;
            _pointBuf.MoveLRCounter = _points[pointIndex].MoveLRCounter;

            string json = JsonHelp.SerializeObject<List<float>>(_pointBuf.Data);
            Clipboard.SetDataObject(json);
        }

        //删除一个点
        public void DeletePoint(int pointIndex)
        {
            // Points after the removed one move up one Index and one PointGap in depth, so depths
            // stay evenly spaced. With depths 1.0, 1.5, 2.0, gap 0.5 and index 0 removed, the rest
            // become 1.0 and 1.5.
            _points.RemoveAt(pointIndex);
            // Removing the last point leaves nothing to shift.
            if (pointIndex == _points.Count) return;
            for (int i = pointIndex; i < _points.Count; i++)
            {
                _points[i].Index--;
                _points[i].Depth -= _config.PointGap;
            }
        }

        //得到最大最小延迟
        public void GetMaxMinDelay(ref float maxDelay, ref float minDelay)
        {
            float delay = 0;
            // On an empty list the ref arguments keep whatever values the caller passed in.
            if (_points.Count < 1) return;
            // Both bounds start at the first delay, so a value can only be below the minimum or
            // above the maximum, and else-if is enough.
            maxDelay = minDelay = _points[0].PwDelayTime;
            foreach (CPPTPointData p in _points)
            {
                delay = p.PwDelayTime;
                if (delay < minDelay)
                {
                    minDelay = delay;
                }
                else if (delay > maxDelay)
                {
                    maxDelay = delay;
                }
            }
        }

        /// <summary>
        /// 得到地层中的最大速度
        /// </summary>
        /// <returns></returns>
        public float GetMaxVelocity()
        {
            // Each speed is the depth span over the time span times 1000, and 3000 is used when a
            // layer's time span is zero. Layer 0 from depth 0 to 10 over time 0 to 5 gives 2000;
            // if layer 1 gives 1500, the result is twice the larger, 4000.
            if (_layers.Data.Count < 2)
                return 3000;
            //首段波速
            float v1 = 0;
            //下段波速
            float v2 = 0;
            if (_layers.Data[0].EndTime - _layers.Data[0].StartTime == 0)
            {
                v1 = 3000;
            }
            else
            {
                v1 = (_layers.Data[0].EndDepth - _layers.Data[0].StartDepth) / (_layers.Data[0].EndTime - _layers.Data[0].StartTime) * 1000;
            }

            if (_layers.Data[1].EndTime - _layers.Data[1].StartTime == 0)
            {
                v2 = 3000;
            }
            else
            {
                v2 = (_layers.Data[1].EndDepth - _layers.Data[1].StartDepth) / (_layers.Data[1].EndTime - _layers.Data[1].StartTime) * 1000;
            }
            return (v1 > v2 ? v1 : v2) * 2;
        }

        //得到最大波时
        public float GetMaxTime()
        {
            // Starting at 0 means an empty list, or one with only negative times, returns 0.
            float maxTime = 0;
            for (int i = 0; i < _points.Count; i++)
            {
                if (maxTime < _points[i].PwTime)
                {
                    maxTime = _points[i].PwTime;
                }
            }
            return maxTime;
        }

        //插入一个点，1插入到序列中，0正常插入
        public bool InsertPoint(int pointIndex, int type = 0)
        {
            // Type 1 moves every point up to the insert position shallower by one gap, so the
            // first point's depth must exceed the gap; otherwise nothing is inserted and false is
            // returned.
            if (type == 1 && _points[0].Depth <= _config.PointGap)
            {
                return false;
            }
            // The copy has the source's Index, Depth, layer and delay but zero samples, and it
            // shares the source's InstParam object.
            CPPTPointData item = new CPPTPointData(_points[pointIndex]);
            if (type == 0)
            {
                // Type 0 puts the copy after pointIndex and pushes it and every later point one
                // gap deeper. Depths 1.0, 1.5 with gap 0.5 and pointIndex 0 become 1.0, 1.5, 2.0.
                _points.Insert(pointIndex + 1, item);
                for (int i = pointIndex + 1; i < _points.Count; i++)
                {
                    _points[i].Index++;
                    _points[i].Depth += _config.PointGap;

                }
                // The loop above also raised the copy's Index, so it is set here to its actual
                // position.
                item.Index = pointIndex + 1;
            }
            else if (type == 1)
            {
                // Type 1 puts the copy before pointIndex and raises the copy and all points above
                // it by one gap. Depths 1.0, 1.5 with gap 0.5 and pointIndex 1 become 0.5, 1.0,
                // 1.5.
                _points.Insert(pointIndex, item);
                for (int i = 0; i < pointIndex + 1; i++)
                {
                    _points[i].Depth -= _config.PointGap;
                }

                for (int i = pointIndex + 1; i < _points.Count; i++)
                {
                    _points[i].Index++;

                }
                item.Index = pointIndex;
            }
            else
            {
                // Any other type inserts before pointIndex and deepens only the points after the
                // copy, which keeps the source's depth. Depths 1.0, 1.5 with pointIndex 1 become
                // 1.0, 1.5, 2.0.
                _points.Insert(pointIndex, item);
                for (int i = pointIndex + 1; i < _points.Count; i++)
                {
                    _points[i].Index++;
                    _points[i].Depth += _config.PointGap;
                }
                item.Index = pointIndex;
            }
            return true;
        }

        //粘贴一个点
        public void PastePoint(int copyDirection, int curDirection, int pointIdx)
        {
            IDataObject iData = Clipboard.GetDataObject();
            List<float> datas = null;
            // Only text clipboard content is read, and it must be the JSON list of floats written
            // by CopyPoint.
            if (iData.GetDataPresent(DataFormats.Text))
            {
                string json = (string)iData.GetData(DataFormats.Text);
                datas = JsonHelp.DeserializeObject<List<float>>(json);
            }

            // When the clipboard has no text or the list is empty, the point is left as it was.
            if (datas == null || datas.Count == 0) return;

            // Copies no more than SampleLen values and no more than the clipboard holds, so a
            // shorter list overwrites only the leading samples.
            for (int i = 0; i < _fileInf.SampleLen && i < datas.Count; i++)
            {
                _points[pointIdx].Data[i] = datas[i];
            }
        }

        //傅立叶变换
        public void Psd(int pointIdx, int direction, int freqRefine, CPPTPointData point)
        {
            // Works on the selected point's current Data, with any clears or pastes included, and
            // passes the caller's point's Data as the second list.
            _alogrithm.Psd(_points[pointIdx].Data, point.Data, _fileInf.SampleLen, freqRefine);
        }

        /// <summary>
        /// Undoes shifts, clears and pastes by zeroing the shift and copying SrcData back over the
        /// first SampleLen samples of Data.
        /// </summary>
        public void RecoveryPointData(int pointIndex)
        {
            _points[pointIndex].MoveLRCounter = 0;
            for (int i = 0; i < _fileInf.SampleLen; i++)
            {
                _points[pointIndex].Data[i] = _points[pointIndex].SrcData[i];
            }
        }

        #region 私有方法

        //排序
        //深度相同则按序号排序
        //采用冒泡算法
        private void SortPoints()
        {
            // Bubble sort by depth that stops after the first pass with no swap. It swaps only
            // when a depth is strictly greater, so equal depths keep the order they had after
            // loading.
            bool isEnd = false;
            int i = 0;
            for (i = 1; i < _points.Count && !isEnd; i++)
            {
                isEnd = true;
                for (int j = 0; j < _points.Count - i; j++)
                {
                    if (_points[j].Depth > _points[j + 1].Depth)
                    {
                        isEnd = false;
                        CPPTPointData tmp = _points[j];
                        _points[j] = _points[j + 1];
                        _points[j + 1] = tmp;
                    }
                }
            }

            // After sorting, Index is reset to the list position 0..n-1, which the edit methods
            // rely on when they shift indexes.
            for (i = 0; i < _points.Count; i++)
            {
                _points[i].Index = i;
            }
        }
        #endregion
    }

    /// <summary>
    /// One measuring point. SrcData holds the samples as loaded and Data holds the edited samples
    /// shown and saved.
    /// </summary>
    [Serializable]
    public class CPPTPointData
    {
        public int Index;              //序号
        public CPPTInstParam InstParam = new CPPTInstParam();    //仪器参数
        public float Depth;            //深度
        public int SoilLayerIndex;    //地层序号
        public float PwTime;           //波时
        public float PwAdjTime;      //调整后波时
        public float PwDelayTime;     //延时
        public float PwSpeed;         //波速
        public List<float> SrcData = new List<float>();      //数据
        public List<float> Data = new List<float>();      //数据
        /// <summary>
        /// Set only by the constructors; it does not follow later changes to Data's size.
        /// </summary>
        private int length;
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        public float MoveLRCounter;   //左右移动计数器,向左为正，右为负

        public CPPTPointData() { }
        //length 需要构造点的长度
        public CPPTPointData(int index, int len)
        {
            Index = index;
            length = len;
            for (int i = 0; i < len; i++)
            {
                SrcData.Add(0);
                Data.Add(0);
            }
            MoveLRCounter = 0;
        }

        /// <summary>
        /// 复制一个点
        /// </summary>
        public CPPTPointData(CPPTPointData copyPoint)
        {
            // Samples are not copied and both lists are zero-filled to Length. PwTime, PwAdjTime,
            // PwSpeed and MoveLRCounter keep their defaults, and InstParam is the same object as
            // the source's.
            Index = copyPoint.Index;
            InstParam = copyPoint.InstParam;
            Depth = copyPoint.Depth;
            SoilLayerIndex = copyPoint.SoilLayerIndex;
            PwDelayTime = copyPoint.PwDelayTime;
            length = copyPoint.Length;
            for (int i = 0; i < length; i++)
            {
                SrcData.Add(0);
                Data.Add(0);
            }
        }

        //得到波形的最大Y值
        public float GetMaxY(int direction)
        {
            // Returns the largest absolute sample, so a wave of -5 and 3 gives 5; an empty Data
            // gives 0.
            float mMax = 0;
            float fTmp = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                fTmp = Math.Abs(Data[i]);
                if (fTmp > mMax)
                {
                    mMax = fTmp;
                }
            }
            return mMax;
        }
    }
    [Serializable]
    public class CLayer
    {
        public float StartDepth;       //开始深度
        public float StartTime;        //开始时间
        public float EndDepth;         //结束深度
        public float EndTime;           //结束时间	
        public float Speed;				//波速    

        public CLayer() { }
        /// <summary>
        /// Depths and times are rounded to two decimals before dividing. Depth 2 to 12 over time 4
        /// to 9 gives 10 / 5 * 1000 = 2000, a zero time span gives 3000, and a negative result is
        /// set to 0.
        /// </summary>
        public void CalSpeed()
        {
            float sp = 0;
            if ((EndTime - StartTime) == 0)
            {
                sp = 3000;
            }
            else
            {
                double ed = Math.Round(EndDepth, 2);
                double sd = Math.Round(StartDepth, 2);
                double et = Math.Round(EndTime, 2);
                double st = Math.Round(StartTime, 2);
                sp = (float)((ed - sd) / (et - st) * 1000);
            }
            if (sp < 0) sp = 0;
            Speed = sp;
        }
    }
    [Serializable]
    public class CPPTLayerList
    {
        public int PileLevel;  //灌注桩持力层段数
        public CPPTLayerList() { }
        /// <summary>
        /// With no defects Desc is reset to its default text; otherwise it is rebuilt from scratch
        /// with one sentence per defect, depths written to two decimals.
        /// </summary>
        public void CreateDesc()
        {
            int len = DefectData.Count;
            if (len == 0)
            {
                Desc = "桩身完整";
                return;
            }
            Desc = "";
            for (int i = 0; i < len; i++)
            {
                Desc += string.Format("深度{0:F2}m至{1:F2}m有缺陷；", DefectData[i].StartDepth, DefectData[i].EndDepth);
            }
        }
        public string Desc = "桩身完整";
        /// <summary>
        /// Data holds the soil layers, of which CPPTData uses only the first two, while DefectData
        /// holds the defect spans that CreateDesc describes.
        /// </summary>
        public List<CLayer> Data = new List<CLayer>();
        public List<CLayer> DefectData = new List<CLayer>();
    }

    //后台配置
    [Serializable]
    public class CPPTSysConfig
    {
        public int ListWavePageCount;
        public int WaveMoveLRStep;
        public int WaveMultipleUnit;
        public int JudgeMethod;  //评价方法
        public int FreqRefine; //FFT精度
        /// <summary>
        /// The 2.5 is replaced in the constructor by the configured value.
        /// </summary>
        public double HatchPatternScale = 2.5;
        public CPPTSysConfig()
        {
            // Each key must be present and numeric in appSettings, because int.Parse and
            // double.Parse throw on a missing or malformed value.
            string str = System.Configuration.ConfigurationManager.AppSettings["listWavePageCount"];
            ListWavePageCount = int.Parse(str);
            str = System.Configuration.ConfigurationManager.AppSettings["waveMoveLRStep"];
            WaveMoveLRStep = int.Parse(str);
            str = System.Configuration.ConfigurationManager.AppSettings["waveMultipleUnit"];
            WaveMultipleUnit = int.Parse(str);
            str = System.Configuration.ConfigurationManager.AppSettings["freqRefine"];
            FreqRefine = int.Parse(str);
            str = System.Configuration.ConfigurationManager.AppSettings["hatchPatternScale"];
            HatchPatternScale = double.Parse(str);
        }
        public void Save()
        {
            // Writes to the executable's own configuration file; each key must already exist
            // there, since the indexer does not add new entries.
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cfa.AppSettings.Settings["listWavePageCount"].Value = ListWavePageCount.ToString();
            cfa.AppSettings.Settings["waveMoveLRStep"].Value = WaveMoveLRStep.ToString();
            cfa.AppSettings.Settings["waveMultipleUnit"].Value = WaveMultipleUnit.ToString();
            cfa.AppSettings.Settings["freqRefine"].Value = FreqRefine.ToString();
            // ToString and double.Parse both use the current culture, so the value reads back in
            // the same culture that wrote it.
            cfa.AppSettings.Settings["hatchPatternScale"].Value = HatchPatternScale.ToString();
            cfa.Save();
        }
    }

    //当前操作数据缓存
    [Serializable]
    class COperateBuf
    {
        public CPPTData PptData;       //工程数据
        public CPPTSysConfig SysConfig;   //系统配置
        //当前点索引
        public int CurPointIndex;
        //当前操作的方向
        public int CurDirection;
        //当前点波形类型：0 = 自然波， 1 = 放大波
        public int PointWaveType;
        //当前波形放大倍数
        public int WaveExpandMultiple;
        //波形反转标记
        public bool WaveReverse;
        //当前波形放大倍数 HHT检测
        public float WaveExpandMultipleHHT;
    }
    //触发设置
    [Serializable]
    public class CPPTXyzParam
    {
        public float Trigger;
        public float LowPass;
        public float HighPass;
        public float Zoom = 1;
        /// <summary>
        /// Sets the trigger value; the filters start at 0 and Zoom starts at 1.
        /// </summary>
        public CPPTXyzParam(float trig)
        {
            Trigger = trig;
        }
    }

    //控制仪参数
    [Serializable]
    public class CPPTInstParam
    {
        public int TriggerSensorType;          // 触发传感器类型020-加速度计; 040-速度计; 080-应变筒; 0C0-加速度Hi-G。单击
        public int TriggerChn;                    // 触发通道 010-X通道;020-Y( Z)通道。单击
        public int TriggerLevel = 1;              // 触发档位。下拉框
        /// <summary>
        /// The three channels start with trigger values 1, 2 and 3.
        /// </summary>
        public CPPTXyzParam X = new CPPTXyzParam(1);
        public CPPTXyzParam Y = new CPPTXyzParam(2);
        public CPPTXyzParam Z = new CPPTXyzParam(3);
    }

    //地质参数
    [Serializable]
    public class CPPTSoilParam
    {
    }

    //工程参数
    [Serializable]
    public class CPPTJobParam
    {
        public string PrjName = "";				//工程名称			
        public string TestCompany = "";			//检测单位
        public string Tester = "";				//检测人		
        public string TestTime = "";				//检测时间		
    }
    //钻孔参数
    [Serializable]
    public class CPPTHoleParam
    {
        public string HoleNum = "";			//孔号
        public float topElevation;          //孔口高程
        public float BottomElevation;				//孔底高程	
        public float Depth;						//孔深	 
        public float StableWaterLevel;			//稳定水位	
        public string DrillStartTime = "";		//钻进开始	
        public string DrillEndTime = "";			//钻进结束	
        public string WaterMeasureTime = "";		//测水时间	
        public float XPos;	//桩XY坐标
        public float YPos;
        public float D1; //管直径
        public float D2;
    }

    //测试参数
    [Serializable]
    public class CPPTSettingParam
    {
        public int Strength;               //发射电压强度 0--低压1--中压2--高压
        public float StartDepth;           //起始深度		
        public float PointGap;             //采样间距		
        public float TvsDistance;          //换能器距离	
        public float TvsHeight;            // 换能器高度
        public int TestType;               //检测方式 0--单孔 1--跨孔
        /// <summary>
        /// The point editing in CPPTData uses the header's SampleLen in CPPTFileInfo, not this
        /// value.
        /// </summary>
        public int SampleLen;              //采样点数      
        public float PwSampleInterval;     //采样间隔		
        public float PwDelay;              //延时			
        public float MaxVelocity;          //试验中的最大速度
        public CPPTJobParam JobInfo = new CPPTJobParam();
        public CPPTHoleParam HoleInfo = new CPPTHoleParam();
        public CPPTInstParam InstInfo = new CPPTInstParam();
        public int SoilType = 1;          //曲线计算方式
    }
    //文件信息
    [Serializable]
    public class CPPTFileInfo
    {
        /// <summary>
        /// Filled from the file header by the reader; SampleLen here sets how many samples each
        /// point method reads or writes.
        /// </summary>
        public string FileType;	   //文件类型标志

        public int FileVer;        //文件结构定义版本

        public int PointCount;     //所有点的数量
        public int SoilCount;      //地层序列的数量
        //每个点采样数据的数量
        public int SampleLen;		 //波数据点数

    }
}
