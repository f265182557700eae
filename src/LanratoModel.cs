using System;
using System.Drawing;

namespace Lanrato
{
    /// <summary>
    /// A sample or an output point: X, Y, Z coordinates, the value W and a label S.
    /// </summary>
    [Serializable]
    public class LanratoPoint
    {
        public double X;
        public double Y;
        public double Z;
        public double W;
        public string S;

        public LanratoPoint(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public LanratoPoint(double x, double y, double z, double w) : this(x, y, z)
        {
            W = w;
        }

        public LanratoPoint(double x, double y, double z, double w, string s) : this(x, y, z, w)
        {
            S = s;
        }
    }

    /// <summary>
    /// A node of the kriging grid with, per search sector, the indexes (Data) and distances (Dist)
    /// of the nearest samples; Tag counts the samples taken.
    /// </summary>
    public class LanratoGridPoint
    {
        public double X;
        public double Y;
        public double Z;
        public double W;
        public int[,] Data;
        public double[,] Dist;
        public LanratoPoint[,] Posts;
        public int Tag;

        public LanratoGridPoint(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }
    }

    /// <summary>
    /// An ellipsoid of anisotropy or search: direction and dip in degrees and the three semi-axes.
    /// </summary>
    [Serializable]
    public class Ellipsoid
    {
        public int Direction;
        public int Dip;
        public double A;
        public double B;
        public double C;

        public Ellipsoid()
        {
        }

        public Ellipsoid(int direction, int dip, double a, double b, double c)
        {
            Direction = direction; Dip = dip; A = a; B = b; C = c;
        }
    }

    /// <summary>
    /// What a process gives: the points to draw, a curve, the grids of a 3D model and its statistics.
    /// </summary>
    [Serializable]
    public class LanratoOutput
    {
        public LanratoPoint[] OutDots;
        public LanratoPoint[] OutCurve;
        public LanratoPoint[,,] SectionGrids;
        public string[] StatisticalParams;
        public int OutID;
        public double WUserMax;
        public double WUserMin;
    }

    /// <summary>
    /// A post map or a cross validation plot: it has no settings of its own.
    /// </summary>
    [Serializable]
    public class LanratoPlot
    {
    }

    [Serializable]
    public class LanratoHystogram
    {
        public int GroupsNo;
        public HystogramType HystoType;
    }

    [Serializable]
    public class LanratoVariogram
    {
        public int HSearchDirect;
        public int HSearchDirectTol;
        public int VSearchDirect;
        public int VSearchDirectTol;
        public double HSearchLag;
        public double VSearchLag;
        /// <summary>
        /// A percentage of the lag.
        /// </summary>
        public int SearchLagTol;
        public int MaxLagNum;
        public bool ReadDataAsLog;
        public bool ReadDataAsIndic;
        public bool Standardize;
        public double Thresh = double.NaN;
        public int ModelType;
        public bool Mannualomdel;
        public double C0;
        public double C;
        public double A;
        public int FittingPrecision;
    }

    [Serializable]
    public class LanratoKriging
    {
        public int VarModel;
        /// <summary>
        /// 0 physical, 1 log-normal, 2 indicator values.
        /// </summary>
        public int KrgModel;
        public Ellipsoid AEllipse;
        public Ellipsoid C0Ellipse;
        public Ellipsoid CEllipse;
        public Point Grid;
        public int SectionsNo;
        /// <summary>
        /// The search that the settings dialog shows for a new model: 4 sectors of 6 data each.
        /// </summary>
        public int SearchSectors = 4;
        public int DataInSectors = 6;
        /// <summary>
        /// A percentage of the data area.
        /// </summary>
        public int Margin;
        public bool VarianceModel;
        public bool BackTransform;
        public bool Standardize;
        public double Thresh = double.NaN;
        public Point BlockSize;
        public bool CoeffFromEllip;
        public bool RandThresh;
        public bool VarFromEllip;
        public bool SearchFromEllip;
        public bool UseAllData;
        public bool RemoveOutlies;
        public double C0;
        public double C;
        public double A;
        public double SearchRadius;
        public double ModelRectX1;
        public double ModelRectY1;
        public double ModelRectX2;
        public double ModelRectY2;
        public LanratoPoint[] A_Rose;
        public LanratoPoint[] C0_Rose;
        public LanratoPoint[] C_Rose;
        public LanratoPoint[] IndicVars;
        public LanratoPoint SpecifiedPoint;
        public bool Simulation;
        public double BaseLeveL;
        public bool Section;
        public string SectionSource;
        public double[] Levels;
    }

    [Serializable]
    public class LanratoMultiModel
    {
        public Point Grid;
        public string Equation;
        public string SourceData;
        public bool NaNToO;
        public double[] Levels;
    }

    public enum DotType
    {
        Circle, Cross, Diamond, FilledCircle, FilledDiamond, FilledRectangle, FilledTriangle, Plus, Rectangle, Star, Triangle
    }

    public enum FontsStyle
    {
        Regular, Bold, Italic, BoldItalic
    }

    public enum HystogramType
    {
        Frequency, CumulativeFrequency, RelativeFrequency, RelativeCumulativeFrequency, ProbabilityPlot, NormalizeProbabilityPlot
    }

    public enum LineType
    {
        Solid, Dash, Dot, DashDot, DashDotDot
    }

    public enum ModedDrawingType
    {
        Topographic, SolidTopographic, ColorImage
    }
}
