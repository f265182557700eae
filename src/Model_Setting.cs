/*
 * Settings dialog that collects user input for one of four analyses on a shared LanratoObject (a
 * map, a histogram, a variogram, or kriging and simulation) and then runs it. A constructor stores
 * the object, the status label and progress bar, and a list of earlier results whose titles fill
 * the kriging variogram picker in list order. Pressing Apply or OK copies the column choices,
 * value ranges and the controls of the active analysis into the object's settings, then constructs
 * the matching process and passes it the object by reference. The first settings object that is
 * not null decides which analysis runs, so at most one branch fires per press. Other handlers fill
 * boxes from recommended lag values or from a chosen earlier variogram, and two angle helpers turn
 * a pair of points into an azimuth and a dip in degrees.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections;
using CPI.Plot3D;
using System.Timers;
namespace Lanrato
{
    public partial class Model_Setting : Form
    {
        /// <summary>
        /// Shared object whose DataFilter, Process settings and OutCome the apply handler writes;
        /// it is passed by reference to the process constructors.
        /// </summary>
        private LanratoObject Gd;
        /// <summary>
        /// Chart viewer whose zoom is reset after each apply; it stays null when the first
        /// constructor is used, and the apply handler checks for that.
        /// </summary>
        private ChatViewer Ch;
        private double[,] DataRange, UsedData;
        /// <summary>
        /// Status label and progress bar from the caller, passed by reference to the variogram,
        /// kriging and simulation runs.
        /// </summary>
        private ToolStripStatusLabel Lb;
        private ToolStripProgressBar Ps;

        private double dirBA, dirBC0, dirBC;
        /// <summary>
        /// Earlier results, each a LanratoObject; the kriging variogram picker lists their titles
        /// in this list's order, so a picker index is also an index here.
        /// </summary>
        private ArrayList Vars;

        private TabControl Tabs;
        private TabPage DataTab;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbXCol;
        private Label label4;
        private ComboBox cmbWCol;
        private ComboBox cmbZCol;
        private Label label2;
        private ComboBox cmbYCol;
        private CheckBox chkIs3D;
        private Label lblWStat;
        private Label lblZStat;
        private Label lblYStat;
        private Label lblXStat;
        private GroupBox gbxSusp;
        private CheckBox chkSuspect;
        private CheckBox chkHighsuspect;
        private Panel pnlHyst;
        private Panel pnlcontHyst;
        private Panel pnlBox;
        private Button btnApp;
        private Button btnOk;
        private ContextMenuStrip mnStatCopy;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private TabPage HistoTab;
        private GroupBox gbxHist;
        private TextBox txtHisGroups;
        private Label label3;
        private ComboBox cmbHistoType;
        private Label label5;
        private Label label6;
        private Label lblSheetNam;
        private TabPage VarioTab;
        private GroupBox gbxVarSearch;
        private Label label7;
        private Label label10;
        private Label label9;
        private TextBox txtHDirTol;
        private TextBox txtHDirec;
        private Label label15;
        private TextBox txtLagNum;
        private Label label16;
        private Label label11;
        private Label label12;
        private TextBox txtLagTol;
        private TextBox txtHLag;
        private Label label13;
        private Label label14;
        private GroupBox groupBox2;
        private GroupBox gbxDataVar;
        private Button btnRecVar;
        private GroupBox gbxVarModel;
        private ComboBox cmbVarType;
        private Label label17;
        private CheckBox chkIndic;
        private CheckBox chkNormalVar;
        private GroupBox gbxMannual;
        private CheckBox chkManualVar;
        private TextBox txtA;
        private Label label20;
        private TextBox txtC;
        private Label label19;
        private TextBox txtC0;
        private Label label18;
        private NumericUpDown nudPreVar;
        private Label label21;
        private Label label8;
        private Label label22;
        private TextBox txtVDirTol;
        private TextBox txtVDirec;
        private Label label23;
        private Label label24;
        private TextBox txtThrsh;
        private CheckBox chkStandard;
        private Panel pnlVars;
        private TrackBar trackBar1;
        private TrackBar trackBar2;
        private Panel pnlVarsMod;
        private TabPage KrgTab;
        private GroupBox gbxKrgVatCo;
        private ComboBox cmbKrgVarType;
        private Label label25;
        private Button btnKrgGetVar;
        private TextBox txtKrgA;
        private Label label26;
        private TextBox txtKrgC;
        private Label label27;
        private TextBox txtKrgC0;
        private Label label28;
        private ComboBox cmbKrgVars;
        private TabControl tbKrg;
        private TabPage tbKrgVar;
        private TabPage tbKrgSearch;
        private Panel pnlAHemo;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label29;
        private TextBox txtAHemoDip;
        private TextBox txtAHemoDir;
        private TextBox txtAHemoC;
        private TextBox txtAHemoB;
        private TextBox txtAHemoA;
        private TextBox txtHemoBDir;
        private GroupBox gbxHemo;
        private RadioButton rdoAHemoEZ;
        private RadioButton rdoAHemoNZ;
        private RadioButton rdoAHemoNE;
        private Label label34;
        private Label label35;
        private TextBox txtVLag;
        private Label label37;
        private Label label36;
        private RadioButton rdoKrgVarFromModel;
        private RadioButton rdoKrgVarFromHemo;
        private RadioButton rdoKrgSeachFromHomo;
        private RadioButton rdoKrgRegulSearch;
        private GroupBox gbxKrgSearch;
        private TextBox txtKrgSearchRad;
        private Label label38;
        private TextBox txtKrgData;
        private TextBox txtKrgSectors;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private GroupBox gbxKrgMethod;
        private ToolTip toolTip1;
        private Label label43;
        private ComboBox cmbKrgType;
        private CheckBox chkKrgStan;
        private Label label44;
        private Label label45;
        private NumericUpDown nudKrgBlocY;
        private NumericUpDown nudKrgBlocX;
        private CheckBox chkKrgVarModel;
        private CheckBox chkKrgBakTrans;
        private CheckBox chkKrgUseAll;
        private TabControl tbHemo;
        private TabPage tbpA;
        private TabPage tbpC0;
        private TabPage tbpC;
        private Panel pnlC0Hemo;
        private TextBox txtC0HemoDip;
        private Label label46;
        private TextBox txtC0HemoDir;
        private Label label47;
        private Label label48;
        private Label label49;
        private TextBox txtC0HemoC;
        private Label label50;
        private TextBox txtC0HemoB;
        private Label label51;
        private TextBox txtC0HemoA;
        private Label label52;
        private RadioButton rdoC0HemoNE;
        private RadioButton rdoC0HemoEZ;
        private RadioButton rdoC0HemoNZ;
        private Panel pnlCHemo;
        private TextBox txtCHemoDip;
        private Label label53;
        private TextBox txtCHemoDir;
        private Label label54;
        private Label label55;
        private Label label56;
        private TextBox txtCHemoC;
        private Label label57;
        private TextBox txtCHemoB;
        private Label label58;
        private TextBox txtCHemoA;
        private Label label59;
        private RadioButton rdoCHemoNE;
        private RadioButton rdoCHemoEZ;
        private RadioButton rdoCHemoNZ;
        private Label label60;
        private NumericUpDown nudKrgGrdY;
        private NumericUpDown nudKrgGrdX;
        private Label label61;
        private Label label62;
        private NumericUpDown nudKrgGrdZ;
        private Button btnCan;
        private TrackBar trkHomoA;
        private TrackBar trkHomoC0;
        private TrackBar trkHomoC;
        private ContextMenuStrip mnHomo;
        private CheckBox chkKrgOut;
        private Label lblKrgBlockSize;
        private CheckBox chkKrgCCoeff;
        private Label label64;
        private Label label65;
        private NumericUpDown nudKrgMargin;
        private GroupBox gbxKrgInds;
        private ListView lstKrgIndVars;
        private ColumnHeader clhT;
        private ColumnHeader clhA;
        private ColumnHeader clhC0;
        private ColumnHeader clhC;
        private TextBox txtKrgIndC;
        private TextBox txtKrgIndC0;
        private TextBox txtKrgIndA;
        private TextBox txtKrgThrsh;
        private CheckBox chkKrgRndThresh;
        private ColumnHeader clhV;
        private TextBox txtKrgBaseThrsh;
        private Button btnKrgLevels;
        private ListBox lstKrgLevels;
        private TextBox txtKrgLevelEdit;
        private TextBox txtWUp;
        private TextBox txtWLow;
        private Label label68;
        private TextBox txtZUp;
        private TextBox txtZLow;
        private Label label67;
        private TextBox txtYUp;
        private TextBox txtYLow;
        private Label label66;
        private TextBox txtXUp;
        private TextBox txtXLow;
        private Label label63;
        private Label label72;
        private Label label71;
        private Label label70;
        private Label label69;
        private Button btnResX;
        private Button btnResW;
        private Button btnResZ;
        private Button btnResY;
        private TabPage tbKrgArea;
        private GroupBox groupBox3;
        private Label label75;
        private Label label74;
        private Label label73;
        private Label label76;
        private TextBox txtKrgXTo;
        private TextBox txtKrgYTo;
        private TextBox txtKrgXFrom;
        private TextBox txtKrgYFrom;
        private Button btnKrgCalcMarg;
        private GroupBox groupBox4;
        private IContainer components = null;

        /// <summary>
        /// Stores the caller's objects and fills the kriging variogram picker from vars; any
        /// element that is not a LanratoObject makes the cast throw. A null vars leaves the picker
        /// empty, and Ch stays null.
        /// </summary>
        public Model_Setting(double[,] dataRange,ref LanratoObject gd,ref ToolStripStatusLabel lb,ref ToolStripProgressBar ps, ArrayList vars)
        {
            InitializeComponent();

            DataRange = dataRange; Gd = gd; Lb = lb; Ps = ps; Vars = vars;
            if (vars != null)
            {
                for (int C = 0; C < vars.Count; C++)
                {
                    LanratoObject gD = (LanratoObject)vars[C];

                    cmbKrgVars.Items.Add(gD.OutCome.Title);
                }
            }
        }

        /// <summary>
        /// Does the same as the other constructor, and also keeps the chart viewer and builds a
        /// Tabs.Tag string from the column names at the stored column indexes.
        /// </summary>
        public Model_Setting(double[,] dataRange, ref LanratoObject gd, ChatViewer ch, ref ToolStripStatusLabel lb, ref ToolStripProgressBar ps, ArrayList vars)
        {
            InitializeComponent();

            DataRange = dataRange; Gd = gd; Ch = ch; Lb = lb; Ps = ps; Vars = vars;
            if (vars != null)
            {
                for (int C = 0; C < vars.Count; C++)
                {
                    LanratoObject gD = (LanratoObject)vars[C];

                    cmbKrgVars.Items.Add(gD.OutCome.Title);
                }
            }

            // Tabs.Tag joins the item texts found at the stored column indexes, four of them in 3D
            // and three otherwise, leaving out the Z index; each index must lie within its combo
            // box's items, or the lookup throws ArgumentOutOfRangeException.
            if (gd.DataFilter.Modelling3D)
                Tabs.Tag = cmbXCol.Items[gd.DataFilter.DataColumns[0]].ToString() + cmbYCol.Items[gd.DataFilter.DataColumns[1]].ToString()+
                    cmbYCol.Items[gd.DataFilter.DataColumns[2]].ToString() + cmbWCol.Items[gd.DataFilter.DataColumns[3]].ToString();
            else
                Tabs.Tag = cmbXCol.Items[gd.DataFilter.DataColumns[0]].ToString() + cmbYCol.Items[gd.DataFilter.DataColumns[1]].ToString() +
                    cmbWCol.Items[gd.DataFilter.DataColumns[3]].ToString();
        }

        /// <summary>
        /// Returns the azimuth from point 1 to point 2 in degrees, measured from the +Y axis
        /// turning toward +X, greater than -180 and at most 180. The arcsine alone only covers -90
        /// to 90, so the two checks after it move southward results into place: from (0,0) to
        /// (1,-1) the arcsine gives 45 and the second check turns it into 135; to (-1,-1) it gives
        /// -45 and the first check turns it into -135; to (0,-1) it gives 0 and becomes 180.
        /// </summary>
        private double angleH(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            double angle;
            // The azimuth lies in the horizontal plane, so the horizontal distance divides.
            double distance = dist(X1, Y1, 0, X2, Y2, 0);

            // Points that coincide in plan, including points that differ only in Z, give 0 instead
            // of dividing by zero.
            if (distance == 0) angle = 0;
            else if (Y1 == Y2 && Z1 == Z2)
            {
                // Points on the same Y and Z lie due east or due west, so the result is set
                // directly to 90 or -90.
                if (X1 < X2) angle = 90;
                else angle = -90;
            }
            else angle = Math.Asin((X2 - X1) / distance) * 180 / Math.PI;

            // Runs after every case above: a point 2 to the west and level or south is reflected
            // below -90, and a point 2 to the east and south is reflected above 90.
            if (X1 > X2 && Y1 >= Y2) angle = -(180 + angle);
            if (X1 <= X2 && Y1 > Y2) angle = 180 - angle;

            return angle;
        }

        /// <summary>
        /// Returns the dip from point 1 to point 2 in degrees, positive when point 2 is higher, as
        /// the arcsine of the Z difference over what dist returns for the two full points. Equal
        /// points give 0, and points stacked vertically give the arcsine of plus or minus 1, that
        /// is 90 or -90.
        /// </summary>
        private double angleV(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            double distance;

            if (X1 == X2 && Y1 == Y2 && Z1 == Z2) distance = 0;
            else if (Y1 == Y2 && X1 == X2) distance = Math.Asin((Z2 - Z1) / Math.Abs(Z1 - Z2)) * 180 / Math.PI;
            else distance = Math.Asin((Z2 - Z1) / dist(X1, Y1, Z1, X2, Y2, Z2)) * 180 / Math.PI;

            // If the ratio's size goes beyond 1, Math.Asin returns NaN, and the result is then
            // replaced by 90 or -90 according to the sign of the Z change.
            if (double.IsNaN(distance))
                if (Z1 < Z2) distance = 90;
                else distance = -90;

            return distance;
        }

        /// <summary>
        /// Copies the form into Gd and runs the analysis whose settings object is set. Values are
        /// parsed box by box with the current culture, so text that does not parse throws and
        /// leaves the fields before it already written; no later step, including the run, then
        /// happens.
        /// </summary>
        private void btnApp_Click(object sender, EventArgs e)
        {
            // Switches to the second tab before anything else, so the switch happens even if a
            // later parse throws.
            Tabs.SelectedIndex = 1;
            Gd.DataFilter.DataColumns[0] = cmbXCol.SelectedIndex;
            Gd.DataFilter.DataColumns[1] = cmbYCol.SelectedIndex;
            Gd.DataFilter.DataColumns[2] = cmbZCol.SelectedIndex;
            Gd.DataFilter.DataColumns[3] = cmbWCol.SelectedIndex;

            // -1 marks that no Z column is used; the Z range boxes below are likewise read only in
            // 3D, so the old Z range stays in place otherwise.
            if (!chkIs3D.Checked) Gd.DataFilter.DataColumns[2] = -1;

            Gd.DataFilter.XLowRange = double.Parse(txtXLow.Text);
            Gd.DataFilter.XUpRange = double.Parse(txtXUp.Text);
            Gd.DataFilter.YLowRange = double.Parse(txtYLow.Text);
            Gd.DataFilter.YUpRange = double.Parse(txtYUp.Text);

            if (chkIs3D.Checked) Gd.DataFilter.ZLowRange = double.Parse(txtZLow.Text);
            if (chkIs3D.Checked) Gd.DataFilter.ZUpRange = double.Parse(txtZUp.Text);

            Gd.DataFilter.WLowRange = double.Parse(txtWLow.Text);
            Gd.DataFilter.WUpRange = double.Parse(txtWUp.Text);



            // The result objects are not kept. Each process is run only for its effect on Gd. A
            // title is generated only when none is set, so a title the user chose survives a rerun.
            if (Gd.Process.PlotSettings != null)
            {
                new Map(UsedData, ref Gd);
                if (Gd.OutCome.Title == null) Gd.OutCome.Title = "Map_" + Gd.ID.ToString();
            }
            else if (Gd.Process.HystoSettings != null)
            {
                // The axis settings are reset before the type is chosen, so the log flags of a
                // previous run do not carry over; only types 4 and 5 turn them back on.
                Gd.OutCome.AxisXMax = Gd.OutCome.AxisXMin;
                Gd.OutCome.AxisXLog = false;
                Gd.OutCome.AxisYLog = false;

                Gd.Process.HystoSettings.GroupsNo = int.Parse(txtHisGroups.Text);
                // Indexes 0 to 5 pick the type in list order; any other index, such as -1 with
                // nothing selected, keeps the type from before.
                if (cmbHistoType.SelectedIndex == 0)
                    Gd.Process.HystoSettings.HystoType = HystogramType.Frequency;
                else if (cmbHistoType.SelectedIndex == 1)
                    Gd.Process.HystoSettings.HystoType = HystogramType.CumulativeFrequency;
                else if (cmbHistoType.SelectedIndex == 2)
                    Gd.Process.HystoSettings.HystoType = HystogramType.RelativeFrequency;
                else if (cmbHistoType.SelectedIndex == 3)
                    Gd.Process.HystoSettings.HystoType = HystogramType.RelativeCumulativeFrequency;
                else if (cmbHistoType.SelectedIndex == 4)
                {
                    Gd.Process.HystoSettings.HystoType = HystogramType.ProbabilityPlot;
                    Gd.OutCome.AxisYLog = true;
                }
                else if (cmbHistoType.SelectedIndex == 5)
                {
                    Gd.OutCome.AxisXLog = true;
                    Gd.OutCome.AxisYLog = true;
                    Gd.Process.HystoSettings.HystoType = HystogramType.NormalizeProbabilityPlot;
                }

                new Hystogram(UsedData, ref Gd);
                // The histogram title uses the enum name, so a RelativeFrequency run on an object
                // with ID 3 is titled RelativeFrequency_3.
                if (Gd.OutCome.Title == null) Gd.OutCome.Title = Gd.Process.HystoSettings.HystoType.ToString() + "_" + Gd.ID.ToString();
            }
            else if (Gd.Process.VarioSettings != null)
            {
                // The direction and tolerance boxes and the lag tolerance are read as whole
                // numbers, so text such as 22.5 throws FormatException; the two lags are read with
                // fractions.
                Gd.Process.VarioSettings.HSearchDirect = int.Parse(txtHDirec.Text);
                Gd.Process.VarioSettings.HSearchDirectTol = int.Parse(txtHDirTol.Text);
                Gd.Process.VarioSettings.VSearchDirect = int.Parse(txtVDirec.Text);
                Gd.Process.VarioSettings.VSearchDirectTol = int.Parse(txtVDirTol.Text);
                Gd.Process.VarioSettings.HSearchLag = double.Parse(txtHLag.Text);
                Gd.Process.VarioSettings.VSearchLag = double.Parse(txtVLag.Text);
                Gd.Process.VarioSettings.SearchLagTol = int.Parse(txtLagTol.Text);
                Gd.Process.VarioSettings.MaxLagNum = int.Parse(txtLagNum.Text);
                // ReadDataAsLog and ReadDataAsIndic are stored as separate flags;
                // cmbKrgVars_SelectedIndexChanged later ranks the log flag first when both are
                // set.
                Gd.Process.VarioSettings.ReadDataAsLog = chkNormalVar.Checked;
                Gd.Process.VarioSettings.Standardize = chkStandard.Checked;
                Gd.Process.VarioSettings.ReadDataAsIndic = chkIndic.Checked;
                Gd.Process.VarioSettings.Thresh = double.Parse(txtThrsh.Text);
                Gd.Process.VarioSettings.ModelType = cmbVarType.SelectedIndex;
                Gd.Process.VarioSettings.Mannualomdel = chkManualVar.Checked;
                // C0, C and A are parsed and stored whether or not the manual model box is
                // checked.
                Gd.Process.VarioSettings.C0 = double.Parse(txtC0.Text);
                Gd.Process.VarioSettings.C = double.Parse(txtC.Text);
                Gd.Process.VarioSettings.A = double.Parse(txtA.Text);
                Gd.Process.VarioSettings.FittingPrecision = (int)nudPreVar.Value;

                // Variogram also gets the status label and progress bar by reference, while Map
                // and Hystogram get only the data and Gd.
                new Variogram(UsedData,ref Gd,ref Lb,ref Ps); 
                if (Gd.OutCome.Title == null) Gd.OutCome.Title = "Variogram_" + Gd.ID.ToString();
            }
            else if (Gd.Process.KrigingSettings != null)
            {
                // Combo indexes are stored as they are, so -1 reaches the settings when nothing is
                // selected.
                Gd.Process.KrigingSettings.VarModel = cmbKrgVarType.SelectedIndex;
                Gd.Process.KrigingSettings.KrgModel = cmbKrgType.SelectedIndex;
                Gd.Process.KrigingSettings.BlockSize.X = (int)nudKrgBlocX.Value;
                Gd.Process.KrigingSettings.BlockSize.Y = (int)nudKrgBlocY.Value;
                Gd.Process.KrigingSettings.Margin = (int)nudKrgMargin.Value;
                Gd.Process.KrigingSettings.VarianceModel = chkKrgVarModel.Checked;
                Gd.Process.KrigingSettings.BackTransform = chkKrgBakTrans.Checked;
                Gd.Process.KrigingSettings.UseAllData = chkKrgUseAll.Checked;
                Gd.Process.KrigingSettings.Standardize = chkKrgStan.Checked;
                Gd.Process.KrigingSettings.RandThresh = chkKrgRndThresh.Checked;
                Gd.Process.KrigingSettings.DataInSectors = int.Parse(txtKrgData.Text);
                Gd.Process.KrigingSettings.SearchSectors = int.Parse(txtKrgSectors.Text);
                Gd.Process.KrigingSettings.VarFromEllip = rdoKrgVarFromHemo.Checked;
                Gd.Process.KrigingSettings.SearchFromEllip = rdoKrgSeachFromHomo.Checked;
                Gd.Process.KrigingSettings.CoeffFromEllip = chkKrgCCoeff.Checked;
                Gd.Process.KrigingSettings.RemoveOutlies = chkKrgOut.Checked;

                // The model rectangle comes from the area tab boxes and is stored as typed;
                // nothing here checks that each From value is below its To value.
                Gd.Process.KrigingSettings.ModelRectX1 = double.Parse(txtKrgXFrom.Text);
                Gd.Process.KrigingSettings.ModelRectX2 = double.Parse(txtKrgXTo.Text);
                Gd.Process.KrigingSettings.ModelRectY1 = double.Parse(txtKrgYFrom.Text);
                Gd.Process.KrigingSettings.ModelRectY2 = double.Parse(txtKrgYTo.Text);

                Gd.Process.KrigingSettings.Thresh = double.Parse(txtKrgThrsh.Text);

                // When Section is set, the base level and section count are left unchanged, and no
                // process runs at the end of this branch.
                if (!Gd.Process.KrigingSettings.Section)
                    Gd.Process.KrigingSettings.BaseLeveL = double.Parse(txtKrgBaseThrsh.Text);

                Gd.Process.KrigingSettings.SearchRadius = double.Parse(txtKrgSearchRad.Text);
                Gd.Process.KrigingSettings.C0 = double.Parse(txtKrgC0.Text);
                Gd.Process.KrigingSettings.C = double.Parse(txtKrgC.Text);
                Gd.Process.KrigingSettings.A = double.Parse(txtKrgA.Text);
                

                // Each press builds three new Ellipsoid objects, so ellipsoids held from an
                // earlier apply are not changed.
                Gd.Process.KrigingSettings.AEllipse = new Ellipsoid();
                Gd.Process.KrigingSettings.AEllipse.A = double.Parse(txtAHemoA.Text);
                Gd.Process.KrigingSettings.AEllipse.B = double.Parse(txtAHemoB.Text);
                Gd.Process.KrigingSettings.AEllipse.C = double.Parse(txtAHemoC.Text);
                Gd.Process.KrigingSettings.AEllipse.Direction = int.Parse(txtAHemoDir.Text);
                Gd.Process.KrigingSettings.AEllipse.Dip = int.Parse(txtAHemoDip.Text);

                Gd.Process.KrigingSettings.C0Ellipse = new Ellipsoid();
                Gd.Process.KrigingSettings.C0Ellipse.A = double.Parse(txtC0HemoA.Text);
                Gd.Process.KrigingSettings.C0Ellipse.B = double.Parse(txtC0HemoB.Text);
                Gd.Process.KrigingSettings.C0Ellipse.C = double.Parse(txtC0HemoC.Text);
                Gd.Process.KrigingSettings.C0Ellipse.Direction = int.Parse(txtC0HemoDir.Text);
                Gd.Process.KrigingSettings.C0Ellipse.Dip = int.Parse(txtC0HemoDip.Text);

                Gd.Process.KrigingSettings.CEllipse = new Ellipsoid();
                Gd.Process.KrigingSettings.CEllipse.A = double.Parse(txtCHemoA.Text);
                Gd.Process.KrigingSettings.CEllipse.B = double.Parse(txtCHemoB.Text);
                Gd.Process.KrigingSettings.CEllipse.C = double.Parse(txtCHemoC.Text);
                Gd.Process.KrigingSettings.CEllipse.Direction = int.Parse(txtCHemoDir.Text);
                Gd.Process.KrigingSettings.CEllipse.Dip = int.Parse(txtCHemoDip.Text);

                Gd.Process.KrigingSettings.Grid.X = (int)nudKrgGrdX.Value;
                Gd.Process.KrigingSettings.Grid.Y = (int)nudKrgGrdY.Value;

                if (!Gd.Process.KrigingSettings.Section)
                    Gd.Process.KrigingSettings.SectionsNo = (int)nudKrgGrdZ.Value;

                // The rose arrays are whatever the three panels hold in Tag; a null Tag gives a
                // null array, and a Tag of any other array type makes the cast throw
                // InvalidCastException.
                Gd.Process.KrigingSettings.A_Rose = (LanratoPoint[])pnlAHemo.Tag;
                Gd.Process.KrigingSettings.C0_Rose = (LanratoPoint[])pnlC0Hemo.Tag;
                Gd.Process.KrigingSettings.C_Rose = (LanratoPoint[])pnlCHemo.Tag;


                // In 3D, Levels is rebuilt from the list box with one entry per item, in list
                // order, and an empty list gives an empty array; outside 3D Levels is cleared to
                // null.
                if (chkIs3D.Checked)
                {
                    Gd.Process.KrigingSettings.Levels = new double[(lstKrgLevels.Items.Count)];
                    for (int C = 0; C < lstKrgLevels.Items.Count; C++)
                        Gd.Process.KrigingSettings.Levels[C] = double.Parse(lstKrgLevels.Items[C].ToString());
                }
                else Gd.Process.KrigingSettings.Levels = null;

                // Row C of the list view feeds IndicVars[C], with subitems 1, 2 and 3 becoming X,
                // Y and Z. The list needs at least as many rows as IndicVars has entries, each
                // with four or more columns, or the indexing throws.
                if (Gd.Process.KrigingSettings.IndicVars != null)
                {
                    for (int C = 0; C < Gd.Process.KrigingSettings.IndicVars.Length; C++)
                    {
                        Gd.Process.KrigingSettings.IndicVars[C].X = double.Parse(lstKrgIndVars.Items[C].SubItems[1].Text);
                        Gd.Process.KrigingSettings.IndicVars[C].Y = double.Parse(lstKrgIndVars.Items[C].SubItems[2].Text);
                        Gd.Process.KrigingSettings.IndicVars[C].Z = double.Parse(lstKrgIndVars.Items[C].SubItems[3].Text);
                    }
                }

                if (!Gd.Process.KrigingSettings.Section)
                {
                    // With Simulation set, Simulate runs. Otherwise Kriging runs with the status
                    // label and progress bar, unless a SpecifiedPoint is set, in which case the
                    // point overload runs and gets neither.
                    if (!Gd.Process.KrigingSettings.Simulation)
                    {
                        if (Gd.Process.KrigingSettings.SpecifiedPoint == null) new Kriging(UsedData, ref Gd, ref Lb, ref Ps);
                        else new Kriging(UsedData, Gd, Gd.Process.KrigingSettings.SpecifiedPoint);

                        if (Gd.OutCome.Title == null) Gd.OutCome.Title = "Estimation_" + Gd.ID.ToString();
                    }
                    else
                    {
                        new Simulate(UsedData, ref Gd, ref Lb, ref Ps); 
                        if (Gd.OutCome.Title == null) Gd.OutCome.Title = "Simulation_" + Gd.ID.ToString();
                    }
                }
            }

            // Only a form built with the chart viewer resets its zoom.
            if (Ch != null) Ch.ResetZoomPad();

            // The four statistics labels are copied after every completed press, in X, Y, Z, W
            // order, even when no branch above ran.
            Gd.Process.ProcessOutput.StatisticalParams = new string[4];

            Gd.Process.ProcessOutput.StatisticalParams[0] = lblXStat.Text;
            Gd.Process.ProcessOutput.StatisticalParams[1] = lblYStat.Text;
            Gd.Process.ProcessOutput.StatisticalParams[2] = lblZStat.Text;
            Gd.Process.ProcessOutput.StatisticalParams[3] = lblWStat.Text;
        }

        /// <summary>
        /// Does the same work as Apply; the apply handler reads neither argument, so nulls are
        /// passed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            btnApp_Click(null, null);
        }

        /// <summary>
        /// Asks recVarVals for recommended lag values from the four search direction and tolerance
        /// boxes and writes them back. The four outputs start at zero and are passed by ref for
        /// recVarVals to fill.
        /// </summary>
        private void btnRecVar_Click(object sender, EventArgs e)
        {
            double hl = 0, vl = 0, tl = 0;
            int nl = 0;
            
            recVarVals(int.Parse(txtHDirec.Text), int.Parse(txtHDirTol.Text), int.Parse(txtVDirec.Text),
                int.Parse(txtVDirTol.Text), ref hl, ref vl, ref tl, ref nl);

            txtHLag.Text = hl.ToString();
            txtVLag.Text = vl.ToString();
            // The tolerance is shown as a percentage, so 0.5 is written as 50, the whole number
            // the apply handler reads back.
            txtLagTol.Text = (tl * 100).ToString();
            txtLagNum.Text = nl.ToString();
        }

        /// <summary>
        /// Stores a single Point3D, built from 50 and the kriging A and C boxes, in pnlAHemo.Tag,
        /// then repaints the panel at once.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Point3D[] p3D = new Point3D[1];

            // The A and C boxes are read as numbers with fractions, as apply reads them.
            p3D[0] = new Point3D(50, (float)double.Parse(txtKrgA.Text), (float)double.Parse(txtKrgC.Text));
            pnlAHemo.Tag = p3D;
            pnlAHemo.Refresh();
        }

        /// <summary>
        /// Fills the kriging A, C0 and C boxes from the chosen earlier variogram, but only when its
        /// model type and data type match the kriging combos; otherwise it shows an error and
        /// clears the choice.
        /// </summary>
        private void cmbKrgVars_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the choice below raises this event again with index -1; this check makes
            // that second call do nothing.
            if (cmbKrgVars.SelectedIndex != -1)
            {
                // The picker index is used directly as an index into Vars, relying on the
                // constructor having added the titles in list order.
                LanratoObject goc = (LanratoObject)Vars[cmbKrgVars.SelectedIndex];
                // Data type code compared with cmbKrgType: 0 when neither flag is set, 1 for log,
                // 2 for indicator, and log wins when both are set. For example, a variogram read
                // as indicator data matches only when cmbKrgType is at index 2.
                int typ = 0; 

                if (goc.Process.VarioSettings.ReadDataAsLog) typ = 1;
                else if (goc.Process.VarioSettings.ReadDataAsIndic) typ = 2;

                if (cmbKrgVarType.SelectedIndex == goc.Process.VarioSettings.ModelType && cmbKrgType.SelectedIndex == typ)
                {
                    txtKrgA.Text = goc.Process.VarioSettings.A.ToString();
                    txtKrgC0.Text = goc.Process.VarioSettings.C0.ToString();
                    txtKrgC.Text = goc.Process.VarioSettings.C.ToString();
                }
                else
                {
                    MessageBox.Show("The type of selected variogram model must be as same as kriging model.", "Lanrato Project",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbKrgVars.SelectedItem = null;
                }
            }
        }
    }
}
