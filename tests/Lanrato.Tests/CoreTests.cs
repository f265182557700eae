using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrato;
using Xunit;

namespace Lanrato.Tests
{
    /// <summary>
    /// The computing core, driven as Model_Setting drives it: X, Y, Z, W columns and a model object.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// Passed by ref to the variogram and kriging jobs, which report through them.
        /// </summary>
        private ToolStripStatusLabel label;
        private ToolStripProgressBar progress;

        public CoreTests()
        {
            // The label and the bar sit on a strip, as in a window, before any job reports through
            // them.
            StatusStrip strip = new StatusStrip();
            label = new ToolStripStatusLabel("Ready");
            progress = new ToolStripProgressBar();
            progress.Tag = "";
            strip.Items.Add(label);
            strip.Items.Add(progress);
        }

        /// <summary>
        /// DataColumns 0 to 3 read X, Y, Z and W from the first four columns of each row.
        /// </summary>
        private static LanratoObject model()
        {
            LanratoObject gd = new LanratoObject();
            gd.DataFilter = new LanratoData();
            gd.DataFilter.DataColumns = new int[] { 0, 1, 2, 3 };
            gd.OutCome = new LanratoViewer();
            gd.Process = new LanratoProcessor();
            return gd;
        }

        /// <summary>
        /// Ordinary kriging with the linear variogram gamma(h) = h, one search sector and a radius of 10.
        /// </summary>
        private static LanratoObject krigingModel(int gridX, double x2)
        {
            LanratoObject gd = model();
            LanratoKriging k = new LanratoKriging();
            k.VarModel = 0; k.C0 = 0; k.C = 1; k.A = 0;
            // gridX nodes along X and one node along Y.
            k.Grid = new Point(gridX, 1);
            k.SectionsNo = 1;
            k.SearchSectors = 1;
            k.DataInSectors = 2;
            k.SearchRadius = 10;
            k.ModelRectX1 = 0; k.ModelRectX2 = x2;
            k.AEllipse = new Ellipsoid(0, 0, 10, 10, 10);
            k.C0Ellipse = new Ellipsoid(0, 0, 0, 0, 0);
            k.CEllipse = new Ellipsoid(0, 0, 1, 1, 1);
            gd.Process.KrigingSettings = k;
            return gd;
        }

        /// <summary>
        /// Samples lie one unit apart along X, at Y = Z = 0, with W as given.
        /// </summary>
        private static double[,] line(params double[] w)
        {
            double[,] data = new double[w.Length, 4];
            for (int i = 0; i < w.Length; i++)
            {
                data[i, 0] = i;
                data[i, 3] = w[i];
            }
            return data;
        }

        [Fact]
        public void HistogramRelativeCumulativeEndsAtAHundred()
        {
            LanratoObject gd = model();
            gd.Process.HystoSettings = new LanratoHystogram { GroupsNo = 5, HystoType = HystogramType.RelativeCumulativeFrequency };
            new Hystogram(line(0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10), ref gd);
            // 11 values in 5 groups: the first four groups hold two values each, 200 / 11 %
            // apiece, and the last holds three, the maximum among them.
            double[] expected = { 200 / 11.0, 400 / 11.0, 600 / 11.0, 800 / 11.0, 100 };
            double[] got = Array.ConvertAll(gd.Process.ProcessOutput.OutDots, d => d.Y);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], got[i], 6);
        }

        [Fact]
        public void ProbabilityPlotSortsTheValues()
        {
            LanratoObject gd = model();
            gd.Process.HystoSettings = new LanratoHystogram { GroupsNo = 2, HystoType = HystogramType.ProbabilityPlot };
            new Hystogram(line(3, 1, 2), ref gd);
            // A probability plot takes one group per value, whatever count was asked for.
            Assert.Equal(3, gd.Process.HystoSettings.GroupsNo);
            Assert.Equal(new double[] { 1, 2, 3 }, Array.ConvertAll(gd.Process.ProcessOutput.OutDots, d => d.X));
        }

        private LanratoObject variogram(double[,] data, Action<LanratoVariogram> set, int id = 0)
        {
            LanratoObject gd = model();
            gd.ID = id;
            LanratoVariogram v = new LanratoVariogram();
            // Direction 90 from north runs along X, where line places its samples; SearchLagTol is
            // a percentage of the lag.
            v.HSearchDirect = 90; v.HSearchDirectTol = 10;
            v.VSearchDirect = 0; v.VSearchDirectTol = 10;
            v.HSearchLag = 1; v.SearchLagTol = 10; v.MaxLagNum = 3;
            v.ModelType = 0; v.FittingPrecision = 3;
            gd.Process.VarioSettings = v;
            set(v);
            new Variogram(data, ref gd, ref label, ref progress);
            return gd;
        }

        [Fact]
        public void VariogramReadsLogAndIndicatorValuesAndGivesTheDataBack()
        {
            double[,] data = line(1, 10, 100, 1000, 10000);
            LanratoObject gd = variogram(data, v => v.ReadDataAsLog = true);
            // The logs run 0 to 4, so each of the n pairs at lag k differs by k: gamma = n k^2 /
            // 2n, giving 0.5, 2 and 4.5.
            Assert.Equal(new double[] { 0.5, 2, 4.5 }, Array.ConvertAll(gd.Process.ProcessOutput.OutDots, d => Math.Round(d.Y, 9)));
            // Reading the values as logs leaves the caller's array holding its own values.
            Assert.Equal(1000, data[3, 3]);

            gd = variogram(line(0, 1, 2, 3, 4), v => { v.ReadDataAsIndic = true; v.Thresh = 2; });
            // Indicators 0 0 1 1 1: one of the four unit pairs differs.
            Assert.Equal(0.125, gd.Process.ProcessOutput.OutDots[0].Y);
        }

        [Fact]
        public void VariogramDirectionLeavesOutPairsAcrossIt()
        {
            double[,] data = { { 0, 0, 0, 0 }, { 1, 0, 0, 1 }, { 0, 1, 0, 5 } };
            LanratoObject gd = variogram(data, v => { v.MaxLagNum = 1; v.HSearchDirect = 0; });
            // Only the north-south pair (0,0)-(0,1) is taken.
            Assert.Equal(12.5, gd.Process.ProcessOutput.OutDots[0].Y);
            // W counts the pairs in the lag.
            Assert.Equal(1, gd.Process.ProcessOutput.OutDots[0].W);

            // A pair 3 east, 4 north and 5 up lies 36.87 degrees from north in plan, and 45 up.
            // (A cross validation's ID, -1, asks no question when a lag holds no pair.)
            data = new double[,] { { 0, 0, 0, 0 }, { 3, 4, 5, 2 } };
            gd = variogram(data, v =>
            {
                v.MaxLagNum = 1; v.HSearchLag = 5; v.VSearchLag = 5;
                v.HSearchDirect = 37; v.HSearchDirectTol = 5; v.VSearchDirect = 45; v.VSearchDirectTol = 5;
            }, -1);
            Assert.Equal(1, gd.Process.ProcessOutput.OutDots[0].W);
            // One pair differing by 2: gamma = 2^2 / 2.
            Assert.Equal(2, gd.Process.ProcessOutput.OutDots[0].Y, 9);

            // A lag with no pair takes the one before it, also in a cross validation, which asks
            // nothing: so the line through them is fitted to numbers.
            gd = variogram(new double[,] { { 0, 0, 0, 0 }, { 1, 0, 0, 1 }, { 5, 0, 0, 3 } }, v => v.MaxLagNum = 2, -1);
            Assert.Equal(0.5, gd.Process.ProcessOutput.OutDots[1].Y);
            // Lags 1 and 2 both hold 0.5, so the fitted line is flat and C is 0.
            Assert.Equal(0, gd.Process.VarioSettings.C, 9);
        }

        private double krigeAtOrigin(double[,] data, Action<LanratoKriging> set)
        {
            LanratoObject gd = krigingModel(1, 1);
            set(gd.Process.KrigingSettings);
            new Kriging(data, ref gd, ref label, ref progress);
            // The one node of the grid, at the origin.
            return gd.Process.ProcessOutput.SectionGrids[0, 0, 0].W;
        }

        [Fact]
        public void KrigingSearchKeepsTheNearestSamplesWithinTheRadius()
        {
            // East and west of the node at the origin, and one far to the north.
            double[,] data = { { 1, 0, 0, 10 }, { -1, 0, 0, 30 }, { 0, 5, 0, 1000 } };
            // A third sample lets the far 1000 into the estimate.
            Assert.NotEqual(20, krigeAtOrigin(data, k => k.DataInSectors = 3), 3);
            // The two nearest samples lie at equal distance, so 10 and 30 weigh alike and give 20.
            Assert.Equal(20, krigeAtOrigin(data, k => k.DataInSectors = 2), 9);
            // A radius of 2 leaves the far sample out even when three samples are allowed.
            Assert.Equal(20, krigeAtOrigin(data, k => { k.DataInSectors = 3; k.SearchRadius = 2; }), 9);
        }

        [Fact]
        public void KrigingSearchByEllipsoidAndSectors()
        {
            double[,] data = { { 3, 0, 0, 30 }, { 0, 3, 0, 90 } };
            // Both samples lie 3 away and weigh alike: (30 + 90) / 2.
            Assert.Equal(60, krigeAtOrigin(data, k => { }), 9);

            // The search ellipsoid is long east-west and one unit wide: the sample north is out.
            data = new double[,] { { 3, 0, 0, 30 }, { 0, 3, 0, 1000 }, { -3, 0, 0, 50 } };
            Assert.Equal(40, krigeAtOrigin(data, k =>
            {
                k.DataInSectors = 3;
                k.SearchFromEllip = true;
                k.AEllipse = new Ellipsoid(90, 0, 10, 1, 1);
            }), 9);

            // Four sectors of one sample each: the two samples east share a sector.
            data = new double[,] { { 1, 0, 0, 30 }, { 2, 0, 0, 0 }, { -1, 0, 0, 90 } };
            // The east sector keeps its nearest sample, 30, and drops the 0 at 2: (30 + 90) / 2.
            Assert.Equal(60, krigeAtOrigin(data, k => { k.SearchSectors = 4; k.DataInSectors = 1; }), 9);
        }

        [Fact]
        public void StatisticParamFigures()
        {
            StatisticParam s = new StatisticParam(new double[] { 5, 1, 4, 2, 3 });
            Assert.Equal(5, s.N);
            Assert.Equal(new double[] { 1, 5, 3 }, new[] { s.Min, s.Max, s.Average });
            // Values 1 to 5: the variance divides by n - 1, 10 / 4 = 2.5.
            Assert.Equal(Math.Sqrt(2.5), s.StdDev, 9);
            Assert.Equal(0, s.Sqewness, 9);
            // The fourth moment over the squared second, both divided by n, less 3: 6.8 / 4 - 3.
            Assert.Equal(-1.3, s.Kurtosis, 9);
            Assert.Equal(Math.Sqrt(2.5) / 3, s.CV, 9);
            Assert.Equal(new double[] { 2, 3, 4 }, new[] { s.Val25, s.Val50, s.Val75 });
            // The sum and the sum of squares of the values.
            Assert.Equal(new[] { 15.0, 55.0 }, new[] { s.ZX, s.ZX2 });
            Assert.Equal(11, s.Perc.Length);
            // Eleven percentiles at 0, 10, ... 100 %; the one at 10 % lies 0.4 of the way from 1
            // to 2.
            Assert.Equal(1.4, s.Perc[1], 9);
            Assert.Equal(5, s.Perc[10]);
        }
    }
}
