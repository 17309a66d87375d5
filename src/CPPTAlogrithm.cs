/*
 * Provides signal and elastic-parameter helpers for per-point wave samples. These cover a
 * travel-time correction for source offset, a 7-sample moving average, second-order recursive low-
 * and high-pass filters, a power spectrum and Poisson ratio and modulus formulas. LHFilter picks
 * one filter, and both filters rewrite the given list in place. Psd copies samples into a
 * zero-padded buffer through GetPriData, runs the in-place radix-2 DataFFT on real and imaginary
 * arrays, then writes magnitudes. The class keeps no state between calls, so its methods can be
 * used in any order.
 */
using System;
using System.Collections.Generic;


namespace TorreDex
{
    public class MousePosInfo
    {
        public float Depth;
        /// <summary>
        /// Both coordinates stay at -100 when the parameterless constructor is used.
        /// </summary>
        public int X = -100;
        public int Y = -100;

        public MousePosInfo()
        {
        }

        public MousePosInfo(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    [Serializable]
    public class CPPTAlogrithm
    {
        // 计算修正时间，过滤其它波的影响
        public float GetAmendTime(float srcTime, float pointDepth, CPPTSettingParam config)
        {
            float pointDepthTmp = pointDepth;
            float distanceTmp = config.TvsDistance;
            // Scales the time by vertical depth over slant distance sqrt(d²+h²). For example, time
            // 10, depth 3 and TvsDistance 4 give 10*3/5 = 6; depth and distance both zero give
            // 0/0.
            return (float)(srcTime * pointDepthTmp / System.Math.Sqrt(distanceTmp * distanceTmp + pointDepthTmp * pointDepthTmp));
        }

        // 计算修正时间，恢复前一波的影响
        public float GetTime(float adjTime, float pointDepth, CPPTSettingParam config)
        {
            // TvsHeight is added to the depth here but not in GetAmendTime, so the two are exact
            // inverses only when TvsHeight is zero.
            float pointDepthTmp = config.TvsHeight + pointDepth;
            float distanceTmp = config.TvsDistance;
            // Multiplies by slant over vertical: adjTime 6, total depth 3 and distance 4 give
            // 6*5/3 = 10. A total depth of zero divides by zero.
            return (float)(adjTime * System.Math.Sqrt(distanceTmp * distanceTmp + pointDepthTmp * pointDepthTmp) / pointDepthTmp);
        }

        // 平滑处理
        public void Smooth(List<float> src, List<float> dst)
        {
            // The window spans i-3..i+3, so the first and last three dst entries are left as they
            // were, and nothing is written with fewer than 7 samples. dst must be at least as long
            // as src; if src and dst are the same list, already averaged values feed later
            // windows.
            for (int i = 3; i < src.Count - 3; i++)
            {
                dst[(i)] = (src[(i - 3)] + src[(i - 2)] + src[(i - 1)] 
                    + src[(i)] + src[(i + 1)] + src[(i + 2)] + src[(i + 3)]) / 7;
            }
        }

        // 滤波
        public void LHFilter(bool isLowPass, List<float> data, float interval, int lpVal)
        {
            // The same lpVal is the cutoff for either filter, and interval is the sample period
            // that both filters combine with 1000000.
            if (isLowPass)
            {
                // 低通滤波
                LowPassFilter(data, interval, lpVal);
                return;
            }

            // 高通滤波
            HighPassFilter(data, interval, lpVal);
        }

        // 低通滤波器
        void LowPassFilter(List<float> listY, float cycle, int lpVal)
        {
            // cnt：滤波点数，0~2048
            int cnt = listY.Count;

            // PI值
            float pi = System.Convert.ToSingle(Math.PI);

            // 采样频率
            double frequency = 1000000.0f / cycle;

            // 转换为Double类型
            double d2Temp = System.Convert.ToDouble(lpVal);

            // 临时变量及系数计算
            double tmp = frequency * frequency + pi * pi * d2Temp * d2Temp + 1.41421356 * pi * d2Temp * frequency;
            // Coefficients of a second-order recursive low pass with damping √2 (1.41421356), from
            // sample rate fs and cutoff fc. With K = fs² + π²fc² + √2πfc·fs, the feedback terms
            // are (2fs² − 2π²fc²)/K and (fs² + π²fc² − √2πfc·fs)/K, and the input gain is π²fc²/K.
            float cutLowPass1 = System.Convert.ToSingle((2 * frequency * frequency - 2 * pi * pi * d2Temp * d2Temp) / tmp);
            float cutLowPass2 = System.Convert.ToSingle((frequency * frequency + pi * pi * d2Temp * d2Temp - 1.41421356 * pi * d2Temp * frequency) / tmp);
            float cutLowPass3 = System.Convert.ToSingle(pi * pi * d2Temp * d2Temp / tmp);

            // 滤波处理
            float lpTmp0 = listY[0], lpTmp1 = listY[1], lpTmp2;
            // listY[i-1] and listY[i-2] already hold outputs, so the raw inputs are carried in
            // lpTmp0..2 for the 1-2-1 input term. The first two samples pass through unchanged,
            // and a list shorter than two throws when listY[1] is read.
            for (int i = 2; i < cnt; ++i)
            {
                lpTmp2 = listY[i];
                listY[i] = -cutLowPass2 * listY[i - 2] + cutLowPass1 * listY[i - 1] + cutLowPass3 * (lpTmp0 + lpTmp1 * 2 + lpTmp2);
                lpTmp0 = lpTmp1;
                lpTmp1 = lpTmp2;
            }
        }

        // 高通滤波器
        void HighPassFilter(List<float> listY, float cycle, int hpVal)
        {
            // cnt：滤波点数，0~2048
            int cnt = listY.Count;

            // PI值
            float pi = System.Convert.ToSingle(Math.PI);

            float fDfreBand = System.Convert.ToSingle(hpVal), fCutTmp, fCutDenom, fCutHPassA0, fCutHPassA1, fCutHPassA2;

            // Pre-warped tangent of π·fc·T with T = cycle/1000000; for example, fc 100 and cycle
            // 1000 give tan(0.1π) ≈ 0.325. A cutoff near half the sample rate makes the tangent
            // grow without bound.
            fCutTmp = System.Convert.ToSingle(Math.Tan(pi * fDfreBand * cycle / 1000000.0f));

            // 计算高通滤波器系数
            fCutDenom = System.Convert.ToSingle(fCutTmp * fCutTmp + 1.41421356 * fCutTmp + 1);
            // With t the tangent and D = t² + √2t + 1, A0 = (2 − 2t²)/D, A1 = (t² + 1 − √2t)/D and
            // A2 = 1/D drive the recurrence below.
            fCutHPassA0 = -(2 * fCutTmp * fCutTmp - 2) / fCutDenom;
            fCutHPassA1 = System.Convert.ToSingle((fCutTmp * fCutTmp + 1 - 1.41421356 * fCutTmp) / fCutDenom);
            fCutHPassA2 = 1 / fCutDenom;

            // 滤波前两点
            float fHpTmp0 = listY[0], fHpTmp1 = listY[1], fHpTmp2;

            // 滤波运算
            listY[0] = fCutHPassA2 * listY[0];
            // Seeds the first two outputs from the terms that exist before a full history: y0 =
            // A2·x0 and y1 = A0·y0 + A2·(x1 − 2x0), with x0 read from the saved copy because
            // listY[0] is already overwritten.
            listY[1] = fCutHPassA0 * listY[0] + fCutHPassA2 * (listY[1] - 2 * fHpTmp0);

            for (int i = 2; i < cnt; ++i)
            {
                fHpTmp2 = listY[i];
                // Same pattern as the low pass: raw inputs stay in fHpTmp0..2, and the input term
                // x[i-2] − 2x[i-1] + x[i] is the second difference.
                listY[i] = -fCutHPassA1 * listY[i - 2] + fCutHPassA0 * listY[i - 1] + fCutHPassA2 * (fHpTmp0 - 2 * fHpTmp1 + fHpTmp2);
                fHpTmp0 = fHpTmp1;
                fHpTmp1 = fHpTmp2;
            }
        }

        // 功率谱计算
        public void Psd(List<float> src, List<float> dest, int len, int freqRefine)
        {
            // 数据预留点
            int nLen = len;

            // Each array holds 2·len + 2 floats, and DataFFT works on the first 2·len of them.
            float[] dataSrc = new float[2 * nLen + 2], dataDest = new float[2 * nLen + 2], dataRe = new float[2 * nLen + 2];

            // 提取原始数据
            GetPriData(src, ref  dataSrc, len, freqRefine);

            // Clears the imaginary part so that the transform sees a purely real signal.
            for (int i = 0; i < 2 * nLen; ++i)
            {
                dataDest[i] = 0;
            }

            // 功率谱
            DataFFT(ref  dataSrc, ref  dataDest, len);

            // 计算幅值
            for (int i = 0; i < len; ++i)
            {
                // Magnitude sqrt(re² + im²) of the first len bins, the lower half of the
                // 2·len-point spectrum. dest must already hold at least len entries.
                dest[i] = (float)System.Math.Sqrt(dataSrc[i] * dataSrc[i] + dataDest[i] * dataDest[i]);
            }
        }

        // 填补原始数据
        void GetPriData(List<float> Input, ref float[] Output, int len, int freqRefine)
        {
            // 临时数组
            float[] Ex = new float[len];

            long j, i, m, p, nextj;

            int nLeft, nRight;

            long nBias = 0;
            long nN = len;
            long nScale = freqRefine;
            p = 0;
            j = len;
            m = 2 * len;

            // 超出原始数据范围，通过差值填补 
            if (j > 2 * len)
            {
                p = 0;
                for (i = 0; i < m; ++i)
                {
                    nextj = nBias + i * nScale * (j - 1) / m;
                    if (nextj >= nN)
                    {
                        break;
                    }
                    else
                    {
                        nLeft = (int)nextj;
                        nRight = (int)(nextj + 1);
                        float diff = Input[nRight] - Input[nLeft];
                        Output[i] = Input[nLeft] + diff * (nextj - nLeft);
                        p++;
                    }
                }

                // 须后补零
                if (p < m)
                {
                    for (i = p; i < m; ++i)
                    {
                        Output[i] = 0;
                    }
                    return;
                }
            }
            else
            {
                p = 0;

                for (i = 0; i < m; ++i)
                {
                    // Output i takes input i·freqRefine until that index reaches len, and the rest
                    // of the 2·len outputs are zero-filled. For example, len 4 and freqRefine 2
                    // give x0, x2, then six zeros; a freqRefine of 0 makes every output equal x0.
                    nextj = nBias + i * nScale;
                    if (nextj >= nN)
                    {
                        break;
                    }

                    Output[i] = Input[(int)(nBias + i * nScale)];
                    p++;
                }

                if (p < m)
                {
                    for (i = p; i < m; ++i)
                    {
                        Output[i] = 0;
                    }
                }
            }

            return;
        }

        // FFT 
        public void DataFFT(ref float[] WaveR, ref float[] WaveI, int len)
        {
            long i, j, k, m, Li, Lk, l, nMNM, nMwm;
            float t1, t2, cm, sm, Pr, Pi, Ar, Ai, Br, Bi;
            float Sqrt = 1;
            long n = 2 * len;
            // The loop counts the doublings of l needed to reach n, which is log2 of n rounded up
            // and capped at 15; for example, len 512 gives n 1024 and m 10. The passes and the
            // reordering below assume n is a power of two.
            m = 0;
            l = 1;
            int nTemp = 0;

            // 计算位数
            while (nTemp == 0 && m <= 14)
            {
                if (l < n)
                {
                    l <<= 1;
                    m += 1;
                }
                else
                {
                    nTemp = 1;
                }
            }

            // Decimation-in-frequency passes: pass k pairs elements Lk = 2^(m−k−1) apart within
            // blocks of Li = 2·Lk, going from the widest span down to 1.
            for (k = 0; k < m; ++k)
            {
                Li = (long)Math.Pow(2.0, (m - k));
                Lk = Li / 2;

                t1 = 1;
                t2 = 0;
                cm = (float)Math.Cos(Math.PI / (Lk));
                // Twiddle step e^(−iπ/Lk). Sqrt is fixed at 1, so the negative sine gives a
                // forward transform.
                sm = (float)(Sqrt * -Math.Sin((Math.PI) / Lk));

                for (j = 0; j < Lk; j++)
                {
                    i = j;

                    while (i < n)
                    {
                        nMNM = i + Lk;
                        Ar = WaveR[i] + WaveR[nMNM];
                        Ai = WaveI[i] + WaveI[nMNM];

                        Br = WaveR[i] - WaveR[nMNM];
                        Bi = WaveI[i] - WaveI[nMNM];

                        // Butterfly: the upper element keeps the sum, and the lower element gets
                        // the difference times the current twiddle (t1 + i·t2).
                        WaveR[nMNM] = Br * t1 - Bi * t2;
                        WaveI[nMNM] = Br * t2 + Bi * t1;

                        WaveR[i] = Ar;
                        WaveI[i] = Ai;

                        i += Li;
                    }

                    // Advances the twiddle one step by complex multiplication with (cm, sm).
                    Pr = t1 * cm - t2 * sm;
                    Pi = t1 * sm + t2 * cm;

                    t1 = Pr;
                    t2 = Pi;
                }
            }

            // 重新置位
            nMwm = n / 2;
            nMNM = n - 1;

            // Bit-reversal reordering that puts the outputs back in natural frequency order. j is
            // the 1-based reversed partner of i, and swapping only when i ≤ j exchanges each pair
            // once.
            j = 1;
            for (i = 1; i <= nMNM; ++i)
            {
                if (i <= j)
                {
                    Pr = WaveR[j - 1];
                    Pi = WaveI[j - 1];
                    WaveR[j - 1] = WaveR[i - 1];
                    WaveI[j - 1] = WaveI[i - 1];
                    WaveR[i - 1] = Pr;
                    WaveI[i - 1] = Pi;
                }

                k = nMwm;
                while (k < j)
                {
                    j -= k;
                    k /= 2;
                }

                j += k;
            }
        }

        // 计算泊松比
        public float CalPoissonRatio(float sSpeed, float pSpeed)
        {
            float fRet = 0;
            // Returns 0 when either speed is zero or the two speeds are equal.
            if (sSpeed == 0 || pSpeed == 0)
            {
                fRet = 0;
            }
            else if (sSpeed != pSpeed)
            {
                // (Vp²/2 − Vs²)/(Vp² − Vs²); for example, Vp 2 and Vs 1 give (2 − 1)/(4 − 1) ≈
                // 0.333.
                fRet = (pSpeed * pSpeed /2 - sSpeed * sSpeed) / (pSpeed * pSpeed - sSpeed * sSpeed);
            }
            return fRet;
        }

        // 计算杨氏模量
        public float CalEd(float vcoef, float capacity, float pSpeed)
        {
            float fRet = 0;
            // ρVp²(1+ν)(1−2ν)/(1−ν), scaled by 1/1000000. For example, ν 0.25, capacity 2000 and
            // Vp 1000 give 1.25e9/0.75/1e6 ≈ 1666.7; ν equal to 1 returns 0.
            float tmp = (1 + vcoef) * (1 - 2 * vcoef) * capacity * pSpeed * pSpeed;
            if (vcoef != 1)
            {
                fRet = tmp / (1 - vcoef) / 1000000;
            }
            return fRet;
        }

        // 计算剪切模量
        public float CalGd(float vcoef, float ecoef)
        {
            // E/(2(1+ν)); for example, E 1666.7 and ν 0.25 give about 666.7. A ν of −1 divides by
            // zero.
            return ecoef / 2 / (1 + vcoef);
        }
    }

    // 工程日志
    [Serializable]
    public class CPPTAnalyseLog
    {
        public CPPTAnalyseLog()
        {

        }
    }
}
