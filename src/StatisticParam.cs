using System;

namespace Lanrato
{
    /// <summary>
    /// The statistics of a data set: count, range, moments, quartiles and deciles, and the sums
    /// ZX (of the values) and ZX2 (of their squares).
    /// </summary>
    public class StatisticParam
    {
        public int N;
        public double Min;
        public double Max;
        public double Average;
        public double StdDev;
        public double Sqewness;
        public double Kurtosis;
        public double CV;
        public double Val25;
        public double Val50;
        public double Val75;
        public double ZX;
        public double ZX2;
        /// <summary>
        /// The deciles: Perc[i] is the i*10 percent value, Perc[0] the minimum and Perc[10] the maximum.
        /// </summary>
        public double[] Perc = new double[11];

        public StatisticParam(double[] data)
        {
            N = data.Length;
            double[] sorted = (double[])data.Clone();
            Array.Sort(sorted);
            for (int i = 0; i < N; i++)
            {
                ZX += data[i];
                ZX2 += data[i] * data[i];
            }
            Average = ZX / N;
            double m2 = 0, m3 = 0, m4 = 0;
            for (int i = 0; i < N; i++)
            {
                double d = data[i] - Average;
                m2 += d * d;
                m3 += d * d * d;
                m4 += d * d * d * d;
            }
            m2 /= N; m3 /= N; m4 /= N;
            // The sample standard deviation; the shape figures come from the moments, and the
            // kurtosis is taken in excess of the normal distribution's 3.
            StdDev = N > 1 ? Math.Sqrt(m2 * N / (N - 1)) : 0;
            Sqewness = m2 > 0 ? m3 / Math.Pow(m2, 1.5) : 0;
            Kurtosis = m2 > 0 ? m4 / (m2 * m2) - 3 : 0;
            CV = StdDev / Average;
            Min = N > 0 ? sorted[0] : double.NaN;
            Max = N > 0 ? sorted[N - 1] : double.NaN;
            Val25 = percentile(sorted, 0.25);
            Val50 = percentile(sorted, 0.5);
            Val75 = percentile(sorted, 0.75);
            for (int i = 0; i < Perc.Length; i++)
                Perc[i] = percentile(sorted, i / 10.0);
        }

        /// <summary>
        /// The value at fraction p of the sorted data, interpolated between the two nearest ranks.
        /// </summary>
        private static double percentile(double[] sorted, double p)
        {
            if (sorted.Length == 0) return double.NaN;
            double pos = p * (sorted.Length - 1);
            int low = (int)Math.Floor(pos);
            int high = Math.Min(low + 1, sorted.Length - 1);
            return sorted[low] + (pos - low) * (sorted[high] - sorted[low]);
        }
    }
}
