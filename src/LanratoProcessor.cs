/*
 * Holds one processing job's settings and output in seven public fields, and copies another job's
 * settings into them field by field. Each Copy method writes onto the object already held in the
 * matching field instead of assigning a new object, so that field must be non-null before the
 * call. The kriging copy rebuilds its ellipsoids, points and point arrays so the two jobs do not
 * share them. The output copy clones arrays only shallowly, and the multi-model copy assigns
 * Levels directly.
 */
using System;
using System.Drawing;
using CPI.Plot3D;

namespace Lanrato
{
    # region process params
    /// <summary>
    /// Formatter-based serialization needs this attribute on the class and also needs every field's
    /// type to be serializable.
    /// </summary>
    [Serializable]
    public class LanratoProcessor
    {
        /// <summary>
        /// No copy method in this class writes PlotSettings or CrossSettings.
        /// </summary>
        public LanratoPlot PlotSettings;
        public LanratoPlot CrossSettings;
        public LanratoHystogram HystoSettings;
        public LanratoVariogram VarioSettings;
        public LanratoKriging KrigingSettings;
        public LanratoMultiModel MultiModelSettings;
        public LanratoOutput ProcessOutput;

        /// <summary>
        /// Copies onto the existing KrigingSettings object rather than replacing it, so
        /// KrigingSettings must already be non-null. The ellipsoids and the point arrays are
        /// rebuilt so that the two jobs share no LanratoPoint instances.
        /// </summary>
        public void CopyKrigingSettingFrom(LanratoKriging settings)
        { 
            KrigingSettings.VarModel = settings.VarModel;
            KrigingSettings.KrgModel = settings.KrgModel;
            // Each ellipsoid is rebuilt from its five constructor values (direction, dip and the
            // three axes), so later edits to one job's ellipsoid do not reach the other.
            KrigingSettings.AEllipse = new Ellipsoid(settings.AEllipse.Direction, settings.AEllipse.Dip, settings.AEllipse.A,
                settings.AEllipse.B, settings.AEllipse.C);
            KrigingSettings.C0Ellipse = new Ellipsoid(settings.C0Ellipse.Direction, settings.C0Ellipse.Dip, settings.C0Ellipse.A,
                settings.C0Ellipse.B, settings.C0Ellipse.C);
            KrigingSettings.CEllipse = new Ellipsoid(settings.CEllipse.Direction, settings.CEllipse.Dip, settings.CEllipse.A,
                settings.CEllipse.B, settings.CEllipse.C);
            // System.Drawing.Point is a struct, so plain assignment would already copy it;
            // building a new one gives the same result.
            KrigingSettings.Grid = new System.Drawing.Point(settings.Grid.X, settings.Grid.Y);
            KrigingSettings.SectionsNo = settings.SectionsNo;
            KrigingSettings.SearchSectors = settings.SearchSectors; 
            KrigingSettings.DataInSectors = settings.DataInSectors;
            KrigingSettings.Margin = settings.Margin;
            KrigingSettings.VarianceModel = settings.VarianceModel;
            KrigingSettings.BackTransform = settings.BackTransform;
            KrigingSettings.Standardize = settings.Standardize;      
            KrigingSettings.Thresh = settings.Thresh;            
            KrigingSettings.BlockSize = new Point(settings.BlockSize.X, settings.BlockSize.Y);
            KrigingSettings.CoeffFromEllip = settings.CoeffFromEllip;
            KrigingSettings.RandThresh=settings.RandThresh;
            KrigingSettings.VarFromEllip=settings.VarFromEllip;
            KrigingSettings.SearchFromEllip=settings.SearchFromEllip;
            KrigingSettings.UseAllData=settings.UseAllData;
            KrigingSettings.RemoveOutlies=settings.RemoveOutlies;
            KrigingSettings.C0=settings.C0;
            KrigingSettings.C=settings.C;
            KrigingSettings.A=settings.A;
            KrigingSettings.SearchRadius=settings.SearchRadius;
            
            // The model rectangle is copied as its four corner values, which keeps the kriging
            // area identical to the source.
            KrigingSettings.ModelRectX1 = settings.ModelRectX1;
            KrigingSettings.ModelRectY1 = settings.ModelRectY1;
            KrigingSettings.ModelRectX2 = settings.ModelRectX2;
            KrigingSettings.ModelRectY2 = settings.ModelRectY2;

            // When A_Rose is null, all three target roses keep whatever they held before; they are
            // not cleared. When it is non-null, C0_Rose and C_Rose must also be non-null. Each new
            // array takes its own source length, but the loop runs over A_Rose.Length. For
            // example, with 8 A_Rose points and 10 C_Rose points, the last two C_Rose slots stay
            // null.
            if (settings.A_Rose != null)
            {
                KrigingSettings.A_Rose = new LanratoPoint[settings.A_Rose.Length];
                KrigingSettings.C0_Rose = new LanratoPoint[settings.C0_Rose.Length];
                KrigingSettings.C_Rose = new LanratoPoint[settings.C_Rose.Length];
                for (int i = 0; i < settings.A_Rose.Length; i++)
                {
                    // Only X, Y and Z are passed to the new rose points; W is not passed, unlike
                    // in the SpecifiedPoint copy below.
                    KrigingSettings.A_Rose[i] = new LanratoPoint(settings.A_Rose[i].X, settings.A_Rose[i].Y,
                        settings.A_Rose[i].Z);
                    KrigingSettings.C0_Rose[i] = new LanratoPoint(settings.C0_Rose[i].X, settings.C0_Rose[i].Y,
                        settings.C0_Rose[i].Z);
                    KrigingSettings.C_Rose[i] = new LanratoPoint(settings.C_Rose[i].X, settings.C_Rose[i].Y,
                        settings.C_Rose[i].Z);
                }
            }
            
            // Indicator points are copied one by one into a fresh array. A null source leaves the
            // target's previous IndicVars in place.
            if (settings.IndicVars!=null)
            {
                KrigingSettings.IndicVars = new LanratoPoint[settings.IndicVars.Length];
                for (int i = 0; i < settings.IndicVars.Length; i++)
                    KrigingSettings.IndicVars[i] = new LanratoPoint(settings.IndicVars[i].X, settings.IndicVars[i].Y, 
                        settings.IndicVars[i].Z);
            }
            
            // LanratoPoint is a reference type, since it is compared with null, so a new point is
            // built to avoid sharing it. The copy includes W as well as X, Y and Z.
            if (settings.SpecifiedPoint != null)
                KrigingSettings.SpecifiedPoint = new LanratoPoint(settings.SpecifiedPoint.X, settings.SpecifiedPoint.Y, 
                    settings.SpecifiedPoint.Z,settings.SpecifiedPoint.W);
                
            KrigingSettings.Simulation = settings.Simulation;
            KrigingSettings.BaseLeveL = settings.BaseLeveL;
            KrigingSettings.Section = settings.Section;
            KrigingSettings.SectionSource = settings.SectionSource;
            
            // Levels gets a new array filled element by element, so the two jobs do not share it.
            // A null source keeps the old target levels.
            if (settings.Levels != null)
            {
                KrigingSettings.Levels = new double[settings.Levels.Length];
                for (int i = 0; i < settings.Levels.Length; i++) KrigingSettings.Levels[i] = settings.Levels[i];
            }
            
        }

        /// <summary>
        /// Only the group count and histogram type are carried over.
        /// </summary>
        public void CopyHystoSettingFrom(LanratoHystogram settings)
        {
            HystoSettings.GroupsNo = settings.GroupsNo;
            HystoSettings.HystoType = settings.HystoType;
        }

        /// <summary>
        /// Every value is copied by plain assignment. The manual-model flag and C0, C and A are
        /// copied together with ModelType so the fitted model is reproduced.
        /// </summary>
        public void CopyVarioSettingsFrom(LanratoVariogram settings)
        {
            VarioSettings.HSearchDirect = settings.HSearchDirect;
            VarioSettings.HSearchDirectTol = settings.HSearchDirectTol;
            VarioSettings.VSearchDirect = settings.VSearchDirect;
            VarioSettings.VSearchDirectTol = settings.VSearchDirectTol;
            VarioSettings.HSearchLag = settings.HSearchLag;
            VarioSettings.VSearchLag = settings.VSearchLag;
            VarioSettings.SearchLagTol = settings.SearchLagTol;
            VarioSettings.MaxLagNum = settings.MaxLagNum;
            VarioSettings.ReadDataAsLog = settings.ReadDataAsLog;
            VarioSettings.ReadDataAsIndic = settings.ReadDataAsIndic;
            VarioSettings.Standardize = settings.Standardize;
            VarioSettings.Thresh = settings.Thresh;
            VarioSettings.ModelType = settings.ModelType;
            VarioSettings.Mannualomdel = settings.Mannualomdel;
            VarioSettings.C0 = settings.C0;
            VarioSettings.C = settings.C;
            VarioSettings.A = settings.A;
            VarioSettings.FittingPrecision = settings.FittingPrecision;
        }

        /// <summary>
        /// Array.Clone makes shallow copies. The new arrays hold the same LanratoPoint objects as
        /// the source output, so changing a point through one job is visible in the other.
        /// </summary>
        public void CopyProcessOutputFrom(LanratoOutput setting)
        {
            // OutDots has no null check, so the source must have OutDots set or Clone throws.
            ProcessOutput.OutDots = (LanratoPoint[])setting.OutDots.Clone();
            // Clone keeps all three dimensions of the grid. When the source has no grids, the
            // target keeps its old ones; OutCurve and StatisticalParams below are set to null
            // instead.
            if (setting.SectionGrids != null) ProcessOutput.SectionGrids = (LanratoPoint[,,])setting.SectionGrids.Clone();
            if (setting.OutCurve != null) ProcessOutput.OutCurve = (LanratoPoint[])setting.OutCurve.Clone();
            else ProcessOutput.OutCurve = null;
            if (setting.StatisticalParams != null) ProcessOutput.StatisticalParams = 
                (string[])setting.StatisticalParams.Clone();
            else ProcessOutput.StatisticalParams = null;
            // OutID and the user W limits are copied by value, so both jobs report the same output
            // identifier and display range.
            ProcessOutput.OutID = setting.OutID;
            ProcessOutput.WUserMax = setting.WUserMax;
            ProcessOutput.WUserMin = setting.WUserMin;
        }

        public void CopyMultiModelSettingFrom(LanratoMultiModel settings)
        {
            // Grid is rebuilt as a new point. Levels is assigned directly rather than copied
            // element by element as in CopyKrigingSettingFrom.
            MultiModelSettings.Grid = new Point(settings.Grid.X, settings.Grid.Y);
            MultiModelSettings.Equation = settings.Equation;
            MultiModelSettings.SourceData = settings.SourceData;
            MultiModelSettings.NaNToO = settings.NaNToO;
            MultiModelSettings.Levels = settings.Levels;
        }
    }
    # endregion
   
}
