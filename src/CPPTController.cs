/*
 * Drives analysis of one loaded project. It holds a CPPTData with its points, a CPPTSysConfig and
 * a stateless CPPTAlogrithm, and it tracks the current point, direction, check area and display
 * multiples. Wave edits such as filtering, negation, shifting, smoothing, clearing, copy and
 * paste, insert and delete act on the current point or on all points, mostly by forwarding to
 * CPPTData or CPPTAlogrithm. Undo and redo keep snapshots of data, config and view state in two
 * bounded lists; SaveOperate records the present state, so it belongs before any change that
 * should be undoable. Most members dereference PptData, which stays null when no file name or a
 * file without points is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorreDex
{
    public class CPPTController
    {
        public CPPTAlogrithm Alogrithm;     // 算法
        public CPPTSysConfig SysConfig;     // 系统分析配置
        public CPPTData PptData;        // 工程数据

        /// <summary>
        /// Set by the CurPointIndex setter to the index it replaces, as well as through
        /// LastPointIndex.
        /// </summary>
        private int _lastPointIndex;    // 上个点索引
        private int _curPointIndex; // 当前点索引
        /// <summary>
        /// Direction that was current at CopyPoint; PastePoint passes it together with the current
        /// direction.
        /// </summary>
        private int _copyDirection;
        private int _curDirection = (int)EDirection.EDirectionZ;  // 当前方向
        private int _pointWaveType; // 当前点波的类型: 0-原始波,1-滤波波
        /// <summary>
        /// Whole-step display multiple. Expand caps it at 5 and Compress stops it at 0.
        /// </summary>
        private int _waveExpandMultiple;    // 波形放大倍数
        /// <summary>
        /// Fractional multiple for the HHT view. It starts at 1 and moves by 0.3 per Expand or
        /// Compress, with a cap of 4.
        /// </summary>
        private float _waveExpandMultipleHHT = 1;   // 波形放大倍数
        private bool _waveReverse;  // 波形正反判断
        private int _curCheckArea;  // 当前检波区域
        /// <summary>
        /// Stays at -1 until a layer lookup sets it, and GetMidPointOfDepth uses it as a point
        /// index.
        /// </summary>
        private int _midIndex = -1; // 中间索引

        /// <summary>
        /// History lists with the newest snapshot at the end.
        /// </summary>
        private List<COperateBuf> _undoBuf = new List<COperateBuf>();
        private List<COperateBuf> _redoBuf = new List<COperateBuf>();
        /// <summary>
        /// Limit used when trimming both history lists.
        /// </summary>
        private int _maxRecordCnt = 10;

        public CPPTAnalyseLog AnalyseLog
        {
            get
            {
                if (PptData != null)
                {
                    return PptData.AnalyseLog;
                }
                return null;
            }
        }

        public int LastPointIndex
        {
            get { return _lastPointIndex; }
            set { _lastPointIndex = value; }
        }

        public int CurPointIndex
        {
            get { return _curPointIndex; }
            set 
            { 
                // Remembers the previous index on every assignment, even when the same value is
                // assigned again.
                _lastPointIndex = _curPointIndex;
                _curPointIndex = value; 
            }
        }

        public int CopyDirection
        {
            get { return _copyDirection; }
            set { _copyDirection = value; }
        }

        public int CurDirection
        {
            get { return _curDirection; }
            set { _curDirection = value; }
        }

        public int PointsCount
        {
            get { return PptData.Points.Count(); }
        }

        public float MaxDepth
        {
            // Depth of the last point in the list.
            get { return PptData.Points[PointsCount - 1].Depth; }
        }

        public float SampleInteval
        {
            // Writes through to the project config, so the interval applies to every point.
            get { return PptData.Config.PwSampleInterval; }
            set { PptData.Config.PwSampleInterval = value; }
        }

        public int SampleLen
        {
            get { return PptData.FileInf.SampleLen; }
        }

        // 当前点延时
        public float CurPointDelay
        {
            get { return PptData.Points[CurPointIndex].PwDelayTime; }
            set { PptData.Points[CurPointIndex].PwDelayTime = value; }
        }

        // 当前点深度
        public float CurPointDepth
        {
            get { return PptData.Points[CurPointIndex].Depth; }
        }

        // 点波类型
        public int PointWaveType
        {
            get { return _pointWaveType; }
            set { _pointWaveType = value; }
        }

        // 是否可压缩（波形显示大小）
        public bool CanCompress
        {
            get
            {
                // True while samples shown per expand step exceed 256. At a multiple of 0 there is
                // nothing left to compress.
                return PptData == null || this._waveExpandMultiple == 0 ? false : (PptData.FileInf.SampleLen / this._waveExpandMultiple > 256);
            }
        }

        // 波形放大倍数
        public int WaveExpandMultiple
        {
            get { return this._waveExpandMultiple; }
            set { this._waveExpandMultiple = value; }
        }

        // HHT中，波形放大倍数
        public float WaveExpandMultipleHHT
        {
            get { return this._waveExpandMultipleHHT; }
            set { this._waveExpandMultipleHHT = value; }
        }

        // 是否反相位
        public bool WaveIsReverse
        {
            get { return _waveReverse; }
            set { _waveReverse = value; }
        }

        public float CurPointSpeed
        {
            get { return PptData.Points[CurPointIndex].PwSpeed; }
        }

        public float CurPointTime
        {
            get { return PptData.Points[CurPointIndex].PwTime; }
        }

        public int CurCheckArea
        {
            get { return _curCheckArea; }
            set { _curCheckArea = value; }
        }

        public int CurMidIndex
        {
            get { return _midIndex; }
            set { _midIndex = value; }
        }

        public bool AutoCal = true;

        public CPPTController(string swtFileName)
        {
            Alogrithm = new CPPTAlogrithm();
            SysConfig = new CPPTSysConfig();            

            // With no file name the controller has no data, and members that read PptData cannot
            // be used.
            if (string.IsNullOrEmpty((swtFileName)))
            {
                PptData = null;
                return;
            }

            // A file that yields zero points is treated as invalid just below, leaving PptData
            // null.
            PptData = new CPPTData(swtFileName);            // 加载文件
            
            // 文件无效
            if (PointsCount == 0)
            {
                PptData = null;
                return;
            }

            // 搜索整层的中间点作为分析界面开启的第一个点
            // 层条件存在及有效
            if (PptData.Layers != null && PptData.Layers.Data.Count > 0)
            {
                // 层为文件中第一层的深度
                GetPointDepthOfDepth(PptData.Layers.Data[0].EndDepth, 1);
            }
        }

        /// <summary>
        /// Alogrithm and PptData are taken by reference, so edits through either controller reach
        /// the same data. Undo and redo history, the reverse flag and the copy direction start
        /// fresh, and LastPointIndex ends up as the default 0.
        /// </summary>
        public CPPTController(CPPTController ctrl)
        {
            Alogrithm = ctrl.Alogrithm;
            PptData = ctrl.PptData;
            CurCheckArea = ctrl.CurCheckArea;
            CurDirection = ctrl.CurDirection;
            CurPointIndex = ctrl.CurPointIndex;
            // PptData and CurPointIndex must be assigned before this line, because the setter
            // writes into the current point of the shared data.
            CurPointDelay = ctrl.CurPointDelay;
            CurMidIndex = ctrl.CurMidIndex;
            PointWaveType = ctrl.PointWaveType;
            SampleInteval = ctrl.SampleInteval;
            SysConfig = ctrl.SysConfig;
            WaveExpandMultiple = ctrl.WaveExpandMultiple;
            WaveExpandMultipleHHT = ctrl.WaveExpandMultipleHHT;
            AutoCal = ctrl.AutoCal;
        }
     
        // 保存工程文件
        public bool SaveFile(string fileName)
        {
            // Refreshes the stored point count before writing, since inserts and deletes change
            // the list.
            PptData.FileInf.PointCount = PointsCount;
            return PptData.SaveFile(fileName);
        }

        public float GetXAxisScale(ref float startTime)
        {
            float maxVal = 0, minVal = 0;
            PptData.GetMaxMinDelay(ref maxVal, ref minVal);
            startTime = minVal;
            // Right edge of the time axis: the largest delay plus the trace length
            // SampleLen·SampleInteval divided by the HHT multiple. For example, max delay 10, 1024
            // samples, interval 0.5 and multiple 2 give 10 + 256 = 266, while startTime receives
            // the smallest delay.
            return maxVal + SampleLen * SampleInteval / WaveExpandMultipleHHT;
        }

        // 滤波
        public void Filter(int val, bool isLowPass, bool isCurPoint)
        {
            // val is the cutoff handed unchanged to the algorithm. isCurPoint limits filtering to
            // the current point; otherwise each point is filtered in place in turn.
            int count = PointsCount;
            if (isLowPass)
            {
                if (isCurPoint)
                {
                    LowPassFilter(val, _curPointIndex);
                }
                else
                {
                    for (int i=0; i < count; ++i)
                    {
                        LowPassFilter(val, i);
                    }
                }
                return;
            }

            if (isCurPoint)
            {
                HighPassFilter(val, _curPointIndex);
            }
            else
            {
                for (int i = 0; i < count; ++i)
                {
                    HighPassFilter(val, i);
                }
            }
        }

        // 低通滤波
        void LowPassFilter(int val, int pointIdx)
        {
            // SampleInteval is multiplied by 1000 before it reaches the filters, which combine it
            // with 1000000.
            Alogrithm.LHFilter(true, PptData.Points[pointIdx].Data, SampleInteval * 1000, val);
        }

        // 高通滤波
        void HighPassFilter(int val, int pointIdx)
        {
            Alogrithm.LHFilter(false, PptData.Points[pointIdx].Data, SampleInteval * 1000, val);
        }

        // 频谱
        public void Psd(CPPTPointData point)
        {
            // Uses the current point, the current direction and the configured refinement.
            PptData.Psd(_curPointIndex, _curDirection, 
                SysConfig.FreqRefine, point);
        }

        // 波形取反
        public void ReversalWave(bool isAll = false)
        {
            // Every branch negates samples the same way, so direction and check area do not change
            // the result. With isAll every point is negated, otherwise only the current one, and
            // applying it twice restores the data.
            if (CurDirection == (int)EDirection.EDirectionZ)
            {
                if (CurCheckArea == (int)EPPTChartPart.EUp)
                {
                    if (isAll)
                    {
                        for (int i = 0; i < PptData.Points.Count; ++i)
                        {
                            for (int j = 0; j < PptData.Points[i].Length; ++j)
                            {
                                PptData.Points[i].Data[j] = -PptData.Points[i].Data[j];
                            }
                        }
                        return;
                    }
                    else
                    {
                        for (int j = 0; j < PptData.Points[CurPointIndex].Length; ++j)
                        {
                            PptData.Points[CurPointIndex].Data[j] = -PptData.Points[CurPointIndex].Data[j];
                        }
                    }
                    
                }
                else
                {
                    if (isAll)
                    {
                        for (int i = 0; i < PptData.Points.Count; ++i)
                        {
                            for (int j = 0; j < PptData.Points[i].Length; ++j)
                            {
                                PptData.Points[i].Data[j] = -PptData.Points[i].Data[j];
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < PptData.Points[CurPointIndex].Length; ++j)
                        {
                            PptData.Points[CurPointIndex].Data[j] = -PptData.Points[CurPointIndex].Data[j];
                        }
                    }
                }
            }
            else
            {
                if (CurCheckArea == (int)EPPTChartPart.EUp)
                {
                    if (isAll)
                    {
                        for (int i = 0; i < PptData.Points.Count; ++i)
                        {
                            for (int j = 0; j < PptData.Points[i].Length; ++j)
                            {
                                PptData.Points[i].Data[j] = -PptData.Points[i].Data[j];
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < PptData.Points[CurPointIndex].Length; ++j)
                        {
                            PptData.Points[CurPointIndex].Data[j] = -PptData.Points[CurPointIndex].Data[j];
                        }
                    }
                }
                else
                {
                    if (isAll)
                    {
                        for (int i = 0; i < PptData.Points.Count; ++i)
                        {
                            for (int j = 0; j < PptData.Points[i].Length; ++j)
                            {
                                PptData.Points[i].Data[j] = -PptData.Points[i].Data[j];
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < PptData.Points[CurPointIndex].Length; ++j)
                        {
                            PptData.Points[CurPointIndex].Data[j] = -PptData.Points[CurPointIndex].Data[j];
                        }
                    }
                }
            }
        }

        // 波形相反处理
        public void ReverseWave(bool isAll = false)
        {
            // Does nothing in the Z direction. In any other direction it negates the current
            // point, or every point with isAll, whatever the check area.
            if (CurDirection != (int)EDirection.EDirectionZ)
            {
                if (CurCheckArea == (int)EPPTChartPart.EUp)
                {
                    if (isAll)
                    {
                        for (int k = 0; k < PptData.Points.Count; ++k)
                        {
                            for (int i = 0; i < PptData.Points[k].Length; ++i)
                            {
                                PptData.Points[k].Data[i] = -PptData.Points[k].Data[i];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < PptData.Points[CurPointIndex].Length; ++i)
                        {
                            PptData.Points[CurPointIndex].Data[i] = -PptData.Points[CurPointIndex].Data[i];
                        }
                    }
                }
                else
                {
                    if (isAll)
                    {
                        for (int k = 0; k < PptData.Points.Count; ++k)
                        {
                            for (int i = 0; i < PptData.Points[k].Length; ++i)
                            {
                                PptData.Points[k].Data[i] = -PptData.Points[k].Data[i];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < PptData.Points[CurPointIndex].Length; ++i)
                        {
                            PptData.Points[CurPointIndex].Data[i] = -PptData.Points[CurPointIndex].Data[i];
                        }
                    }
                }
            }
        }

        // 左移波形
        public void MoveLeft(bool isAll = false)
        {
            // A left move is the configured step negated.
            MoveWaves(-SysConfig.WaveMoveLRStep, isAll);
        }

        // 右移波形
        public void MoveRight(bool isAll = false)
        {
            MoveWaves(SysConfig.WaveMoveLRStep, isAll);
        }

        // Moves the counter by the step: every point with isAll, else the current one.
        private void MoveWaves(int step, bool isAll)
        {
            int first = isAll ? 0 : CurPointIndex;
            int last = isAll ? PointsCount - 1 : CurPointIndex;
            for (int i = first; i <= last; ++i)
            {
                PptData.Points[i].MoveLRCounter += step;
            }
        }

        // 清空当前点波形起跳
        public void ClearWaveFront(int seqIdx)
        {
            PptData.ClearPointsFront(_curPointIndex, seqIdx, _curDirection);
        }

        // 清空当前点波形结尾
        public void ClearWaveBehind(int seqIdx)
        {
            PptData.ClearPointsBehind(_curPointIndex, seqIdx, _curDirection);
        }

        // 放大波形
        public void Expand()
        {
            // Each call raises both multiples: the integer one by 1 up to 5, and the HHT one by
            // 0.3 up to 4, for example 1, 1.3, 1.6 … 3.7, then 4.
            _waveExpandMultiple ++;
            _waveExpandMultiple = Math.Min(_waveExpandMultiple, 5);

            _waveExpandMultipleHHT += (float)0.3;
            _waveExpandMultipleHHT = Math.Min(_waveExpandMultipleHHT, 4);
        }

        // 压缩波形
        public void Compress()
        {
            if (_waveExpandMultiple > 0)
            {
                _waveExpandMultiple--;
            }

            // The integer multiple stops at 0, and the HHT multiple drops by 0.3 only while it is
            // above 0.7, so it never falls below about 0.4.
            if (_waveExpandMultipleHHT > (float)0.7) {
                _waveExpandMultipleHHT -= (float)0.3;
            }
        }

        // 波形翻转
        public void Reverse()
        {
            // Toggles only the display flag; unlike ReversalWave, it leaves sample data unchanged.
            if (_waveReverse)
            {
                _waveReverse = false;
            }
            else
            {
                _waveReverse = true;
            }
        }

        // 复制检波点
        public void CopyPoint()
        {
            PptData.CopyPoint(_curPointIndex);
            // Records the source direction so that a later PastePoint can pass it along with the
            // target direction.
            _copyDirection = _curDirection;
        }
        
        // 粘贴检波点
        public void PastePoint()
        {
            PptData.PastePoint(_copyDirection, _curDirection,
                _curPointIndex);
        }

        // 操作
        // 保存工程当前分析操作
        public void SaveOperate()
        {
            if(PptData == null)
            {
                return;
            }
     
            // Snapshots the view state together with clones of the data and config.
            COperateBuf opBuf = new COperateBuf();
            opBuf.CurPointIndex = CurPointIndex;
            opBuf.CurDirection = CurDirection;
            opBuf.PointWaveType = this._pointWaveType;
            opBuf.WaveExpandMultiple = this._waveExpandMultiple;
            opBuf.WaveExpandMultipleHHT = this._waveExpandMultipleHHT;
            opBuf.WaveReverse = this._waveReverse;
            opBuf.PptData = JALBENEXGlobal.Clone<CPPTData>(PptData);
            opBuf.SysConfig = JALBENEXGlobal.Clone <CPPTSysConfig>(SysConfig);
            // A new operation empties the redo list.
            _redoBuf.Clear();
            _undoBuf.Add(opBuf);

            // 超出部分直接删除
            if(_undoBuf.Count > _maxRecordCnt)
            {
                // Keeps at most _maxRecordCnt entries by dropping the oldest.
                _undoBuf.RemoveAt(0);
            }
        }

        // 撤销工程操作
        public bool UndoOperate()
        {
            if(_undoBuf.Count == 0)
            {
                return false;
            }
            // 重做buf
            COperateBuf opBuf = new COperateBuf();

            // 当超出最大使用数，删除首部内容（即最过时的）
            if(_redoBuf.Count > _maxRecordCnt)
            {
                // Trimming happens before the add, so the redo list can reach _maxRecordCnt + 1
                // entries.
                _redoBuf.RemoveAt(0);
            }

            // 保存当前状态
            opBuf.CurPointIndex = CurPointIndex;
            opBuf.CurDirection = CurDirection;
            opBuf.PointWaveType = _pointWaveType;
            opBuf.WaveExpandMultiple = _waveExpandMultiple;
            opBuf.WaveExpandMultipleHHT = _waveExpandMultipleHHT;
            opBuf.WaveReverse = _waveReverse;
            opBuf.PptData = JALBENEXGlobal.Clone<CPPTData>(PptData);
            opBuf.SysConfig = JALBENEXGlobal.Clone<CPPTSysConfig>(SysConfig);
            // The present state goes onto the redo list before the newest undo snapshot is
            // applied.
            _redoBuf.Add(opBuf);

            // 应用undo状态
            opBuf = _undoBuf[_undoBuf.Count - 1];

            // 恢复工作点
            CurPointIndex = opBuf.CurPointIndex;
            CurDirection = opBuf.CurDirection;
            _pointWaveType = opBuf.PointWaveType;
            _waveExpandMultiple = opBuf.WaveExpandMultiple;
            _waveExpandMultipleHHT = opBuf.WaveExpandMultipleHHT;
            _waveReverse = opBuf.WaveReverse;

            // 恢复swt数据
            PptData = JALBENEXGlobal.Clone<CPPTData>(opBuf.PptData);
            SysConfig = JALBENEXGlobal.Clone<CPPTSysConfig>(opBuf.SysConfig);

            // 移除已完成的记录
            _undoBuf.RemoveAt(_undoBuf.Count - 1);
            return true;
        }

        // 重做工程操作
        public bool RedoOperate()
        {
            if (_redoBuf.Count == 0)
            {
                return false;
            }
            // undo内存块
            COperateBuf opBuf = new COperateBuf();

            // Mirrors UndoOperate: the present state goes onto the undo list, and the newest redo
            // entry is applied and removed. Unlike SaveOperate, this leaves the rest of the redo
            // list intact.
            if(_undoBuf.Count > _maxRecordCnt)
            {
                _undoBuf.RemoveAt(0);
            }

            // 保存当前状态
            opBuf.CurPointIndex = CurPointIndex;
            opBuf.CurDirection = CurDirection;
            opBuf.PointWaveType = _pointWaveType;
            opBuf.WaveExpandMultiple = _waveExpandMultiple;
            opBuf.WaveExpandMultipleHHT = _waveExpandMultipleHHT;
            opBuf.WaveReverse = _waveReverse;
            opBuf.PptData = JALBENEXGlobal.Clone<CPPTData>(PptData);
            opBuf.SysConfig = JALBENEXGlobal.Clone<CPPTSysConfig>(SysConfig);
            _undoBuf.Add(opBuf);

            // 应用设置
            opBuf = _redoBuf[_redoBuf.Count - 1];

            CurPointIndex = opBuf.CurPointIndex;
            CurDirection = opBuf.CurDirection;
            _pointWaveType = opBuf.PointWaveType;
            _waveExpandMultiple = opBuf.WaveExpandMultiple;
            _waveExpandMultipleHHT = opBuf.WaveExpandMultipleHHT;
            _waveReverse = opBuf.WaveReverse;
            PptData = JALBENEXGlobal.Clone<CPPTData>(opBuf.PptData);
            SysConfig = JALBENEXGlobal.Clone<CPPTSysConfig>(opBuf.SysConfig);

            // 移除已完成的记录
            _redoBuf.RemoveAt(_redoBuf.Count - 1);
            return true;
        }

        // 取工程undo操作数
        public int GetUndoOpCnt()
        {
            return _undoBuf.Count;
        }

        // 取工程redo操作数
        public int GetRedoOpCnt()
        {
            return _redoBuf.Count;
        }

        // 恢复
        public void Recovery(bool onlyCurPoint)
        {
            if(onlyCurPoint)
            {
                // Without onlyCurPoint every point is restored, one index at a time.
                PptData.RecoveryPointData(_curPointIndex);
            }
            else
            {
                for(int i=0; i < PointsCount; ++i)
                {
                    PptData.RecoveryPointData(i);
                }
            }
        }

        #region algorithm

        public void Smooth()
        {
            // The copy gives the 7-sample average unmodified input while results are written into
            // the live point. The loop refreshes the copy's first SampleLen samples, and the first
            // and last three samples keep their values.
            CPPTPointData bufData = new CPPTPointData(PptData.Points[_curPointIndex]);
            for (int j = 0; j < PptData.FileInf.SampleLen; j++)
            {
                float tmpData = PptData.Points[_curPointIndex].Data[j];
                bufData.Data[j] = tmpData;
            }
            Alogrithm.Smooth(bufData.Data, PptData.Points[_curPointIndex].Data);
        }

        // 在当前索引位置前插入一列
        /// <summary>
        /// 插入检波点
        /// </summary>
        /// <param name="type">0 代表插入空点 1代表插入平均值</param>
        public bool InsertPoint(int type = 0)
        {
            return PptData.InsertPoint(_curPointIndex, type);
        }

        public void DeletePoint()
        {
            // The last remaining point is never deleted.
            if (PointsCount == 1)
            {
                return;
            }

            PptData.DeletePoint(_curPointIndex);

            // When the deleted point was at the end, the index moves back to the new last point;
            // for example, 5 points at index 4 become 4 points at index 3. LastPointIndex is not
            // changed here.
            if (_curPointIndex == PointsCount)
            {
                _curPointIndex--;
            }
        }

        // 通过深度获取点索引
        public int GetPointIndexOfDepth(float depth)
        {
            int idx = 0;
            // Linear search for the nearest depth, where only a strictly smaller difference wins,
            // so ties keep the earlier point. For example, depths 1, 2 and 3 with target 2.5 give
            // index 1.
            float minSubDepth = Math.Abs(depth - PptData.Points[0].Depth);
            for (int i = 0; i < PointsCount; ++i)
            {
                float tmp = Math.Abs(depth - PptData.Points[i].Depth);
                if (tmp < minSubDepth)
                {
                    idx = i;
                    minSubDepth = tmp;
                }
            }
            return idx;
        }

        public float GetPointDepthOfDepth(float depth, int formType)
        {
            // Snaps a depth to the nearest point's depth. formType 1 also stores that point as the
            // middle index, which the constructor uses with the first layer's end depth.
            int nvalue = GetPointIndexOfDepth(depth);
            if ( nvalue < 0)
            {
                nvalue = 0;
            }

            switch (formType)
            {
                case 1:
                    _midIndex = nvalue;
                    break;
            }

            return PptData.Points[nvalue].Depth;
        }

        public float GetMidPointOfDepth()
        {
            // Needs CurMidIndex to have been set to a valid point first.
            return  PptData.Points[_midIndex].Depth;
        }

        // 计算数据点修正时间
        public void CalPointsAdjTime()
        {
            float pointDepth = 0;
            float time = 0;
            for (int i = 0; i < PointsCount; ++i)
            {
                pointDepth = PptData.Points[i].Depth;
                time = PptData.Points[i].PwTime;
                // Recomputes each point's PwAdjTime from its own PwTime and depth with the project
                // config, overwriting earlier values.
                PptData.Points[i].PwAdjTime = Alogrithm.GetAmendTime(time, pointDepth, PptData.Config);
            }
        }

        #endregion

    }

}
