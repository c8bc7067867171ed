using System;

namespace CALDERA
{
    /// <summary>
    /// The sample curves that the curve-fitting window QuXianChuLi fits (TDChuLi and
    /// TongDaoXiangQing also copy Data). The recorded curves are not in the tree, so these are
    /// sampled from the Gaussian model that the windows fit (offset plus peak) with a small fixed
    /// ripple; each fit has a known answer.
    /// </summary>
    public static class TestData
    {
        /// <summary>采样间隔(秒)</summary>
        public const double DT = 0.1;
        /// <summary>第一个采样点的时间(秒)</summary>
        public const double T0 = 0.0;
        /// <summary>200点: 偏移0.2, 峰高1.5, 峰位90, 宽度18</summary>
        public static readonly double[] Data = GaoSi(200, 0.2, 1.5, 90, 18);
        /// <summary>300点: 偏移0.05, 峰高0.8, 峰位160, 宽度35</summary>
        public static readonly double[] Data3 = GaoSi(300, 0.05, 0.8, 160, 35);

        private static double[] GaoSi(int n, double offset, double height, double mean, double sigma)
        {
            double[] data = new double[n];
            for (int i = 0; i < n; i++)
            {
                data[i] = offset + height * Math.Exp(-(i - mean) * (i - mean) / (2 * sigma * sigma)) + 0.01 * Math.Sin(1.7 * i);
            }
            return data;
        }
    }
}
