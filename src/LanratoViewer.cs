using System;
using System.Drawing;

namespace Lanrato
{
    /// <summary>
    /// The display settings of a model's chart. They are properties so that the main window's
    /// property grid shows and edits them; a new viewer starts from these defaults.
    /// </summary>
    [Serializable]
    public class LanratoViewer
    {
        /// <summary>
        /// Serialization stores the auto-property backing fields, whose names follow the property
        /// names, so renaming a property changes the stored member name. The initializers run only
        /// on construction, and binary deserialization does not call the constructor.
        /// </summary>
        public int OwnerID { get; set; }
        public string Title { get; set; }
        public bool Antialias { get; set; } = true;
        public Color BackColor { get; set; } = Color.White;

        public string TitleFontName { get; set; } = "Arial";
        public float TitleFontSize { get; set; } = 12;
        public FontsStyle TitleFontStyle { get; set; } = FontsStyle.Bold;
        public string AxTitleFontName { get; set; } = "Arial";
        public float AxTitleFontSize { get; set; } = 9;
        /// <summary>
        /// With no initializer this is FontsStyle.Regular, the first member of the enum.
        /// </summary>
        public FontsStyle AxTitleFontStyle { get; set; }
        public string AxLabFontName { get; set; } = "Arial";
        public float AxLabFontSize { get; set; } = 8;
        public FontsStyle AxLabFontStyle { get; set; }

        public Color AxisColor { get; set; } = Color.Black;
        public float AxisThickness { get; set; } = 1;
        public Color GridColor { get; set; } = Color.LightGray;
        public LineType GridType { get; set; } = LineType.Dot;

        public bool AxisXShow { get; set; } = true;
        public bool AxisXGrid { get; set; } = true;
        public bool AxisXLabelsShow { get; set; } = true;
        public bool AxisXLog { get; set; }
        public string AxisXTitle { get; set; } = "X";
        public double AxisXMin { get; set; }
        public double AxisXMax { get; set; }
        public double AxisXMajUnit { get; set; }
        public int AxisXMajUnitNo { get; set; } = 5;
        public int AxisXMinUnitNo { get; set; } = 2;

        public bool AxisYShow { get; set; } = true;
        public bool AxisYGrid { get; set; } = true;
        public bool AxisYLabelsShow { get; set; } = true;
        public bool AxisYLog { get; set; }
        public string AxisYTitle { get; set; } = "Y";
        public double AxisYMin { get; set; }
        public double AxisYMax { get; set; }
        public double AxisYMajUnit { get; set; }
        public int AxisYMajUnitNo { get; set; } = 5;
        public int AxisYMinUnitNo { get; set; } = 2;

        public bool AxisZShow { get; set; } = true;
        public bool AxisZGrid { get; set; } = true;
        public bool AxisZLabelsShow { get; set; } = true;
        public bool AxisZLog { get; set; }
        public string AxisZTitle { get; set; } = "Z";
        public double AxisZMin { get; set; }
        public double AxisZMax { get; set; }
        public double AxisZMajUnit { get; set; }
        public int AxisZMajUnitNo { get; set; } = 5;
        public int AxisZMinUnitNo { get; set; } = 2;

        public bool BarsShow { get; set; } = true;
        public bool BarsBorder { get; set; } = true;
        public bool BarsFill { get; set; } = true;
        public bool Barsgradient { get; set; }
        public bool BarsShadow { get; set; }
        public Color BarsColor1 { get; set; } = Color.SteelBlue;
        public Color BarsColor2 { get; set; } = Color.LightSteelBlue;
        public int BarsSize { get; set; }

        public bool ClassRangeShow { get; set; }
        public Color ClassRangeColor { get; set; } = Color.LightYellow;
        public double ClassRangeMin { get; set; }
        public double ClassRangeMax { get; set; }

        public bool CurvesShow { get; set; } = true;
        public Color CurvesColor { get; set; } = Color.Red;
        public float CurvesThickness { get; set; } = 1;
        /// <summary>
        /// No initializer, so curves start as LineType.Solid, the first member.
        /// </summary>
        public LineType CurvesType { get; set; }

        public bool LinesShow { get; set; } = true;
        public Color LinesColor { get; set; } = Color.Blue;
        public float LinesThickness { get; set; } = 1;
        /// <summary>
        /// Lines likewise start as LineType.Solid.
        /// </summary>
        public LineType LinesType { get; set; }

        public bool DotsShow { get; set; } = true;
        public DotType DotsType { get; set; } = DotType.FilledCircle;
        public int DotsSize { get; set; } = 6;
        public Color DotsColor { get; set; } = Color.Blue;
        public bool DotsColorByValue { get; set; }
        public bool DotFillgradient { get; set; }
        public Color DotsgradientColor { get; set; } = Color.White;

        public bool LabelsXShow { get; set; }
        public bool LabelsYShow { get; set; }
        public bool LabelsZShow { get; set; }
        public bool LabelsWShow { get; set; }
        public bool LabelsString { get; set; }
        public int LabelsXDecimal { get; set; } = 2;
        public int LabelsYDecimal { get; set; } = 2;
        public int LabelsZDecimal { get; set; } = 2;
        public int LabelsWDecimal { get; set; } = 2;
        /// <summary>
        /// LabelDecimalPlaces is a separate setting from the four per-coordinate decimals above.
        /// All five start at 2.
        /// </summary>
        public int LabelDecimalPlaces { get; set; } = 2;
        /// <summary>
        /// LabelsHAlign and LabelsVAlign are plain ints starting at 1, not enums, so the property
        /// grid edits them as numbers.
        /// </summary>
        public int LabelsHAlign { get; set; } = 1;
        public int LabelsVAlign { get; set; } = 1;
        public Color LabelsColor { get; set; } = Color.Black;
        public string LabelsFontName { get; set; } = "Arial";
        public float LabelsFontSize { get; set; } = 7;
        public FontsStyle LabelsFontStyle { get; set; }

        public bool ShowLegend { get; set; } = true;
        public string LegendTitle { get; set; } = "Legend";
        public string LegendDescription { get; set; } = "";
        public int LegendWidth { get; set; } = 90;
        public double LegendInterval { get; set; }
        public string LegendTitleFontName { get; set; } = "Arial";
        public float LegendTitleFontSize { get; set; } = 9;
        public FontsStyle LegendTitleFontStyle { get; set; } = FontsStyle.Bold;
        public Color LegendTitleForeColor { get; set; } = Color.Black;
        public string LegendLabelFontName { get; set; } = "Arial";
        public float LegendLabelFontSize { get; set; } = 8;
        public FontsStyle LegendLabelFontStyle { get; set; }
        public Color LegendLabelForeColor { get; set; } = Color.Black;

        /// <summary>
        /// This ModelType is a ModedDrawingType, a different type from the int ModelType of
        /// LanratoVariogram.
        /// </summary>
        public ModedDrawingType ModelType { get; set; } = ModedDrawingType.ColorImage;
        public int CurrentLevel { get; set; } = 1;
        public double LevelLinesInterval { get; set; }
        public Color LevelLineColor { get; set; } = Color.Black;
        public Color MinColor { get; set; } = Color.Blue;
        public Color MidColor { get; set; } = Color.Yellow;
        public Color MaxColor { get; set; } = Color.Red;
        public Color MapColor { get; set; } = Color.White;
        public Color MapColorGradient { get; set; } = Color.White;
        public float MapGroundAngle { get; set; } = 30;
        /// <summary>
        /// ColorPalette has no initializer and starts null. The Color properties are structs and
        /// are never null.
        /// </summary>
        public Color[] ColorPalette { get; set; }

        public bool FilterUses { get; set; }
        public double FilterValuesGreaterThan { get; set; }
        public double FilterValuesLessThan { get; set; }
        public string FilterBorderFile { get; set; } = "";

        public bool HorizontalScaleBar { get; set; }
        public bool VerticalScaleBar { get; set; }
        public string ScaleBarUnit { get; set; } = "m";
    }
}
