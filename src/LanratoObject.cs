/*
 * Holds one analysis setup as an ID plus three parts: a LanratoData filter that chooses the data
 * columns, sheet names, read mode and X, Y, Z and W ranges; a LanratoProcessor; and a
 * LanratoViewer with display settings. The two copy methods take settings from other instances and
 * write them, member by member, into the DataFilter and OutCome objects this one already holds.
 * Both targets must therefore exist before either method is called, and they keep their own
 * identity rather than pointing at the source. Nothing here creates those parts or checks them for
 * null.
 */
using System;
using System.Drawing;

namespace Lanrato
{
    /// <summary>
    /// Runtime serialization also needs the type of each field to be serializable, so a field added
    /// to this class must meet the same rule.
    /// </summary>
    [Serializable]
	public class LanratoObject
	{
		public int ID;
		public LanratoData DataFilter;
        /// <summary>
        /// Neither copy method touches Process, so copying a filter and a viewer from another
        /// object leaves this object's processor as it was.
        /// </summary>
        public LanratoProcessor Process;
        public LanratoViewer OutCome;

        /// <summary>
        /// A null filter, a null filter.DataColumns or a null DataFilter throws on the first
        /// assignment, so on that failure no member has been changed yet.
        /// </summary>
        public void CopyDatafilterFrom(LanratoData filter)
        {
            // A new array is allocated and filled element by element, so later edits to one
            // object's column list do not show up in the other. For filter.DataColumns {2, 5, 7}
            // this gives a separate int[3] holding 2, 5, 7, and an empty array gives an empty
            // copy.
            this.DataFilter.DataColumns = new int[filter.DataColumns.Length];
            for (int j = 0; j < DataFilter.DataColumns.Length; j++)
                DataFilter.DataColumns[j] = filter.DataColumns[j];
            // The remaining members are strings, doubles and bools. Doubles and bools are copied
            // as values and strings cannot be changed in place, so plain assignment leaves the two
            // filters independent.
            DataFilter.DataReadMode = filter.DataReadMode;
            DataFilter.DataSheetName = filter.DataSheetName;
            DataFilter.FilteredDataSheetName = filter.FilteredDataSheetName;
            DataFilter.NoSuspected = filter.NoSuspected;
            DataFilter.NoHighSuspected = filter.NoHighSuspected;
            DataFilter.Modelling3D = filter.Modelling3D;
            DataFilter.XLowRange = filter.XLowRange;
            DataFilter.XUpRange = filter.XUpRange;
            DataFilter.YLowRange = filter.YLowRange;
            DataFilter.YUpRange = filter.YUpRange;
            DataFilter.ZLowRange = filter.ZLowRange;
            DataFilter.ZUpRange = filter.ZUpRange;
            DataFilter.WLowRange = filter.WLowRange;
            DataFilter.WUpRange = filter.WUpRange;
        }
        /// <summary>
        /// OutCome must already be non-null. Every display setting is assigned one by one, so a
        /// setting added to LanratoViewer must also be added here or it will not be copied.
        /// </summary>
        public void CopyOutComeFrom(LanratoViewer viewer)
        {
            // A null viewer throws here before any setting is written. The assignments run in
            // roughly alphabetical order of setting name, which helps when checking them against
            // LanratoViewer's members.
            this.OutCome.Antialias = viewer.Antialias;
            this.OutCome.AxisColor = viewer.AxisColor;
            this.OutCome.AxisThickness = viewer.AxisThickness;
            this.OutCome.AxisXGrid = viewer.AxisXGrid;
            this.OutCome.AxisXLabelsShow = viewer.AxisXLabelsShow;
            this.OutCome.AxisXLog = viewer.AxisXLog;
            this.OutCome.AxisXMajUnit = viewer.AxisXMajUnit;
            this.OutCome.AxisXMajUnitNo = viewer.AxisXMajUnitNo;
            this.OutCome.AxisXMax = viewer.AxisXMax;
            this.OutCome.AxisXMin = viewer.AxisXMin;
            this.OutCome.AxisXMinUnitNo = viewer.AxisXMinUnitNo;
            this.OutCome.AxisXShow = viewer.AxisXShow;
            this.OutCome.AxisXTitle = viewer.AxisXTitle;
            this.OutCome.AxisYGrid = viewer.AxisYGrid;
            this.OutCome.AxisYLabelsShow = viewer.AxisYLabelsShow;
            this.OutCome.AxisYLog = viewer.AxisYLog;
            this.OutCome.AxisYMajUnit = viewer.AxisYMajUnit;
            this.OutCome.AxisYMajUnitNo = viewer.AxisYMajUnitNo;
            this.OutCome.AxisYMax = viewer.AxisYMax;
            this.OutCome.AxisYMin = viewer.AxisYMin;
            this.OutCome.AxisYMinUnitNo = viewer.AxisYMinUnitNo;
            this.OutCome.AxisYShow = viewer.AxisYShow;
            this.OutCome.AxisYTitle = viewer.AxisYTitle;
            this.OutCome.AxisZGrid = viewer.AxisZGrid;
            this.OutCome.AxisZLabelsShow = viewer.AxisZLabelsShow;
            this.OutCome.AxisZLog = viewer.AxisZLog;
            this.OutCome.AxisZMajUnit = viewer.AxisZMajUnit;
            this.OutCome.AxisZMajUnitNo = viewer.AxisZMajUnitNo;
            this.OutCome.AxisZMax = viewer.AxisZMax;
            this.OutCome.AxisZMin = viewer.AxisZMin;
            this.OutCome.AxisZMinUnitNo = viewer.AxisZMinUnitNo;
            this.OutCome.AxisZShow = viewer.AxisZShow;
            this.OutCome.AxisZTitle = viewer.AxisZTitle;
            this.OutCome.AxLabFontName = viewer.AxLabFontName;
            this.OutCome.AxLabFontSize = viewer.AxLabFontSize;
            this.OutCome.AxLabFontStyle = viewer.AxLabFontStyle;
            this.OutCome.AxTitleFontName = viewer.AxTitleFontName;
            this.OutCome.AxTitleFontSize = viewer.AxTitleFontSize;
            this.OutCome.AxTitleFontStyle = viewer.AxTitleFontStyle;
            this.OutCome.BackColor = viewer.BackColor;
            this.OutCome.BarsBorder = viewer.BarsBorder;
            this.OutCome.BarsColor1 = viewer.BarsColor1;
            this.OutCome.BarsColor2 = viewer.BarsColor2;
            this.OutCome.BarsFill = viewer.BarsFill;
            this.OutCome.Barsgradient = viewer.Barsgradient;
            this.OutCome.BarsShadow = viewer.BarsShadow;
            this.OutCome.BarsShow = viewer.BarsShow;
            this.OutCome.BarsSize = viewer.BarsSize;
            this.OutCome.ClassRangeColor = viewer.ClassRangeColor;
            this.OutCome.ClassRangeMax = viewer.ClassRangeMax;
            this.OutCome.ClassRangeMin = viewer.ClassRangeMin;
            this.OutCome.ClassRangeShow = viewer.ClassRangeShow;
            this.OutCome.CurrentLevel = viewer.CurrentLevel;
            // The palette array is cloned rather than shared, so recoloring one object's palette
            // does not change the other's. Color is a value type, so the shallow Clone still gives
            // independent entries, and a null palette stays null instead of failing at Clone.
            if (viewer.ColorPalette != null)
                this.OutCome.ColorPalette = (Color[])viewer.ColorPalette.Clone();
            else
                this.OutCome.ColorPalette = null;
            this.OutCome.CurvesColor = viewer.CurvesColor;
            this.OutCome.CurvesShow = viewer.CurvesShow;
            this.OutCome.CurvesThickness = viewer.CurvesThickness;
            this.OutCome.CurvesType = viewer.CurvesType;
            this.OutCome.DotFillgradient = viewer.DotFillgradient;
            this.OutCome.DotsColor = viewer.DotsColor;
            this.OutCome.DotsColorByValue = viewer.DotsColorByValue;
            this.OutCome.DotsgradientColor = viewer.DotsgradientColor;
            this.OutCome.DotsShow = viewer.DotsShow;
            this.OutCome.DotsSize = viewer.DotsSize;
            this.OutCome.DotsType = viewer.DotsType;
            this.OutCome.FilterBorderFile = viewer.FilterBorderFile;
            this.OutCome.FilterUses = viewer.FilterUses;
            this.OutCome.FilterValuesGreaterThan = viewer.FilterValuesGreaterThan;
            this.OutCome.FilterValuesLessThan = viewer.FilterValuesLessThan;
            this.OutCome.GridColor = viewer.GridColor;
            this.OutCome.GridType = viewer.GridType;
            this.OutCome.HorizontalScaleBar = viewer.HorizontalScaleBar;
            this.OutCome.LabelsColor = viewer.LabelsColor;
            this.OutCome.LabelsFontName = viewer.LabelsFontName;
            this.OutCome.LabelsFontSize = viewer.LabelsFontSize;
            this.OutCome.LabelsFontStyle = viewer.LabelsFontStyle;
            this.OutCome.LabelsHAlign = viewer.LabelsHAlign;
            this.OutCome.LabelsString = viewer.LabelsString;
            this.OutCome.LabelsVAlign = viewer.LabelsVAlign;
            this.OutCome.LabelsWDecimal = viewer.LabelsWDecimal;
            this.OutCome.LabelsWShow = viewer.LabelsWShow;
            this.OutCome.LabelsXDecimal = viewer.LabelsXDecimal;
            this.OutCome.LabelsXShow = viewer.LabelsXShow;
            this.OutCome.LabelsYDecimal = viewer.LabelsYDecimal;
            this.OutCome.LabelsYShow = viewer.LabelsYShow;
            this.OutCome.LabelsZDecimal = viewer.LabelsZDecimal;
            this.OutCome.LabelsZShow = viewer.LabelsZShow;
            this.OutCome.LabelDecimalPlaces = viewer.LabelDecimalPlaces;
            this.OutCome.LegendDescription = viewer.LegendDescription;
            this.OutCome.LegendInterval = viewer.LegendInterval;
            this.OutCome.LegendLabelFontName = viewer.LegendLabelFontName;
            this.OutCome.LegendLabelFontSize = viewer.LegendLabelFontSize;
            this.OutCome.LegendLabelFontStyle = viewer.LegendLabelFontStyle;
            this.OutCome.LegendLabelForeColor = viewer.LegendLabelForeColor;
            this.OutCome.LegendTitle = viewer.LegendTitle;
            this.OutCome.LegendTitleFontName = viewer.LegendTitleFontName;
            this.OutCome.LegendTitleFontSize = viewer.LegendTitleFontSize;
            this.OutCome.LegendTitleFontStyle = viewer.LegendTitleFontStyle;
            this.OutCome.LegendTitleForeColor = viewer.LegendTitleForeColor;
            this.OutCome.LegendWidth = viewer.LegendWidth;
            this.OutCome.LevelLineColor = viewer.LevelLineColor;
            this.OutCome.LevelLinesInterval = viewer.LevelLinesInterval;
            this.OutCome.LinesColor = viewer.LinesColor;
            this.OutCome.LinesShow = viewer.LinesShow;
            this.OutCome.LinesThickness = viewer.LinesThickness;
            this.OutCome.LinesType = viewer.LinesType;
            this.OutCome.MapColor = viewer.MapColor;
            this.OutCome.MapColorGradient = viewer.MapColorGradient;
            this.OutCome.MapGroundAngle = viewer.MapGroundAngle;
            this.OutCome.MaxColor = viewer.MaxColor;
            this.OutCome.MidColor = viewer.MidColor;
            this.OutCome.MinColor = viewer.MinColor;
            this.OutCome.ModelType = viewer.ModelType;
            this.OutCome.ScaleBarUnit = viewer.ScaleBarUnit;
            this.OutCome.ShowLegend = viewer.ShowLegend;
            this.OutCome.Title = viewer.Title;
            this.OutCome.TitleFontName = viewer.TitleFontName;
            this.OutCome.TitleFontSize = viewer.TitleFontSize;
            this.OutCome.TitleFontStyle = viewer.TitleFontStyle;
            this.OutCome.VerticalScaleBar = viewer.VerticalScaleBar;
        }



	}
    /// <summary>
    /// Plain settings holder with public fields and no logic. CopyDatafilterFrom assigns each of
    /// its fields by name, so a field added here must also be added there or it will not be copied.
    /// </summary>
    [Serializable]
    public class LanratoData
    {
        /// <summary>
        /// The source filter's array must be non-null for CopyDatafilterFrom, which copies it into
        /// a fresh array.
        /// </summary>
        public int[] DataColumns;
        public string DataReadMode;
        public string DataSheetName;
        public string FilteredDataSheetName;
        /// <summary>
        /// Bounds come in Up and Low pairs for each of the X, Y, Z and W axes, and all start at
        /// 0.0.
        /// </summary>
        public double XUpRange;
        public double XLowRange;
        public double YUpRange;
        public double YLowRange;
        public double ZUpRange;
        public double ZLowRange;
        public double WUpRange;
        public double WLowRange;
        /// <summary>
        /// These flags start false, so a new LanratoData has none of them set until a caller or
        /// CopyDatafilterFrom changes them.
        /// </summary>
        public bool NoSuspected = false;
        public bool NoHighSuspected = false;
        public bool Modelling3D = false;
    }
}
