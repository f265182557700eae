using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.DirectX;
using CPI.Plot3D;
using System.Data.Odbc;
using System.Data.Common;
using info.lundin.math;
using Microsoft.Office.Interop.Word;
namespace Lanrato
{
    public partial class Model_Setting : Form
    {
        #region "Methods"
        /// <summary>
        /// Many controls share one handler, such as btnResX_Click or txtC0_Leave, so those handlers
        /// must tell their source apart by sender.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Model_Setting));
            this.Tabs = new System.Windows.Forms.TabControl();
            this.DataTab = new System.Windows.Forms.TabPage();
            this.lblSheetNam = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlBox = new System.Windows.Forms.Panel();
            this.pnlcontHyst = new System.Windows.Forms.Panel();
            this.pnlHyst = new System.Windows.Forms.Panel();
            this.gbxSusp = new System.Windows.Forms.GroupBox();
            this.btnResW = new System.Windows.Forms.Button();
            this.btnResZ = new System.Windows.Forms.Button();
            this.btnResY = new System.Windows.Forms.Button();
            this.btnResX = new System.Windows.Forms.Button();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.txtWUp = new System.Windows.Forms.TextBox();
            this.chkSuspect = new System.Windows.Forms.CheckBox();
            this.txtWLow = new System.Windows.Forms.TextBox();
            this.chkHighsuspect = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtXUp = new System.Windows.Forms.TextBox();
            this.txtZUp = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtZLow = new System.Windows.Forms.TextBox();
            this.txtXLow = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.txtYUp = new System.Windows.Forms.TextBox();
            this.txtYLow = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblWStat = new System.Windows.Forms.Label();
            this.mnStatCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblZStat = new System.Windows.Forms.Label();
            this.lblYStat = new System.Windows.Forms.Label();
            this.chkIs3D = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbWCol = new System.Windows.Forms.ComboBox();
            this.cmbZCol = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbYCol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbXCol = new System.Windows.Forms.ComboBox();
            this.lblXStat = new System.Windows.Forms.Label();
            this.HistoTab = new System.Windows.Forms.TabPage();
            this.gbxHist = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbHistoType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHisGroups = new System.Windows.Forms.TextBox();
            this.VarioTab = new System.Windows.Forms.TabPage();
            this.pnlVarsMod = new System.Windows.Forms.Panel();
            this.gbxVarModel = new System.Windows.Forms.GroupBox();
            this.nudPreVar = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.gbxMannual = new System.Windows.Forms.GroupBox();
            this.txtA = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtC = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtC0 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chkManualVar = new System.Windows.Forms.CheckBox();
            this.cmbVarType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.gbxDataVar = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtThrsh = new System.Windows.Forms.TextBox();
            this.chkStandard = new System.Windows.Forms.CheckBox();
            this.chkIndic = new System.Windows.Forms.CheckBox();
            this.chkNormalVar = new System.Windows.Forms.CheckBox();
            this.gbxVarSearch = new System.Windows.Forms.GroupBox();
            this.txtVLag = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.pnlVars = new System.Windows.Forms.Panel();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtVDirTol = new System.Windows.Forms.TextBox();
            this.txtVDirec = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnRecVar = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtLagNum = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLagTol = new System.Windows.Forms.TextBox();
            this.txtHLag = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHDirTol = new System.Windows.Forms.TextBox();
            this.txtHDirec = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.KrgTab = new System.Windows.Forms.TabPage();
            this.chkKrgOut = new System.Windows.Forms.CheckBox();
            this.chkKrgBakTrans = new System.Windows.Forms.CheckBox();
            this.txtHemoBDir = new System.Windows.Forms.TextBox();
            this.chkKrgVarModel = new System.Windows.Forms.CheckBox();
            this.gbxKrgMethod = new System.Windows.Forms.GroupBox();
            this.txtKrgLevelEdit = new System.Windows.Forms.TextBox();
            this.lstKrgLevels = new System.Windows.Forms.ListBox();
            this.txtKrgBaseThrsh = new System.Windows.Forms.TextBox();
            this.chkKrgRndThresh = new System.Windows.Forms.CheckBox();
            this.txtKrgThrsh = new System.Windows.Forms.TextBox();
            this.lblKrgBlockSize = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.nudKrgGrdX = new System.Windows.Forms.NumericUpDown();
            this.label61 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.nudKrgBlocX = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbKrgType = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.chkKrgStan = new System.Windows.Forms.CheckBox();
            this.nudKrgGrdZ = new System.Windows.Forms.NumericUpDown();
            this.nudKrgGrdY = new System.Windows.Forms.NumericUpDown();
            this.nudKrgBlocY = new System.Windows.Forms.NumericUpDown();
            this.label62 = new System.Windows.Forms.Label();
            this.btnKrgLevels = new System.Windows.Forms.Button();
            this.gbxHemo = new System.Windows.Forms.GroupBox();
            this.tbHemo = new System.Windows.Forms.TabControl();
            this.tbpA = new System.Windows.Forms.TabPage();
            this.trkHomoA = new System.Windows.Forms.TrackBar();
            this.txtAHemoC = new System.Windows.Forms.TextBox();
            this.txtAHemoB = new System.Windows.Forms.TextBox();
            this.txtAHemoA = new System.Windows.Forms.TextBox();
            this.pnlAHemo = new System.Windows.Forms.Panel();
            this.mnHomo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txtAHemoDip = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtAHemoDir = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.rdoAHemoNE = new System.Windows.Forms.RadioButton();
            this.rdoAHemoEZ = new System.Windows.Forms.RadioButton();
            this.rdoAHemoNZ = new System.Windows.Forms.RadioButton();
            this.tbpC0 = new System.Windows.Forms.TabPage();
            this.trkHomoC0 = new System.Windows.Forms.TrackBar();
            this.txtC0HemoC = new System.Windows.Forms.TextBox();
            this.txtC0HemoB = new System.Windows.Forms.TextBox();
            this.txtC0HemoA = new System.Windows.Forms.TextBox();
            this.pnlC0Hemo = new System.Windows.Forms.Panel();
            this.txtC0HemoDip = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtC0HemoDir = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.rdoC0HemoNE = new System.Windows.Forms.RadioButton();
            this.rdoC0HemoEZ = new System.Windows.Forms.RadioButton();
            this.rdoC0HemoNZ = new System.Windows.Forms.RadioButton();
            this.tbpC = new System.Windows.Forms.TabPage();
            this.trkHomoC = new System.Windows.Forms.TrackBar();
            this.txtCHemoC = new System.Windows.Forms.TextBox();
            this.txtCHemoB = new System.Windows.Forms.TextBox();
            this.txtCHemoA = new System.Windows.Forms.TextBox();
            this.pnlCHemo = new System.Windows.Forms.Panel();
            this.txtCHemoDip = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtCHemoDir = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.rdoCHemoNE = new System.Windows.Forms.RadioButton();
            this.rdoCHemoEZ = new System.Windows.Forms.RadioButton();
            this.rdoCHemoNZ = new System.Windows.Forms.RadioButton();
            this.tbKrg = new System.Windows.Forms.TabControl();
            this.tbKrgVar = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbKrgVarType = new System.Windows.Forms.ComboBox();
            this.gbxKrgVatCo = new System.Windows.Forms.GroupBox();
            this.chkKrgCCoeff = new System.Windows.Forms.CheckBox();
            this.rdoKrgVarFromModel = new System.Windows.Forms.RadioButton();
            this.rdoKrgVarFromHemo = new System.Windows.Forms.RadioButton();
            this.cmbKrgVars = new System.Windows.Forms.ComboBox();
            this.btnKrgGetVar = new System.Windows.Forms.Button();
            this.txtKrgA = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtKrgC = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtKrgC0 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.gbxKrgInds = new System.Windows.Forms.GroupBox();
            this.txtKrgIndC = new System.Windows.Forms.TextBox();
            this.txtKrgIndC0 = new System.Windows.Forms.TextBox();
            this.txtKrgIndA = new System.Windows.Forms.TextBox();
            this.lstKrgIndVars = new System.Windows.Forms.ListView();
            this.clhT = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhA = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhC0 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhC = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhV = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tbKrgSearch = new System.Windows.Forms.TabPage();
            this.gbxKrgSearch = new System.Windows.Forms.GroupBox();
            this.chkKrgUseAll = new System.Windows.Forms.CheckBox();
            this.txtKrgData = new System.Windows.Forms.TextBox();
            this.txtKrgSectors = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtKrgSearchRad = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.rdoKrgRegulSearch = new System.Windows.Forms.RadioButton();
            this.rdoKrgSeachFromHomo = new System.Windows.Forms.RadioButton();
            this.tbKrgArea = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnKrgCalcMarg = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.nudKrgMargin = new System.Windows.Forms.NumericUpDown();
            this.label74 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.txtKrgXTo = new System.Windows.Forms.TextBox();
            this.txtKrgYTo = new System.Windows.Forms.TextBox();
            this.txtKrgXFrom = new System.Windows.Forms.TextBox();
            this.txtKrgYFrom = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCan = new System.Windows.Forms.Button();
            this.btnApp = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Tabs.SuspendLayout();
            this.DataTab.SuspendLayout();
            this.pnlcontHyst.SuspendLayout();
            this.gbxSusp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.mnStatCopy.SuspendLayout();
            this.HistoTab.SuspendLayout();
            this.gbxHist.SuspendLayout();
            this.VarioTab.SuspendLayout();
            this.gbxVarModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreVar)).BeginInit();
            this.gbxMannual.SuspendLayout();
            this.gbxDataVar.SuspendLayout();
            this.gbxVarSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.pnlVars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            this.KrgTab.SuspendLayout();
            this.gbxKrgMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgGrdX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgBlocX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgGrdZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgGrdY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgBlocY)).BeginInit();
            this.gbxHemo.SuspendLayout();
            this.tbHemo.SuspendLayout();
            this.tbpA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkHomoA)).BeginInit();
            this.tbpC0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkHomoC0)).BeginInit();
            this.tbpC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkHomoC)).BeginInit();
            this.tbKrg.SuspendLayout();
            this.tbKrgVar.SuspendLayout();
            this.gbxKrgVatCo.SuspendLayout();
            this.gbxKrgInds.SuspendLayout();
            this.tbKrgSearch.SuspendLayout();
            this.gbxKrgSearch.SuspendLayout();
            this.tbKrgArea.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgMargin)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tabs
            // 
            this.Tabs.Controls.Add(this.DataTab);
            this.Tabs.Controls.Add(this.HistoTab);
            this.Tabs.Controls.Add(this.VarioTab);
            this.Tabs.Controls.Add(this.KrgTab);
            this.Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tabs.Location = new System.Drawing.Point(0, 0);
            this.Tabs.Name = "Tabs";
            this.Tabs.SelectedIndex = 0;
            this.Tabs.Size = new System.Drawing.Size(594, 392);
            this.Tabs.TabIndex = 0;
            this.Tabs.Tag = "0";
            this.Tabs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tabs_KeyPress);
            this.Tabs.SelectedIndexChanged += new System.EventHandler(this.Tabs_SelectedIndexChanged);
            this.Tabs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tabs_KeyDown);
            // 
            // DataTab
            // 
            this.DataTab.Controls.Add(this.lblSheetNam);
            this.DataTab.Controls.Add(this.label6);
            this.DataTab.Controls.Add(this.pnlBox);
            this.DataTab.Controls.Add(this.pnlcontHyst);
            this.DataTab.Controls.Add(this.gbxSusp);
            this.DataTab.Controls.Add(this.groupBox1);
            this.DataTab.Location = new System.Drawing.Point(4, 22);
            this.DataTab.Name = "DataTab";
            this.DataTab.Padding = new System.Windows.Forms.Padding(3);
            this.DataTab.Size = new System.Drawing.Size(586, 366);
            this.DataTab.TabIndex = 0;
            this.DataTab.Text = "Data Source";
            this.DataTab.UseVisualStyleBackColor = true;
            // 
            // lblSheetNam
            // 
            this.lblSheetNam.AutoSize = true;
            this.lblSheetNam.ForeColor = System.Drawing.Color.Blue;
            this.lblSheetNam.Location = new System.Drawing.Point(78, 346);
            this.lblSheetNam.Name = "lblSheetNam";
            this.lblSheetNam.Size = new System.Drawing.Size(0, 13);
            this.lblSheetNam.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(8, 345);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Data Sheet:";
            // 
            // pnlBox
            // 
            this.pnlBox.Location = new System.Drawing.Point(459, 200);
            this.pnlBox.Name = "pnlBox";
            this.pnlBox.Size = new System.Drawing.Size(100, 155);
            this.pnlBox.TabIndex = 5;
            this.pnlBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHyst_Paint);
            // 
            // pnlcontHyst
            // 
            this.pnlcontHyst.BackColor = System.Drawing.Color.White;
            this.pnlcontHyst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlcontHyst.Controls.Add(this.pnlHyst);
            this.pnlcontHyst.Location = new System.Drawing.Point(266, 200);
            this.pnlcontHyst.Name = "pnlcontHyst";
            this.pnlcontHyst.Size = new System.Drawing.Size(187, 155);
            this.pnlcontHyst.TabIndex = 4;
            // 
            // pnlHyst
            // 
            this.pnlHyst.Location = new System.Drawing.Point(13, 30);
            this.pnlHyst.Name = "pnlHyst";
            this.pnlHyst.Size = new System.Drawing.Size(166, 122);
            this.pnlHyst.TabIndex = 3;
            this.pnlHyst.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHyst_Paint);
            // 
            // gbxSusp
            // 
            this.gbxSusp.Controls.Add(this.btnResW);
            this.gbxSusp.Controls.Add(this.btnResZ);
            this.gbxSusp.Controls.Add(this.btnResY);
            this.gbxSusp.Controls.Add(this.btnResX);
            this.gbxSusp.Controls.Add(this.label72);
            this.gbxSusp.Controls.Add(this.label71);
            this.gbxSusp.Controls.Add(this.label70);
            this.gbxSusp.Controls.Add(this.label69);
            this.gbxSusp.Controls.Add(this.txtWUp);
            this.gbxSusp.Controls.Add(this.chkSuspect);
            this.gbxSusp.Controls.Add(this.txtWLow);
            this.gbxSusp.Controls.Add(this.chkHighsuspect);
            this.gbxSusp.Controls.Add(this.label68);
            this.gbxSusp.Controls.Add(this.txtXUp);
            this.gbxSusp.Controls.Add(this.txtZUp);
            this.gbxSusp.Controls.Add(this.label63);
            this.gbxSusp.Controls.Add(this.txtZLow);
            this.gbxSusp.Controls.Add(this.txtXLow);
            this.gbxSusp.Controls.Add(this.label67);
            this.gbxSusp.Controls.Add(this.label66);
            this.gbxSusp.Controls.Add(this.txtYUp);
            this.gbxSusp.Controls.Add(this.txtYLow);
            this.gbxSusp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbxSusp.Location = new System.Drawing.Point(266, 4);
            this.gbxSusp.Name = "gbxSusp";
            this.gbxSusp.Size = new System.Drawing.Size(293, 190);
            this.gbxSusp.TabIndex = 2;
            this.gbxSusp.TabStop = false;
            this.gbxSusp.Text = "Filters";
            // 
            // btnResW
            // 
            this.btnResW.FlatAppearance.BorderSize = 0;
            this.btnResW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MintCream;
            this.btnResW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResW.Image = ((System.Drawing.Image)(resources.GetObject("btnResW.Image")));
            this.btnResW.Location = new System.Drawing.Point(231, 104);
            this.btnResW.Name = "btnResW";
            this.btnResW.Size = new System.Drawing.Size(20, 20);
            this.btnResW.TabIndex = 32;
            this.btnResW.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnResW.UseVisualStyleBackColor = true;
            this.btnResW.Click += new System.EventHandler(this.btnResX_Click);
            // 
            // btnResZ
            // 
            this.btnResZ.Enabled = false;
            this.btnResZ.FlatAppearance.BorderSize = 0;
            this.btnResZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MintCream;
            this.btnResZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResZ.Image = ((System.Drawing.Image)(resources.GetObject("btnResZ.Image")));
            this.btnResZ.Location = new System.Drawing.Point(231, 77);
            this.btnResZ.Name = "btnResZ";
            this.btnResZ.Size = new System.Drawing.Size(20, 20);
            this.btnResZ.TabIndex = 31;
            this.btnResZ.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnResZ.UseVisualStyleBackColor = true;
            this.btnResZ.Click += new System.EventHandler(this.btnResX_Click);
            // 
            // btnResY
            // 
            this.btnResY.FlatAppearance.BorderSize = 0;
            this.btnResY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MintCream;
            this.btnResY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResY.Image = ((System.Drawing.Image)(resources.GetObject("btnResY.Image")));
            this.btnResY.Location = new System.Drawing.Point(231, 49);
            this.btnResY.Name = "btnResY";
            this.btnResY.Size = new System.Drawing.Size(20, 20);
            this.btnResY.TabIndex = 30;
            this.btnResY.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnResY.UseVisualStyleBackColor = true;
            this.btnResY.Click += new System.EventHandler(this.btnResX_Click);
            // 
            // btnResX
            // 
            this.btnResX.FlatAppearance.BorderSize = 0;
            this.btnResX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MintCream;
            this.btnResX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResX.Image = ((System.Drawing.Image)(resources.GetObject("btnResX.Image")));
            this.btnResX.Location = new System.Drawing.Point(231, 21);
            this.btnResX.Name = "btnResX";
            this.btnResX.Size = new System.Drawing.Size(20, 20);
            this.btnResX.TabIndex = 29;
            this.btnResX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnResX.UseVisualStyleBackColor = true;
            this.btnResX.Click += new System.EventHandler(this.btnResX_Click);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(11, 107);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(106, 13);
            this.label72.TabIndex = 28;
            this.label72.Text = "Use Data by W from:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(11, 80);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(102, 13);
            this.label71.TabIndex = 27;
            this.label71.Text = "Use Data by Z from:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(11, 51);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(102, 13);
            this.label70.TabIndex = 26;
            this.label70.Text = "Use Data by Y from:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(11, 24);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(102, 13);
            this.label69.TabIndex = 25;
            this.label69.Text = "Use Data by X from:";
            // 
            // txtWUp
            // 
            this.txtWUp.Location = new System.Drawing.Point(181, 104);
            this.txtWUp.Name = "txtWUp";
            this.txtWUp.Size = new System.Drawing.Size(46, 20);
            this.txtWUp.TabIndex = 8;
            this.txtWUp.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtWUp.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // chkSuspect
            // 
            this.chkSuspect.AutoSize = true;
            this.chkSuspect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkSuspect.Location = new System.Drawing.Point(14, 162);
            this.chkSuspect.Name = "chkSuspect";
            this.chkSuspect.Size = new System.Drawing.Size(225, 18);
            this.chkSuspect.TabIndex = 10;
            this.chkSuspect.Text = "Remove Suspected Outliers Data Values";
            this.chkSuspect.CheckedChanged += new System.EventHandler(this.chkSuspect_CheckedChanged);
            // 
            // txtWLow
            // 
            this.txtWLow.Location = new System.Drawing.Point(118, 104);
            this.txtWLow.Name = "txtWLow";
            this.txtWLow.Size = new System.Drawing.Size(46, 20);
            this.txtWLow.TabIndex = 7;
            this.txtWLow.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtWLow.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // chkHighsuspect
            // 
            this.chkHighsuspect.AutoSize = true;
            this.chkHighsuspect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkHighsuspect.Location = new System.Drawing.Point(14, 141);
            this.chkHighsuspect.Name = "chkHighsuspect";
            this.chkHighsuspect.Size = new System.Drawing.Size(257, 18);
            this.chkHighsuspect.TabIndex = 9;
            this.chkHighsuspect.Text = "Remove Highly Suspected Outliers Data Values";
            this.chkHighsuspect.CheckedChanged += new System.EventHandler(this.chkHighsuspect_CheckedChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(164, 106);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(16, 13);
            this.label68.TabIndex = 24;
            this.label68.Text = "to";
            // 
            // txtXUp
            // 
            this.txtXUp.Location = new System.Drawing.Point(181, 22);
            this.txtXUp.Name = "txtXUp";
            this.txtXUp.Size = new System.Drawing.Size(46, 20);
            this.txtXUp.TabIndex = 2;
            this.txtXUp.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtXUp.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtZUp
            // 
            this.txtZUp.Enabled = false;
            this.txtZUp.Location = new System.Drawing.Point(181, 77);
            this.txtZUp.Name = "txtZUp";
            this.txtZUp.Size = new System.Drawing.Size(46, 20);
            this.txtZUp.TabIndex = 6;
            this.txtZUp.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtZUp.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(164, 24);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(16, 13);
            this.label63.TabIndex = 15;
            this.label63.Text = "to";
            // 
            // txtZLow
            // 
            this.txtZLow.Enabled = false;
            this.txtZLow.Location = new System.Drawing.Point(118, 77);
            this.txtZLow.Name = "txtZLow";
            this.txtZLow.Size = new System.Drawing.Size(46, 20);
            this.txtZLow.TabIndex = 5;
            this.txtZLow.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtZLow.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtXLow
            // 
            this.txtXLow.Location = new System.Drawing.Point(118, 22);
            this.txtXLow.Name = "txtXLow";
            this.txtXLow.Size = new System.Drawing.Size(46, 20);
            this.txtXLow.TabIndex = 1;
            this.txtXLow.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtXLow.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(164, 79);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(16, 13);
            this.label67.TabIndex = 21;
            this.label67.Text = "to";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(164, 51);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(16, 13);
            this.label66.TabIndex = 18;
            this.label66.Text = "to";
            // 
            // txtYUp
            // 
            this.txtYUp.Location = new System.Drawing.Point(181, 49);
            this.txtYUp.Name = "txtYUp";
            this.txtYUp.Size = new System.Drawing.Size(46, 20);
            this.txtYUp.TabIndex = 4;
            this.txtYUp.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtYUp.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtYLow
            // 
            this.txtYLow.Location = new System.Drawing.Point(118, 49);
            this.txtYLow.Name = "txtYLow";
            this.txtYLow.Size = new System.Drawing.Size(46, 20);
            this.txtYLow.TabIndex = 3;
            this.txtYLow.Leave += new System.EventHandler(this.txtXUp_Leave);
            this.txtYLow.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblWStat);
            this.groupBox1.Controls.Add(this.lblZStat);
            this.groupBox1.Controls.Add(this.lblYStat);
            this.groupBox1.Controls.Add(this.chkIs3D);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbWCol);
            this.groupBox1.Controls.Add(this.cmbZCol);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbYCol);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbXCol);
            this.groupBox1.Controls.Add(this.lblXStat);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 328);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Columns";
            // 
            // lblWStat
            // 
            this.lblWStat.ContextMenuStrip = this.mnStatCopy;
            this.lblWStat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblWStat.Location = new System.Drawing.Point(39, 143);
            this.lblWStat.Name = "lblWStat";
            this.lblWStat.Size = new System.Drawing.Size(166, 182);
            this.lblWStat.TabIndex = 12;
            // 
            // mnStatCopy
            // 
            this.mnStatCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem});
            this.mnStatCopy.Name = "mnStatCopy";
            this.mnStatCopy.Size = new System.Drawing.Size(159, 26);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // lblZStat
            // 
            this.lblZStat.AutoSize = true;
            this.lblZStat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblZStat.Location = new System.Drawing.Point(132, 85);
            this.lblZStat.Name = "lblZStat";
            this.lblZStat.Size = new System.Drawing.Size(0, 13);
            this.lblZStat.TabIndex = 11;
            // 
            // lblYStat
            // 
            this.lblYStat.AutoSize = true;
            this.lblYStat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblYStat.Location = new System.Drawing.Point(132, 58);
            this.lblYStat.Name = "lblYStat";
            this.lblYStat.Size = new System.Drawing.Size(0, 13);
            this.lblYStat.TabIndex = 10;
            // 
            // chkIs3D
            // 
            this.chkIs3D.AutoSize = true;
            this.chkIs3D.Location = new System.Drawing.Point(9, 84);
            this.chkIs3D.Name = "chkIs3D";
            this.chkIs3D.Size = new System.Drawing.Size(72, 17);
            this.chkIs3D.TabIndex = 2;
            this.chkIs3D.Text = "Z (Elev.) :";
            this.chkIs3D.UseVisualStyleBackColor = true;
            this.chkIs3D.Leave += new System.EventHandler(this.chkIs3D_Leave);
            this.chkIs3D.CheckedChanged += new System.EventHandler(this.chkIs3D_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "W:";
            // 
            // cmbWCol
            // 
            this.cmbWCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWCol.FormattingEnabled = true;
            this.cmbWCol.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cmbWCol.Location = new System.Drawing.Point(74, 110);
            this.cmbWCol.Name = "cmbWCol";
            this.cmbWCol.Size = new System.Drawing.Size(49, 21);
            this.cmbWCol.TabIndex = 4;
            this.cmbWCol.Tag = "-1";
            this.cmbWCol.SelectedIndexChanged += new System.EventHandler(this.cmbXCol_SelectedIndexChanged);
            // 
            // cmbZCol
            // 
            this.cmbZCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZCol.Enabled = false;
            this.cmbZCol.FormattingEnabled = true;
            this.cmbZCol.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cmbZCol.Location = new System.Drawing.Point(83, 82);
            this.cmbZCol.Name = "cmbZCol";
            this.cmbZCol.Size = new System.Drawing.Size(40, 21);
            this.cmbZCol.TabIndex = 3;
            this.cmbZCol.Tag = "-1";
            this.cmbZCol.SelectedIndexChanged += new System.EventHandler(this.cmbXCol_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Y (N-S):";
            // 
            // cmbYCol
            // 
            this.cmbYCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYCol.FormattingEnabled = true;
            this.cmbYCol.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cmbYCol.Location = new System.Drawing.Point(74, 55);
            this.cmbYCol.Name = "cmbYCol";
            this.cmbYCol.Size = new System.Drawing.Size(49, 21);
            this.cmbYCol.TabIndex = 1;
            this.cmbYCol.Tag = "-1";
            this.cmbYCol.SelectedIndexChanged += new System.EventHandler(this.cmbXCol_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "X (E-W) :";
            // 
            // cmbXCol
            // 
            this.cmbXCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXCol.FormattingEnabled = true;
            this.cmbXCol.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cmbXCol.Location = new System.Drawing.Point(74, 28);
            this.cmbXCol.Name = "cmbXCol";
            this.cmbXCol.Size = new System.Drawing.Size(49, 21);
            this.cmbXCol.TabIndex = 0;
            this.cmbXCol.Tag = "-1";
            this.cmbXCol.SelectedIndexChanged += new System.EventHandler(this.cmbXCol_SelectedIndexChanged);
            // 
            // lblXStat
            // 
            this.lblXStat.AutoSize = true;
            this.lblXStat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblXStat.Location = new System.Drawing.Point(132, 31);
            this.lblXStat.Name = "lblXStat";
            this.lblXStat.Size = new System.Drawing.Size(0, 13);
            this.lblXStat.TabIndex = 9;
            // 
            // HistoTab
            // 
            this.HistoTab.Controls.Add(this.gbxHist);
            this.HistoTab.Location = new System.Drawing.Point(4, 22);
            this.HistoTab.Name = "HistoTab";
            this.HistoTab.Padding = new System.Windows.Forms.Padding(3);
            this.HistoTab.Size = new System.Drawing.Size(586, 366);
            this.HistoTab.TabIndex = 1;
            this.HistoTab.Text = "Histograms";
            this.HistoTab.UseVisualStyleBackColor = true;
            // 
            // gbxHist
            // 
            this.gbxHist.Controls.Add(this.label5);
            this.gbxHist.Controls.Add(this.cmbHistoType);
            this.gbxHist.Controls.Add(this.label3);
            this.gbxHist.Controls.Add(this.txtHisGroups);
            this.gbxHist.Location = new System.Drawing.Point(8, 6);
            this.gbxHist.Name = "gbxHist";
            this.gbxHist.Size = new System.Drawing.Size(336, 118);
            this.gbxHist.TabIndex = 3;
            this.gbxHist.TabStop = false;
            this.gbxHist.Text = "Model Properties";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Chart Type:";
            // 
            // cmbHistoType
            // 
            this.cmbHistoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHistoType.FormattingEnabled = true;
            this.cmbHistoType.Items.AddRange(new object[] {
            "Frequency",
            "Cumulative Frequency",
            "Relative Frequency",
            "Relative Cumulative Frequency",
            "Probability Plot",
            "Normalized Probability Plot"});
            this.cmbHistoType.Location = new System.Drawing.Point(85, 76);
            this.cmbHistoType.Name = "cmbHistoType";
            this.cmbHistoType.Size = new System.Drawing.Size(186, 21);
            this.cmbHistoType.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Number of Groups:";
            // 
            // txtHisGroups
            // 
            this.txtHisGroups.Location = new System.Drawing.Point(119, 36);
            this.txtHisGroups.Name = "txtHisGroups";
            this.txtHisGroups.Size = new System.Drawing.Size(87, 20);
            this.txtHisGroups.TabIndex = 1;
            this.txtHisGroups.TextChanged += new System.EventHandler(this.txtHisGroups_TextChanged);
            // 
            // VarioTab
            // 
            this.VarioTab.Controls.Add(this.pnlVarsMod);
            this.VarioTab.Controls.Add(this.gbxVarModel);
            this.VarioTab.Controls.Add(this.gbxDataVar);
            this.VarioTab.Controls.Add(this.gbxVarSearch);
            this.VarioTab.Location = new System.Drawing.Point(4, 22);
            this.VarioTab.Name = "VarioTab";
            this.VarioTab.Size = new System.Drawing.Size(586, 366);
            this.VarioTab.TabIndex = 2;
            this.VarioTab.Text = "Variogram";
            this.VarioTab.UseVisualStyleBackColor = true;
            // 
            // pnlVarsMod
            // 
            this.pnlVarsMod.BackColor = System.Drawing.SystemColors.Info;
            this.pnlVarsMod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVarsMod.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlVarsMod.Location = new System.Drawing.Point(251, 10);
            this.pnlVarsMod.Name = "pnlVarsMod";
            this.pnlVarsMod.Size = new System.Drawing.Size(189, 105);
            this.pnlVarsMod.TabIndex = 16;
            this.pnlVarsMod.Visible = false;
            this.pnlVarsMod.MouseLeave += new System.EventHandler(this.pnlVarsMod_MouseLeave);
            this.pnlVarsMod.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVarsMod_Paint);
            // 
            // gbxVarModel
            // 
            this.gbxVarModel.Controls.Add(this.nudPreVar);
            this.gbxVarModel.Controls.Add(this.label21);
            this.gbxVarModel.Controls.Add(this.gbxMannual);
            this.gbxVarModel.Controls.Add(this.cmbVarType);
            this.gbxVarModel.Controls.Add(this.label17);
            this.gbxVarModel.Location = new System.Drawing.Point(8, 9);
            this.gbxVarModel.Name = "gbxVarModel";
            this.gbxVarModel.Size = new System.Drawing.Size(393, 139);
            this.gbxVarModel.TabIndex = 2;
            this.gbxVarModel.TabStop = false;
            this.gbxVarModel.Text = "Modeling Options";
            // 
            // nudPreVar
            // 
            this.nudPreVar.Location = new System.Drawing.Point(341, 28);
            this.nudPreVar.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPreVar.Name = "nudPreVar";
            this.nudPreVar.Size = new System.Drawing.Size(32, 20);
            this.nudPreVar.TabIndex = 15;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(278, 30);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "Precision :";
            // 
            // gbxMannual
            // 
            this.gbxMannual.Controls.Add(this.txtA);
            this.gbxMannual.Controls.Add(this.label20);
            this.gbxMannual.Controls.Add(this.txtC);
            this.gbxMannual.Controls.Add(this.label19);
            this.gbxMannual.Controls.Add(this.txtC0);
            this.gbxMannual.Controls.Add(this.label18);
            this.gbxMannual.Controls.Add(this.chkManualVar);
            this.gbxMannual.Location = new System.Drawing.Point(9, 53);
            this.gbxMannual.Name = "gbxMannual";
            this.gbxMannual.Size = new System.Drawing.Size(378, 78);
            this.gbxMannual.TabIndex = 8;
            this.gbxMannual.TabStop = false;
            // 
            // txtA
            // 
            this.txtA.Location = new System.Drawing.Point(287, 42);
            this.txtA.Name = "txtA";
            this.txtA.Size = new System.Drawing.Size(61, 20);
            this.txtA.TabIndex = 14;
            this.txtA.Tag = "0";
            this.txtA.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(262, 45);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "a :";
            // 
            // txtC
            // 
            this.txtC.Location = new System.Drawing.Point(180, 42);
            this.txtC.Name = "txtC";
            this.txtC.Size = new System.Drawing.Size(61, 20);
            this.txtC.TabIndex = 13;
            this.txtC.Tag = "0";
            this.txtC.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(154, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(20, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "C :";
            // 
            // txtC0
            // 
            this.txtC0.Location = new System.Drawing.Point(69, 42);
            this.txtC0.Name = "txtC0";
            this.txtC0.Size = new System.Drawing.Size(61, 20);
            this.txtC0.TabIndex = 12;
            this.txtC0.Tag = "0";
            this.txtC0.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(37, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "C0 :";
            // 
            // chkManualVar
            // 
            this.chkManualVar.AutoSize = true;
            this.chkManualVar.Location = new System.Drawing.Point(13, 19);
            this.chkManualVar.Name = "chkManualVar";
            this.chkManualVar.Size = new System.Drawing.Size(99, 17);
            this.chkManualVar.TabIndex = 11;
            this.chkManualVar.Text = "Mannual Model";
            this.chkManualVar.UseVisualStyleBackColor = true;
            // 
            // cmbVarType
            // 
            this.cmbVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVarType.FormattingEnabled = true;
            this.cmbVarType.Items.AddRange(new object[] {
            "Linear",
            "Power",
            "Spherical",
            "Quadratic",
            "Exponantial",
            "Gaussian",
            "Logarithmic",
            "HoleEffect"});
            this.cmbVarType.Location = new System.Drawing.Point(108, 26);
            this.cmbVarType.Name = "cmbVarType";
            this.cmbVarType.Size = new System.Drawing.Size(142, 21);
            this.cmbVarType.TabIndex = 10;
            this.cmbVarType.MouseHover += new System.EventHandler(this.cmbVarType_MouseHover);
            this.cmbVarType.SelectedIndexChanged += new System.EventHandler(this.cmbVarType_SelectedIndexChanged);
            this.cmbVarType.MouseEnter += new System.EventHandler(this.cmbVarType_MouseEnter);
            this.cmbVarType.MouseLeave += new System.EventHandler(this.cmbVarType_MouseLeave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Variogram Type :";
            // 
            // gbxDataVar
            // 
            this.gbxDataVar.Controls.Add(this.label24);
            this.gbxDataVar.Controls.Add(this.txtThrsh);
            this.gbxDataVar.Controls.Add(this.chkStandard);
            this.gbxDataVar.Controls.Add(this.chkIndic);
            this.gbxDataVar.Controls.Add(this.chkNormalVar);
            this.gbxDataVar.Location = new System.Drawing.Point(407, 9);
            this.gbxDataVar.Name = "gbxDataVar";
            this.gbxDataVar.Size = new System.Drawing.Size(171, 139);
            this.gbxDataVar.TabIndex = 1;
            this.gbxDataVar.TabStop = false;
            this.gbxDataVar.Text = "Read Data As";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(25, 98);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 12;
            this.label24.Text = "Threshold:";
            // 
            // txtThrsh
            // 
            this.txtThrsh.Enabled = false;
            this.txtThrsh.Location = new System.Drawing.Point(88, 95);
            this.txtThrsh.Name = "txtThrsh";
            this.txtThrsh.Size = new System.Drawing.Size(53, 20);
            this.txtThrsh.TabIndex = 11;
            this.txtThrsh.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtThrsh.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // chkStandard
            // 
            this.chkStandard.AutoSize = true;
            this.chkStandard.Enabled = false;
            this.chkStandard.Location = new System.Drawing.Point(28, 45);
            this.chkStandard.Name = "chkStandard";
            this.chkStandard.Size = new System.Drawing.Size(82, 17);
            this.chkStandard.TabIndex = 10;
            this.chkStandard.Text = "Standardize";
            this.chkStandard.UseVisualStyleBackColor = true;
            // 
            // chkIndic
            // 
            this.chkIndic.AutoSize = true;
            this.chkIndic.Location = new System.Drawing.Point(12, 72);
            this.chkIndic.Name = "chkIndic";
            this.chkIndic.Size = new System.Drawing.Size(70, 17);
            this.chkIndic.TabIndex = 9;
            this.chkIndic.Text = "Indicated";
            this.chkIndic.UseVisualStyleBackColor = true;
            this.chkIndic.CheckedChanged += new System.EventHandler(this.chkIndic_CheckedChanged);
            // 
            // chkNormalVar
            // 
            this.chkNormalVar.AutoSize = true;
            this.chkNormalVar.Location = new System.Drawing.Point(12, 22);
            this.chkNormalVar.Name = "chkNormalVar";
            this.chkNormalVar.Size = new System.Drawing.Size(78, 17);
            this.chkNormalVar.TabIndex = 8;
            this.chkNormalVar.Text = "Normalized";
            this.chkNormalVar.UseVisualStyleBackColor = true;
            this.chkNormalVar.CheckedChanged += new System.EventHandler(this.chkNormalVar_CheckedChanged);
            // 
            // gbxVarSearch
            // 
            this.gbxVarSearch.Controls.Add(this.txtVLag);
            this.gbxVarSearch.Controls.Add(this.label37);
            this.gbxVarSearch.Controls.Add(this.trackBar1);
            this.gbxVarSearch.Controls.Add(this.pnlVars);
            this.gbxVarSearch.Controls.Add(this.label8);
            this.gbxVarSearch.Controls.Add(this.label22);
            this.gbxVarSearch.Controls.Add(this.txtVDirTol);
            this.gbxVarSearch.Controls.Add(this.txtVDirec);
            this.gbxVarSearch.Controls.Add(this.label23);
            this.gbxVarSearch.Controls.Add(this.btnRecVar);
            this.gbxVarSearch.Controls.Add(this.label15);
            this.gbxVarSearch.Controls.Add(this.txtLagNum);
            this.gbxVarSearch.Controls.Add(this.label16);
            this.gbxVarSearch.Controls.Add(this.label11);
            this.gbxVarSearch.Controls.Add(this.txtLagTol);
            this.gbxVarSearch.Controls.Add(this.txtHLag);
            this.gbxVarSearch.Controls.Add(this.label13);
            this.gbxVarSearch.Controls.Add(this.label14);
            this.gbxVarSearch.Controls.Add(this.groupBox2);
            this.gbxVarSearch.Controls.Add(this.label10);
            this.gbxVarSearch.Controls.Add(this.label9);
            this.gbxVarSearch.Controls.Add(this.txtHDirTol);
            this.gbxVarSearch.Controls.Add(this.txtHDirec);
            this.gbxVarSearch.Controls.Add(this.label7);
            this.gbxVarSearch.Controls.Add(this.label36);
            this.gbxVarSearch.Controls.Add(this.label12);
            this.gbxVarSearch.Location = new System.Drawing.Point(8, 156);
            this.gbxVarSearch.Name = "gbxVarSearch";
            this.gbxVarSearch.Size = new System.Drawing.Size(570, 186);
            this.gbxVarSearch.TabIndex = 0;
            this.gbxVarSearch.TabStop = false;
            this.gbxVarSearch.Text = "Search Options";
            this.gbxVarSearch.Enter += new System.EventHandler(this.gbxVarSearch_Enter);
            // 
            // txtVLag
            // 
            this.txtVLag.Location = new System.Drawing.Point(281, 55);
            this.txtVLag.Name = "txtVLag";
            this.txtVLag.Size = new System.Drawing.Size(59, 20);
            this.txtVLag.TabIndex = 25;
            this.txtVLag.Tag = "0";
            this.txtVLag.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(204, 58);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(69, 13);
            this.label37.TabIndex = 26;
            this.label37.Text = "Vertical Lag :";
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.BackColor = System.Drawing.Color.White;
            this.trackBar1.Location = new System.Drawing.Point(547, 18);
            this.trackBar1.Maximum = 90;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(22, 152);
            this.trackBar1.TabIndex = 24;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Value = 45;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // pnlVars
            // 
            this.pnlVars.BackColor = System.Drawing.Color.White;
            this.pnlVars.Controls.Add(this.trackBar2);
            this.pnlVars.Location = new System.Drawing.Point(412, 22);
            this.pnlVars.Name = "pnlVars";
            this.pnlVars.Size = new System.Drawing.Size(144, 148);
            this.pnlVars.TabIndex = 23;
            this.pnlVars.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVars_Paint);
            // 
            // trackBar2
            // 
            this.trackBar2.AutoSize = false;
            this.trackBar2.BackColor = System.Drawing.Color.White;
            this.trackBar2.Location = new System.Drawing.Point(-1, 127);
            this.trackBar2.Maximum = 180;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(142, 22);
            this.trackBar2.TabIndex = 25;
            this.trackBar2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar2.Value = 40;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(121, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "° ±";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(180, 97);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(11, 13);
            this.label22.TabIndex = 21;
            this.label22.Text = "°";
            // 
            // txtVDirTol
            // 
            this.txtVDirTol.Location = new System.Drawing.Point(144, 94);
            this.txtVDirTol.Name = "txtVDirTol";
            this.txtVDirTol.Size = new System.Drawing.Size(33, 20);
            this.txtVDirTol.TabIndex = 3;
            this.txtVDirTol.Tag = "0";
            this.txtVDirTol.Text = "0";
            this.txtVDirTol.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // txtVDirec
            // 
            this.txtVDirec.Location = new System.Drawing.Point(69, 94);
            this.txtVDirec.Name = "txtVDirec";
            this.txtVDirec.Size = new System.Drawing.Size(50, 20);
            this.txtVDirec.TabIndex = 2;
            this.txtVDirec.Tag = "0";
            this.txtVDirec.Text = "0";
            this.toolTip1.SetToolTip(this.txtVDirec, "The angle between main axis of homogeneity ellipsoid (a) and horizontal plane (-9" +
                    "0 ; 90), on direction plane.");
            this.txtVDirec.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 77);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(156, 13);
            this.label23.TabIndex = 18;
            this.label23.Text = "Rotation from Horizontal Plane :";
            // 
            // btnRecVar
            // 
            this.btnRecVar.Location = new System.Drawing.Point(92, 146);
            this.btnRecVar.Name = "btnRecVar";
            this.btnRecVar.Size = new System.Drawing.Size(215, 25);
            this.btnRecVar.TabIndex = 7;
            this.btnRecVar.Text = "Recommended Search Option Values";
            this.btnRecVar.UseVisualStyleBackColor = true;
            this.btnRecVar.Click += new System.EventHandler(this.btnRecVar_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(363, 113);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "Lags";
            // 
            // txtLagNum
            // 
            this.txtLagNum.Location = new System.Drawing.Point(337, 110);
            this.txtLagNum.Name = "txtLagNum";
            this.txtLagNum.Size = new System.Drawing.Size(26, 20);
            this.txtLagNum.TabIndex = 6;
            this.txtLagNum.Tag = "0";
            this.txtLagNum.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(204, 113);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(136, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "Maximum Search Distance:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(369, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "%";
            // 
            // txtLagTol
            // 
            this.txtLagTol.Location = new System.Drawing.Point(289, 85);
            this.txtLagTol.Name = "txtLagTol";
            this.txtLagTol.Size = new System.Drawing.Size(74, 20);
            this.txtLagTol.TabIndex = 5;
            this.txtLagTol.Tag = "0";
            this.txtLagTol.Text = "0";
            this.txtLagTol.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // txtHLag
            // 
            this.txtHLag.Location = new System.Drawing.Point(281, 28);
            this.txtHLag.Name = "txtHLag";
            this.txtHLag.Size = new System.Drawing.Size(59, 20);
            this.txtHLag.TabIndex = 4;
            this.txtHLag.Tag = "0";
            this.txtHLag.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(204, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Lag Telorance :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(204, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Horizontal Lag :";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(194, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(4, 112);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(121, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "° ±";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "°";
            // 
            // txtHDirTol
            // 
            this.txtHDirTol.Location = new System.Drawing.Point(144, 45);
            this.txtHDirTol.Name = "txtHDirTol";
            this.txtHDirTol.Size = new System.Drawing.Size(33, 20);
            this.txtHDirTol.TabIndex = 1;
            this.txtHDirTol.Tag = "0";
            this.txtHDirTol.Text = "0";
            this.txtHDirTol.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // txtHDirec
            // 
            this.txtHDirec.Location = new System.Drawing.Point(69, 45);
            this.txtHDirec.Name = "txtHDirec";
            this.txtHDirec.Size = new System.Drawing.Size(50, 20);
            this.txtHDirec.TabIndex = 0;
            this.txtHDirec.Tag = "0";
            this.txtHDirec.Text = "0";
            this.toolTip1.SetToolTip(this.txtHDirec, "The angle between main axis of homogeneity ellipsoid (a) and North Direction (-18" +
                    "0 ; 180), on dip plane.");
            this.txtHDirec.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Direction on Dip Plane:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(343, 58);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 13);
            this.label36.TabIndex = 27;
            this.label36.Text = "Grid Uints";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(343, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Grid Uints";
            // 
            // KrgTab
            // 
            this.KrgTab.Controls.Add(this.chkKrgOut);
            this.KrgTab.Controls.Add(this.chkKrgBakTrans);
            this.KrgTab.Controls.Add(this.txtHemoBDir);
            this.KrgTab.Controls.Add(this.chkKrgVarModel);
            this.KrgTab.Controls.Add(this.gbxKrgMethod);
            this.KrgTab.Controls.Add(this.gbxHemo);
            this.KrgTab.Controls.Add(this.tbKrg);
            this.KrgTab.Location = new System.Drawing.Point(4, 22);
            this.KrgTab.Name = "KrgTab";
            this.KrgTab.Size = new System.Drawing.Size(586, 366);
            this.KrgTab.TabIndex = 3;
            this.KrgTab.Text = "Kriging";
            this.KrgTab.UseVisualStyleBackColor = true;
            // 
            // chkKrgOut
            // 
            this.chkKrgOut.AutoSize = true;
            this.chkKrgOut.Location = new System.Drawing.Point(338, 313);
            this.chkKrgOut.Name = "chkKrgOut";
            this.chkKrgOut.Size = new System.Drawing.Size(104, 17);
            this.chkKrgOut.TabIndex = 23;
            this.chkKrgOut.Text = "Remove Outliers";
            this.chkKrgOut.UseVisualStyleBackColor = true;
            // 
            // chkKrgBakTrans
            // 
            this.chkKrgBakTrans.AutoSize = true;
            this.chkKrgBakTrans.Location = new System.Drawing.Point(338, 290);
            this.chkKrgBakTrans.Name = "chkKrgBakTrans";
            this.chkKrgBakTrans.Size = new System.Drawing.Size(124, 17);
            this.chkKrgBakTrans.TabIndex = 22;
            this.chkKrgBakTrans.Text = "Back Transformation";
            this.chkKrgBakTrans.UseVisualStyleBackColor = true;
            // 
            // txtHemoBDir
            // 
            this.txtHemoBDir.Location = new System.Drawing.Point(514, 312);
            this.txtHemoBDir.Name = "txtHemoBDir";
            this.txtHemoBDir.Size = new System.Drawing.Size(49, 20);
            this.txtHemoBDir.TabIndex = 18;
            this.txtHemoBDir.Visible = false;
            // 
            // chkKrgVarModel
            // 
            this.chkKrgVarModel.AutoSize = true;
            this.chkKrgVarModel.Location = new System.Drawing.Point(338, 336);
            this.chkKrgVarModel.Name = "chkKrgVarModel";
            this.chkKrgVarModel.Size = new System.Drawing.Size(151, 17);
            this.chkKrgVarModel.TabIndex = 21;
            this.chkKrgVarModel.Text = "Estimation Variance Model";
            this.chkKrgVarModel.UseVisualStyleBackColor = true;
            // 
            // gbxKrgMethod
            // 
            this.gbxKrgMethod.Controls.Add(this.txtKrgLevelEdit);
            this.gbxKrgMethod.Controls.Add(this.lstKrgLevels);
            this.gbxKrgMethod.Controls.Add(this.txtKrgBaseThrsh);
            this.gbxKrgMethod.Controls.Add(this.chkKrgRndThresh);
            this.gbxKrgMethod.Controls.Add(this.txtKrgThrsh);
            this.gbxKrgMethod.Controls.Add(this.lblKrgBlockSize);
            this.gbxKrgMethod.Controls.Add(this.label60);
            this.gbxKrgMethod.Controls.Add(this.nudKrgGrdX);
            this.gbxKrgMethod.Controls.Add(this.label61);
            this.gbxKrgMethod.Controls.Add(this.label45);
            this.gbxKrgMethod.Controls.Add(this.nudKrgBlocX);
            this.gbxKrgMethod.Controls.Add(this.label44);
            this.gbxKrgMethod.Controls.Add(this.cmbKrgType);
            this.gbxKrgMethod.Controls.Add(this.label43);
            this.gbxKrgMethod.Controls.Add(this.chkKrgStan);
            this.gbxKrgMethod.Controls.Add(this.nudKrgGrdZ);
            this.gbxKrgMethod.Controls.Add(this.nudKrgGrdY);
            this.gbxKrgMethod.Controls.Add(this.nudKrgBlocY);
            this.gbxKrgMethod.Controls.Add(this.label62);
            this.gbxKrgMethod.Controls.Add(this.btnKrgLevels);
            this.gbxKrgMethod.Location = new System.Drawing.Point(6, 241);
            this.gbxKrgMethod.Name = "gbxKrgMethod";
            this.gbxKrgMethod.Size = new System.Drawing.Size(314, 116);
            this.gbxKrgMethod.TabIndex = 20;
            this.gbxKrgMethod.TabStop = false;
            this.gbxKrgMethod.Text = "Kriging Method";
            // 
            // txtKrgLevelEdit
            // 
            this.txtKrgLevelEdit.AcceptsReturn = true;
            this.txtKrgLevelEdit.BackColor = System.Drawing.Color.Blue;
            this.txtKrgLevelEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKrgLevelEdit.ForeColor = System.Drawing.Color.Yellow;
            this.txtKrgLevelEdit.Location = new System.Drawing.Point(246, 14);
            this.txtKrgLevelEdit.Name = "txtKrgLevelEdit";
            this.txtKrgLevelEdit.Size = new System.Drawing.Size(35, 13);
            this.txtKrgLevelEdit.TabIndex = 35;
            this.txtKrgLevelEdit.Visible = false;
            this.txtKrgLevelEdit.Leave += new System.EventHandler(this.txtKrgLevelEdit_Leave);
            this.txtKrgLevelEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKrgLevelEdit_KeyPress);
            // 
            // lstKrgLevels
            // 
            this.lstKrgLevels.FormattingEnabled = true;
            this.lstKrgLevels.Location = new System.Drawing.Point(243, 15);
            this.lstKrgLevels.Name = "lstKrgLevels";
            this.lstKrgLevels.ScrollAlwaysVisible = true;
            this.lstKrgLevels.Size = new System.Drawing.Size(59, 95);
            this.lstKrgLevels.TabIndex = 34;
            this.lstKrgLevels.Visible = false;
            this.lstKrgLevels.Leave += new System.EventHandler(this.lstKrgLevels_Leave);
            this.lstKrgLevels.DoubleClick += new System.EventHandler(this.lstKrgLevels_DoubleClick);
            this.lstKrgLevels.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstKrgLevels_KeyDown);
            // 
            // txtKrgBaseThrsh
            // 
            this.txtKrgBaseThrsh.Location = new System.Drawing.Point(237, 86);
            this.txtKrgBaseThrsh.Name = "txtKrgBaseThrsh";
            this.txtKrgBaseThrsh.Size = new System.Drawing.Size(39, 20);
            this.txtKrgBaseThrsh.TabIndex = 32;
            // 
            // chkKrgRndThresh
            // 
            this.chkKrgRndThresh.AutoSize = true;
            this.chkKrgRndThresh.Location = new System.Drawing.Point(170, 51);
            this.chkKrgRndThresh.Name = "chkKrgRndThresh";
            this.chkKrgRndThresh.Size = new System.Drawing.Size(116, 17);
            this.chkKrgRndThresh.TabIndex = 31;
            this.chkKrgRndThresh.Text = "Random Threshold";
            this.chkKrgRndThresh.UseVisualStyleBackColor = true;
            this.chkKrgRndThresh.CheckedChanged += new System.EventHandler(this.chkKrgRndThresh_CheckedChanged);
            // 
            // txtKrgThrsh
            // 
            this.txtKrgThrsh.Location = new System.Drawing.Point(224, 26);
            this.txtKrgThrsh.Name = "txtKrgThrsh";
            this.txtKrgThrsh.Size = new System.Drawing.Size(58, 20);
            this.txtKrgThrsh.TabIndex = 16;
            this.txtKrgThrsh.Tag = "0";
            this.txtKrgThrsh.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // lblKrgBlockSize
            // 
            this.lblKrgBlockSize.AutoSize = true;
            this.lblKrgBlockSize.Location = new System.Drawing.Point(16, 64);
            this.lblKrgBlockSize.Name = "lblKrgBlockSize";
            this.lblKrgBlockSize.Size = new System.Drawing.Size(60, 13);
            this.lblKrgBlockSize.TabIndex = 30;
            this.lblKrgBlockSize.Text = "Block Size:";
            this.toolTip1.SetToolTip(this.lblKrgBlockSize, "Set 1 x 1 for point Kriging");
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(116, 90);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(12, 13);
            this.label60.TabIndex = 27;
            this.label60.Text = "x";
            // 
            // nudKrgGrdX
            // 
            this.nudKrgGrdX.Location = new System.Drawing.Point(79, 86);
            this.nudKrgGrdX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudKrgGrdX.Name = "nudKrgGrdX";
            this.nudKrgGrdX.Size = new System.Drawing.Size(36, 20);
            this.nudKrgGrdX.TabIndex = 25;
            this.nudKrgGrdX.Tag = "0";
            this.nudKrgGrdX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudKrgGrdX.ValueChanged += new System.EventHandler(this.nudKrgGrdX_ValueChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(16, 90);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(52, 13);
            this.label61.TabIndex = 24;
            this.label61.Text = "Grid Size:";
            this.toolTip1.SetToolTip(this.label61, "Set 1 x 1 for point Kriging");
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(171, 90);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(12, 13);
            this.label45.TabIndex = 23;
            this.label45.Text = "x";
            this.label45.Visible = false;
            // 
            // nudKrgBlocX
            // 
            this.nudKrgBlocX.Location = new System.Drawing.Point(82, 86);
            this.nudKrgBlocX.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudKrgBlocX.Name = "nudKrgBlocX";
            this.nudKrgBlocX.Size = new System.Drawing.Size(47, 20);
            this.nudKrgBlocX.TabIndex = 21;
            this.nudKrgBlocX.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(16, 90);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 13);
            this.label44.TabIndex = 20;
            this.label44.Text = "Block Size:";
            this.toolTip1.SetToolTip(this.label44, "Set 1 x 1 for point Kriging");
            this.label44.Visible = false;
            // 
            // cmbKrgType
            // 
            this.cmbKrgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKrgType.FormattingEnabled = true;
            this.cmbKrgType.Items.AddRange(new object[] {
            "Ordinary Kriging",
            "Lognormal Ordinary kriging",
            "Indicator Kriging"});
            this.cmbKrgType.Location = new System.Drawing.Point(19, 26);
            this.cmbKrgType.Name = "cmbKrgType";
            this.cmbKrgType.Size = new System.Drawing.Size(113, 21);
            this.cmbKrgType.TabIndex = 19;
            this.cmbKrgType.Tag = "";
            this.cmbKrgType.SelectedIndexChanged += new System.EventHandler(this.cmbKrgType_SelectedIndexChanged);
            this.cmbKrgType.Leave += new System.EventHandler(this.cmbKrgType_Leave);
            this.cmbKrgType.Enter += new System.EventHandler(this.cmbKrgType_Enter);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(166, 29);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(57, 13);
            this.label43.TabIndex = 17;
            this.label43.Text = "Threshold:";
            // 
            // chkKrgStan
            // 
            this.chkKrgStan.AutoSize = true;
            this.chkKrgStan.Location = new System.Drawing.Point(155, 28);
            this.chkKrgStan.Name = "chkKrgStan";
            this.chkKrgStan.Size = new System.Drawing.Size(82, 17);
            this.chkKrgStan.TabIndex = 18;
            this.chkKrgStan.Text = "Standardize";
            this.chkKrgStan.UseVisualStyleBackColor = true;
            // 
            // nudKrgGrdZ
            // 
            this.nudKrgGrdZ.Location = new System.Drawing.Point(189, 86);
            this.nudKrgGrdZ.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudKrgGrdZ.Name = "nudKrgGrdZ";
            this.nudKrgGrdZ.Size = new System.Drawing.Size(36, 20);
            this.nudKrgGrdZ.TabIndex = 28;
            this.nudKrgGrdZ.Tag = "0";
            this.nudKrgGrdZ.ValueChanged += new System.EventHandler(this.nudKrgGrdX_ValueChanged);
            // 
            // nudKrgGrdY
            // 
            this.nudKrgGrdY.Location = new System.Drawing.Point(134, 86);
            this.nudKrgGrdY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudKrgGrdY.Name = "nudKrgGrdY";
            this.nudKrgGrdY.Size = new System.Drawing.Size(36, 20);
            this.nudKrgGrdY.TabIndex = 26;
            this.nudKrgGrdY.Tag = "0";
            this.nudKrgGrdY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudKrgGrdY.ValueChanged += new System.EventHandler(this.nudKrgGrdX_ValueChanged);
            // 
            // nudKrgBlocY
            // 
            this.nudKrgBlocY.Location = new System.Drawing.Point(159, 86);
            this.nudKrgBlocY.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudKrgBlocY.Name = "nudKrgBlocY";
            this.nudKrgBlocY.Size = new System.Drawing.Size(47, 20);
            this.nudKrgBlocY.TabIndex = 22;
            this.nudKrgBlocY.Visible = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(173, 90);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(63, 13);
            this.label62.TabIndex = 29;
            this.label62.Text = "Base Level:";
            // 
            // btnKrgLevels
            // 
            this.btnKrgLevels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKrgLevels.Location = new System.Drawing.Point(233, 84);
            this.btnKrgLevels.Name = "btnKrgLevels";
            this.btnKrgLevels.Size = new System.Drawing.Size(48, 24);
            this.btnKrgLevels.TabIndex = 33;
            this.btnKrgLevels.Text = "Levels";
            this.btnKrgLevels.UseVisualStyleBackColor = true;
            this.btnKrgLevels.Visible = false;
            this.btnKrgLevels.Click += new System.EventHandler(this.btnKrgLevels_Click);
            // 
            // gbxHemo
            // 
            this.gbxHemo.Controls.Add(this.tbHemo);
            this.gbxHemo.Location = new System.Drawing.Point(329, 8);
            this.gbxHemo.Name = "gbxHemo";
            this.gbxHemo.Size = new System.Drawing.Size(249, 274);
            this.gbxHemo.TabIndex = 19;
            this.gbxHemo.TabStop = false;
            this.gbxHemo.Text = "Homogeneity Ellipsoid";
            // 
            // tbHemo
            // 
            this.tbHemo.Controls.Add(this.tbpA);
            this.tbHemo.Controls.Add(this.tbpC0);
            this.tbHemo.Controls.Add(this.tbpC);
            this.tbHemo.Location = new System.Drawing.Point(6, 22);
            this.tbHemo.Name = "tbHemo";
            this.tbHemo.SelectedIndex = 0;
            this.tbHemo.Size = new System.Drawing.Size(237, 246);
            this.tbHemo.TabIndex = 24;
            // 
            // tbpA
            // 
            this.tbpA.Controls.Add(this.trkHomoA);
            this.tbpA.Controls.Add(this.txtAHemoC);
            this.tbpA.Controls.Add(this.txtAHemoB);
            this.tbpA.Controls.Add(this.txtAHemoA);
            this.tbpA.Controls.Add(this.pnlAHemo);
            this.tbpA.Controls.Add(this.txtAHemoDip);
            this.tbpA.Controls.Add(this.label29);
            this.tbpA.Controls.Add(this.txtAHemoDir);
            this.tbpA.Controls.Add(this.label30);
            this.tbpA.Controls.Add(this.label35);
            this.tbpA.Controls.Add(this.label31);
            this.tbpA.Controls.Add(this.label32);
            this.tbpA.Controls.Add(this.label33);
            this.tbpA.Controls.Add(this.label34);
            this.tbpA.Controls.Add(this.rdoAHemoNE);
            this.tbpA.Controls.Add(this.rdoAHemoEZ);
            this.tbpA.Controls.Add(this.rdoAHemoNZ);
            this.tbpA.Location = new System.Drawing.Point(4, 22);
            this.tbpA.Name = "tbpA";
            this.tbpA.Padding = new System.Windows.Forms.Padding(3);
            this.tbpA.Size = new System.Drawing.Size(229, 220);
            this.tbpA.TabIndex = 0;
            this.tbpA.Text = "A";
            this.tbpA.UseVisualStyleBackColor = true;
            // 
            // trkHomoA
            // 
            this.trkHomoA.AutoSize = false;
            this.trkHomoA.BackColor = System.Drawing.Color.White;
            this.trkHomoA.Location = new System.Drawing.Point(7, 13);
            this.trkHomoA.Maximum = 90;
            this.trkHomoA.Name = "trkHomoA";
            this.trkHomoA.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkHomoA.Size = new System.Drawing.Size(29, 123);
            this.trkHomoA.TabIndex = 24;
            this.trkHomoA.TickFrequency = 5;
            this.trkHomoA.Scroll += new System.EventHandler(this.trkHomoC0_Scroll);
            // 
            // txtAHemoC
            // 
            this.txtAHemoC.Location = new System.Drawing.Point(172, 152);
            this.txtAHemoC.Name = "txtAHemoC";
            this.txtAHemoC.Size = new System.Drawing.Size(50, 20);
            this.txtAHemoC.TabIndex = 10;
            this.toolTip1.SetToolTip(this.txtAHemoC, "The lenth of last axis of homogeneity ellipsoid (Grid Units)");
            this.txtAHemoC.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtAHemoC.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtAHemoB
            // 
            this.txtAHemoB.Location = new System.Drawing.Point(98, 152);
            this.txtAHemoB.Name = "txtAHemoB";
            this.txtAHemoB.Size = new System.Drawing.Size(50, 20);
            this.txtAHemoB.TabIndex = 9;
            this.toolTip1.SetToolTip(this.txtAHemoB, "The lenth of secondary axis of homogeneity ellipsoid (Grid Units)");
            this.txtAHemoB.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtAHemoB.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtAHemoA
            // 
            this.txtAHemoA.Location = new System.Drawing.Point(20, 152);
            this.txtAHemoA.Name = "txtAHemoA";
            this.txtAHemoA.Size = new System.Drawing.Size(50, 20);
            this.txtAHemoA.TabIndex = 8;
            this.toolTip1.SetToolTip(this.txtAHemoA, "The lenth of main axis of homogeneity ellipsoid (Grid Units)");
            this.txtAHemoA.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtAHemoA.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // pnlAHemo
            // 
            this.pnlAHemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAHemo.ContextMenuStrip = this.mnHomo;
            this.pnlAHemo.Location = new System.Drawing.Point(42, 10);
            this.pnlAHemo.Name = "pnlAHemo";
            this.pnlAHemo.Size = new System.Drawing.Size(126, 126);
            this.pnlAHemo.TabIndex = 4;
            this.pnlAHemo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHemo_Paint);
            // 
            // mnHomo
            // 
            this.mnHomo.Name = "mnHomo";
            this.mnHomo.Size = new System.Drawing.Size(61, 4);
            this.mnHomo.Opening += new System.ComponentModel.CancelEventHandler(this.mnHomo_Opening);
            // 
            // txtAHemoDip
            // 
            this.txtAHemoDip.Location = new System.Drawing.Point(149, 188);
            this.txtAHemoDip.Name = "txtAHemoDip";
            this.txtAHemoDip.Size = new System.Drawing.Size(33, 20);
            this.txtAHemoDip.TabIndex = 12;
            this.toolTip1.SetToolTip(this.txtAHemoDip, "The angle between main axis of homogeneity ellipsoid (a) and horizontal plane (-9" +
                    "0 ; 90), on direction plane.");
            this.txtAHemoDip.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 156);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(16, 13);
            this.label29.TabIndex = 13;
            this.label29.Text = "a:";
            // 
            // txtAHemoDir
            // 
            this.txtAHemoDir.Location = new System.Drawing.Point(77, 188);
            this.txtAHemoDir.Name = "txtAHemoDir";
            this.txtAHemoDir.Size = new System.Drawing.Size(30, 20);
            this.txtAHemoDir.TabIndex = 11;
            this.toolTip1.SetToolTip(this.txtAHemoDir, "The angle between main axis of homogeneity ellipsoid (a) and North Direction (-1" +
                    "80 ; 180), on dip plane.");
            this.txtAHemoDir.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(81, 156);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(16, 13);
            this.label30.TabIndex = 14;
            this.label30.Text = "b:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(181, 192);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(11, 13);
            this.label35.TabIndex = 23;
            this.label35.Text = "°";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(155, 156);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(16, 13);
            this.label31.TabIndex = 15;
            this.label31.Text = "c:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(27, 192);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 13);
            this.label32.TabIndex = 16;
            this.label32.Text = "Diretion:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(123, 192);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(26, 13);
            this.label33.TabIndex = 17;
            this.label33.Text = "Dip:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(106, 192);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(11, 13);
            this.label34.TabIndex = 22;
            this.label34.Text = "°";
            // 
            // rdoAHemoNE
            // 
            this.rdoAHemoNE.AutoSize = true;
            this.rdoAHemoNE.Checked = true;
            this.rdoAHemoNE.Location = new System.Drawing.Point(180, 13);
            this.rdoAHemoNE.Name = "rdoAHemoNE";
            this.rdoAHemoNE.Size = new System.Drawing.Size(43, 17);
            this.rdoAHemoNE.TabIndex = 19;
            this.rdoAHemoNE.TabStop = true;
            this.rdoAHemoNE.Text = "N-E";
            this.rdoAHemoNE.UseVisualStyleBackColor = true;
            this.rdoAHemoNE.CheckedChanged += new System.EventHandler(this.rdoHemoNE_CheckedChanged);
            // 
            // rdoAHemoEZ
            // 
            this.rdoAHemoEZ.AutoSize = true;
            this.rdoAHemoEZ.Location = new System.Drawing.Point(180, 61);
            this.rdoAHemoEZ.Name = "rdoAHemoEZ";
            this.rdoAHemoEZ.Size = new System.Drawing.Size(42, 17);
            this.rdoAHemoEZ.TabIndex = 21;
            this.rdoAHemoEZ.Text = "E-Z";
            this.rdoAHemoEZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoAHemoEZ.UseVisualStyleBackColor = true;
            this.rdoAHemoEZ.CheckedChanged += new System.EventHandler(this.rdoHemoNE_CheckedChanged);
            // 
            // rdoAHemoNZ
            // 
            this.rdoAHemoNZ.AutoSize = true;
            this.rdoAHemoNZ.Location = new System.Drawing.Point(180, 37);
            this.rdoAHemoNZ.Name = "rdoAHemoNZ";
            this.rdoAHemoNZ.Size = new System.Drawing.Size(43, 17);
            this.rdoAHemoNZ.TabIndex = 20;
            this.rdoAHemoNZ.Text = "N-Z";
            this.rdoAHemoNZ.UseVisualStyleBackColor = true;
            this.rdoAHemoNZ.CheckedChanged += new System.EventHandler(this.rdoHemoNE_CheckedChanged);
            // 
            // tbpC0
            // 
            this.tbpC0.Controls.Add(this.trkHomoC0);
            this.tbpC0.Controls.Add(this.txtC0HemoC);
            this.tbpC0.Controls.Add(this.txtC0HemoB);
            this.tbpC0.Controls.Add(this.txtC0HemoA);
            this.tbpC0.Controls.Add(this.pnlC0Hemo);
            this.tbpC0.Controls.Add(this.txtC0HemoDip);
            this.tbpC0.Controls.Add(this.label46);
            this.tbpC0.Controls.Add(this.txtC0HemoDir);
            this.tbpC0.Controls.Add(this.label47);
            this.tbpC0.Controls.Add(this.label48);
            this.tbpC0.Controls.Add(this.label49);
            this.tbpC0.Controls.Add(this.label50);
            this.tbpC0.Controls.Add(this.label51);
            this.tbpC0.Controls.Add(this.label52);
            this.tbpC0.Controls.Add(this.rdoC0HemoNE);
            this.tbpC0.Controls.Add(this.rdoC0HemoEZ);
            this.tbpC0.Controls.Add(this.rdoC0HemoNZ);
            this.tbpC0.Location = new System.Drawing.Point(4, 22);
            this.tbpC0.Name = "tbpC0";
            this.tbpC0.Padding = new System.Windows.Forms.Padding(3);
            this.tbpC0.Size = new System.Drawing.Size(229, 220);
            this.tbpC0.TabIndex = 1;
            this.tbpC0.Text = "C0";
            this.tbpC0.UseVisualStyleBackColor = true;
            // 
            // trkHomoC0
            // 
            this.trkHomoC0.AutoSize = false;
            this.trkHomoC0.BackColor = System.Drawing.Color.White;
            this.trkHomoC0.Location = new System.Drawing.Point(7, 13);
            this.trkHomoC0.Maximum = 90;
            this.trkHomoC0.Name = "trkHomoC0";
            this.trkHomoC0.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkHomoC0.Size = new System.Drawing.Size(29, 123);
            this.trkHomoC0.TabIndex = 41;
            this.trkHomoC0.TickFrequency = 5;
            this.trkHomoC0.Scroll += new System.EventHandler(this.trkHomoC0_Scroll);
            // 
            // txtC0HemoC
            // 
            this.txtC0HemoC.Location = new System.Drawing.Point(171, 152);
            this.txtC0HemoC.Name = "txtC0HemoC";
            this.txtC0HemoC.Size = new System.Drawing.Size(50, 20);
            this.txtC0HemoC.TabIndex = 28;
            this.toolTip1.SetToolTip(this.txtC0HemoC, "The lenth of last axis of homogeneity ellipsoid (Grid Units)");
            this.txtC0HemoC.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtC0HemoC.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtC0HemoB
            // 
            this.txtC0HemoB.Location = new System.Drawing.Point(97, 152);
            this.txtC0HemoB.Name = "txtC0HemoB";
            this.txtC0HemoB.Size = new System.Drawing.Size(50, 20);
            this.txtC0HemoB.TabIndex = 27;
            this.toolTip1.SetToolTip(this.txtC0HemoB, "The lenth of secondary axis of homogeneity ellipsoid (Grid Units)");
            this.txtC0HemoB.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtC0HemoB.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtC0HemoA
            // 
            this.txtC0HemoA.Location = new System.Drawing.Point(19, 152);
            this.txtC0HemoA.Name = "txtC0HemoA";
            this.txtC0HemoA.Size = new System.Drawing.Size(50, 20);
            this.txtC0HemoA.TabIndex = 26;
            this.toolTip1.SetToolTip(this.txtC0HemoA, "The lenth of main axis of homogeneity ellipsoid (Grid Units)");
            this.txtC0HemoA.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtC0HemoA.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // pnlC0Hemo
            // 
            this.pnlC0Hemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlC0Hemo.ContextMenuStrip = this.mnHomo;
            this.pnlC0Hemo.Location = new System.Drawing.Point(42, 10);
            this.pnlC0Hemo.Name = "pnlC0Hemo";
            this.pnlC0Hemo.Size = new System.Drawing.Size(126, 126);
            this.pnlC0Hemo.TabIndex = 25;
            this.pnlC0Hemo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlC0Hemo_Paint);
            // 
            // txtC0HemoDip
            // 
            this.txtC0HemoDip.AcceptsReturn = true;
            this.txtC0HemoDip.Location = new System.Drawing.Point(149, 188);
            this.txtC0HemoDip.Name = "txtC0HemoDip";
            this.txtC0HemoDip.Size = new System.Drawing.Size(33, 20);
            this.txtC0HemoDip.TabIndex = 30;
            this.toolTip1.SetToolTip(this.txtC0HemoDip, "The angle between main axis of homogeneity ellipsoid (a) and horizontal plane (-9" +
                    "0 ; 90), on direction plane.");
            this.txtC0HemoDip.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 156);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(16, 13);
            this.label46.TabIndex = 31;
            this.label46.Text = "a:";
            // 
            // txtC0HemoDir
            // 
            this.txtC0HemoDir.Location = new System.Drawing.Point(77, 188);
            this.txtC0HemoDir.Name = "txtC0HemoDir";
            this.txtC0HemoDir.Size = new System.Drawing.Size(30, 20);
            this.txtC0HemoDir.TabIndex = 29;
            this.toolTip1.SetToolTip(this.txtC0HemoDir, "The angle between main axis of homogeneity ellipsoid (a) and North Direction (-1" +
                    "80 ; 180), on dip plane.");
            this.txtC0HemoDir.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(81, 156);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(16, 13);
            this.label47.TabIndex = 32;
            this.label47.Text = "b:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(181, 192);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(11, 13);
            this.label48.TabIndex = 40;
            this.label48.Text = "°";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(155, 156);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(16, 13);
            this.label49.TabIndex = 33;
            this.label49.Text = "c:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(27, 192);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(46, 13);
            this.label50.TabIndex = 34;
            this.label50.Text = "Diretion:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(123, 192);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(26, 13);
            this.label51.TabIndex = 35;
            this.label51.Text = "Dip:";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(106, 192);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(11, 13);
            this.label52.TabIndex = 39;
            this.label52.Text = "°";
            // 
            // rdoC0HemoNE
            // 
            this.rdoC0HemoNE.AutoSize = true;
            this.rdoC0HemoNE.Checked = true;
            this.rdoC0HemoNE.Location = new System.Drawing.Point(180, 13);
            this.rdoC0HemoNE.Name = "rdoC0HemoNE";
            this.rdoC0HemoNE.Size = new System.Drawing.Size(43, 17);
            this.rdoC0HemoNE.TabIndex = 36;
            this.rdoC0HemoNE.TabStop = true;
            this.rdoC0HemoNE.Text = "N-E";
            this.rdoC0HemoNE.UseVisualStyleBackColor = true;
            this.rdoC0HemoNE.CheckedChanged += new System.EventHandler(this.rdoC0HemoNE_CheckedChanged);
            // 
            // rdoC0HemoEZ
            // 
            this.rdoC0HemoEZ.AutoSize = true;
            this.rdoC0HemoEZ.Location = new System.Drawing.Point(180, 61);
            this.rdoC0HemoEZ.Name = "rdoC0HemoEZ";
            this.rdoC0HemoEZ.Size = new System.Drawing.Size(42, 17);
            this.rdoC0HemoEZ.TabIndex = 38;
            this.rdoC0HemoEZ.Text = "E-Z";
            this.rdoC0HemoEZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoC0HemoEZ.UseVisualStyleBackColor = true;
            this.rdoC0HemoEZ.CheckedChanged += new System.EventHandler(this.rdoC0HemoNE_CheckedChanged);
            // 
            // rdoC0HemoNZ
            // 
            this.rdoC0HemoNZ.AutoSize = true;
            this.rdoC0HemoNZ.Location = new System.Drawing.Point(180, 37);
            this.rdoC0HemoNZ.Name = "rdoC0HemoNZ";
            this.rdoC0HemoNZ.Size = new System.Drawing.Size(43, 17);
            this.rdoC0HemoNZ.TabIndex = 37;
            this.rdoC0HemoNZ.Text = "N-Z";
            this.rdoC0HemoNZ.UseVisualStyleBackColor = true;
            this.rdoC0HemoNZ.CheckedChanged += new System.EventHandler(this.rdoC0HemoNE_CheckedChanged);
            // 
            // tbpC
            // 
            this.tbpC.Controls.Add(this.trkHomoC);
            this.tbpC.Controls.Add(this.txtCHemoC);
            this.tbpC.Controls.Add(this.txtCHemoB);
            this.tbpC.Controls.Add(this.txtCHemoA);
            this.tbpC.Controls.Add(this.pnlCHemo);
            this.tbpC.Controls.Add(this.txtCHemoDip);
            this.tbpC.Controls.Add(this.label53);
            this.tbpC.Controls.Add(this.txtCHemoDir);
            this.tbpC.Controls.Add(this.label54);
            this.tbpC.Controls.Add(this.label55);
            this.tbpC.Controls.Add(this.label56);
            this.tbpC.Controls.Add(this.label57);
            this.tbpC.Controls.Add(this.label58);
            this.tbpC.Controls.Add(this.label59);
            this.tbpC.Controls.Add(this.rdoCHemoNE);
            this.tbpC.Controls.Add(this.rdoCHemoEZ);
            this.tbpC.Controls.Add(this.rdoCHemoNZ);
            this.tbpC.Location = new System.Drawing.Point(4, 22);
            this.tbpC.Name = "tbpC";
            this.tbpC.Size = new System.Drawing.Size(229, 220);
            this.tbpC.TabIndex = 2;
            this.tbpC.Text = "C";
            this.tbpC.UseVisualStyleBackColor = true;
            // 
            // trkHomoC
            // 
            this.trkHomoC.AutoSize = false;
            this.trkHomoC.BackColor = System.Drawing.Color.White;
            this.trkHomoC.Location = new System.Drawing.Point(7, 13);
            this.trkHomoC.Maximum = 90;
            this.trkHomoC.Name = "trkHomoC";
            this.trkHomoC.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkHomoC.Size = new System.Drawing.Size(29, 123);
            this.trkHomoC.TabIndex = 42;
            this.trkHomoC.TickFrequency = 5;
            this.trkHomoC.Scroll += new System.EventHandler(this.trkHomoC0_Scroll);
            // 
            // txtCHemoC
            // 
            this.txtCHemoC.Location = new System.Drawing.Point(171, 152);
            this.txtCHemoC.Name = "txtCHemoC";
            this.txtCHemoC.Size = new System.Drawing.Size(50, 20);
            this.txtCHemoC.TabIndex = 28;
            this.toolTip1.SetToolTip(this.txtCHemoC, "The lenth of last axis of homogeneity ellipsoid (Grid Units)");
            this.txtCHemoC.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtCHemoC.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtCHemoB
            // 
            this.txtCHemoB.Location = new System.Drawing.Point(97, 152);
            this.txtCHemoB.Name = "txtCHemoB";
            this.txtCHemoB.Size = new System.Drawing.Size(50, 20);
            this.txtCHemoB.TabIndex = 27;
            this.toolTip1.SetToolTip(this.txtCHemoB, "The lenth of secondary axis of homogeneity ellipsoid (Grid Units)");
            this.txtCHemoB.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtCHemoB.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtCHemoA
            // 
            this.txtCHemoA.Location = new System.Drawing.Point(19, 152);
            this.txtCHemoA.Name = "txtCHemoA";
            this.txtCHemoA.Size = new System.Drawing.Size(50, 20);
            this.txtCHemoA.TabIndex = 26;
            this.toolTip1.SetToolTip(this.txtCHemoA, "The lenth of main axis of homogeneity ellipsoid (Grid Units)");
            this.txtCHemoA.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtCHemoA.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // pnlCHemo
            // 
            this.pnlCHemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCHemo.ContextMenuStrip = this.mnHomo;
            this.pnlCHemo.Location = new System.Drawing.Point(42, 10);
            this.pnlCHemo.Name = "pnlCHemo";
            this.pnlCHemo.Size = new System.Drawing.Size(126, 126);
            this.pnlCHemo.TabIndex = 25;
            this.pnlCHemo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCHemo_Paint);
            // 
            // txtCHemoDip
            // 
            this.txtCHemoDip.Location = new System.Drawing.Point(149, 188);
            this.txtCHemoDip.Name = "txtCHemoDip";
            this.txtCHemoDip.Size = new System.Drawing.Size(33, 20);
            this.txtCHemoDip.TabIndex = 30;
            this.toolTip1.SetToolTip(this.txtCHemoDip, "The angle between main axis of homogeneity ellipsoid (a) and horizontal plane (-9" +
                    "0 ; 90), on direction plane.");
            this.txtCHemoDip.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(4, 156);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(16, 13);
            this.label53.TabIndex = 31;
            this.label53.Text = "a:";
            // 
            // txtCHemoDir
            // 
            this.txtCHemoDir.Location = new System.Drawing.Point(77, 188);
            this.txtCHemoDir.Name = "txtCHemoDir";
            this.txtCHemoDir.Size = new System.Drawing.Size(30, 20);
            this.txtCHemoDir.TabIndex = 29;
            this.toolTip1.SetToolTip(this.txtCHemoDir, "The angle between main axis of homogeneity ellipsoid (a) and North Direction (-1" +
                    "80 ; 180), on dip plane.\r\n");
            this.txtCHemoDir.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(81, 156);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(16, 13);
            this.label54.TabIndex = 32;
            this.label54.Text = "b:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(181, 192);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(11, 13);
            this.label55.TabIndex = 40;
            this.label55.Text = "°";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(155, 156);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(16, 13);
            this.label56.TabIndex = 33;
            this.label56.Text = "c:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(27, 192);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(46, 13);
            this.label57.TabIndex = 34;
            this.label57.Text = "Diretion:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(123, 192);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(26, 13);
            this.label58.TabIndex = 35;
            this.label58.Text = "Dip:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(106, 192);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(11, 13);
            this.label59.TabIndex = 39;
            this.label59.Text = "°";
            // 
            // rdoCHemoNE
            // 
            this.rdoCHemoNE.AutoSize = true;
            this.rdoCHemoNE.Checked = true;
            this.rdoCHemoNE.Location = new System.Drawing.Point(180, 13);
            this.rdoCHemoNE.Name = "rdoCHemoNE";
            this.rdoCHemoNE.Size = new System.Drawing.Size(43, 17);
            this.rdoCHemoNE.TabIndex = 36;
            this.rdoCHemoNE.TabStop = true;
            this.rdoCHemoNE.Text = "N-E";
            this.rdoCHemoNE.UseVisualStyleBackColor = true;
            this.rdoCHemoNE.CheckedChanged += new System.EventHandler(this.rdoCHemoNE_CheckedChanged);
            // 
            // rdoCHemoEZ
            // 
            this.rdoCHemoEZ.AutoSize = true;
            this.rdoCHemoEZ.Location = new System.Drawing.Point(180, 61);
            this.rdoCHemoEZ.Name = "rdoCHemoEZ";
            this.rdoCHemoEZ.Size = new System.Drawing.Size(42, 17);
            this.rdoCHemoEZ.TabIndex = 38;
            this.rdoCHemoEZ.Text = "E-Z";
            this.rdoCHemoEZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoCHemoEZ.UseVisualStyleBackColor = true;
            this.rdoCHemoEZ.CheckedChanged += new System.EventHandler(this.rdoCHemoNE_CheckedChanged);
            // 
            // rdoCHemoNZ
            // 
            this.rdoCHemoNZ.AutoSize = true;
            this.rdoCHemoNZ.Location = new System.Drawing.Point(180, 37);
            this.rdoCHemoNZ.Name = "rdoCHemoNZ";
            this.rdoCHemoNZ.Size = new System.Drawing.Size(43, 17);
            this.rdoCHemoNZ.TabIndex = 37;
            this.rdoCHemoNZ.Text = "N-Z";
            this.rdoCHemoNZ.UseVisualStyleBackColor = true;
            this.rdoCHemoNZ.CheckedChanged += new System.EventHandler(this.rdoCHemoNE_CheckedChanged);
            // 
            // tbKrg
            // 
            this.tbKrg.Controls.Add(this.tbKrgVar);
            this.tbKrg.Controls.Add(this.tbKrgSearch);
            this.tbKrg.Controls.Add(this.tbKrgArea);
            this.tbKrg.Location = new System.Drawing.Point(6, 9);
            this.tbKrg.Name = "tbKrg";
            this.tbKrg.SelectedIndex = 0;
            this.tbKrg.Size = new System.Drawing.Size(314, 227);
            this.tbKrg.TabIndex = 1;
            // 
            // tbKrgVar
            // 
            this.tbKrgVar.Controls.Add(this.label25);
            this.tbKrgVar.Controls.Add(this.cmbKrgVarType);
            this.tbKrgVar.Controls.Add(this.gbxKrgVatCo);
            this.tbKrgVar.Controls.Add(this.gbxKrgInds);
            this.tbKrgVar.Location = new System.Drawing.Point(4, 22);
            this.tbKrgVar.Name = "tbKrgVar";
            this.tbKrgVar.Padding = new System.Windows.Forms.Padding(3);
            this.tbKrgVar.Size = new System.Drawing.Size(306, 201);
            this.tbKrgVar.TabIndex = 0;
            this.tbKrgVar.Text = "Varigram Options";
            this.tbKrgVar.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 12);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Type : ";
            // 
            // cmbKrgVarType
            // 
            this.cmbKrgVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKrgVarType.FormattingEnabled = true;
            this.cmbKrgVarType.Items.AddRange(new object[] {
            "Linear",
            "Power",
            "Spherical",
            "Quadratic",
            "Exponantial",
            "Gaussian",
            "Logarithmic",
            "HoleEffect"});
            this.cmbKrgVarType.Location = new System.Drawing.Point(62, 9);
            this.cmbKrgVarType.Name = "cmbKrgVarType";
            this.cmbKrgVarType.Size = new System.Drawing.Size(121, 21);
            this.cmbKrgVarType.TabIndex = 1;
            this.cmbKrgVarType.Tag = "0";
            this.cmbKrgVarType.Leave += new System.EventHandler(this.cmbKrgVarType_Leave);
            this.cmbKrgVarType.Enter += new System.EventHandler(this.cmbKrgVarType_Enter);
            // 
            // gbxKrgVatCo
            // 
            this.gbxKrgVatCo.Controls.Add(this.chkKrgCCoeff);
            this.gbxKrgVatCo.Controls.Add(this.rdoKrgVarFromModel);
            this.gbxKrgVatCo.Controls.Add(this.rdoKrgVarFromHemo);
            this.gbxKrgVatCo.Controls.Add(this.cmbKrgVars);
            this.gbxKrgVatCo.Controls.Add(this.btnKrgGetVar);
            this.gbxKrgVatCo.Controls.Add(this.txtKrgA);
            this.gbxKrgVatCo.Controls.Add(this.label26);
            this.gbxKrgVatCo.Controls.Add(this.txtKrgC);
            this.gbxKrgVatCo.Controls.Add(this.label27);
            this.gbxKrgVatCo.Controls.Add(this.txtKrgC0);
            this.gbxKrgVatCo.Controls.Add(this.label28);
            this.gbxKrgVatCo.Location = new System.Drawing.Point(5, 35);
            this.gbxKrgVatCo.Name = "gbxKrgVatCo";
            this.gbxKrgVatCo.Size = new System.Drawing.Size(295, 155);
            this.gbxKrgVatCo.TabIndex = 2;
            this.gbxKrgVatCo.TabStop = false;
            this.gbxKrgVatCo.Text = "Settings";
            // 
            // chkKrgCCoeff
            // 
            this.chkKrgCCoeff.AutoSize = true;
            this.chkKrgCCoeff.Location = new System.Drawing.Point(139, 27);
            this.chkKrgCCoeff.Name = "chkKrgCCoeff";
            this.chkKrgCCoeff.Size = new System.Drawing.Size(150, 17);
            this.chkKrgCCoeff.TabIndex = 25;
            this.chkKrgCCoeff.Text = "Cotains Coefficients Matrix";
            this.chkKrgCCoeff.UseVisualStyleBackColor = true;
            // 
            // rdoKrgVarFromModel
            // 
            this.rdoKrgVarFromModel.AutoSize = true;
            this.rdoKrgVarFromModel.Location = new System.Drawing.Point(12, 48);
            this.rdoKrgVarFromModel.Name = "rdoKrgVarFromModel";
            this.rdoKrgVarFromModel.Size = new System.Drawing.Size(161, 17);
            this.rdoKrgVarFromModel.TabIndex = 24;
            this.rdoKrgVarFromModel.TabStop = true;
            this.rdoKrgVarFromModel.Text = "Obtain This Variogram Model";
            this.rdoKrgVarFromModel.UseVisualStyleBackColor = true;
            // 
            // rdoKrgVarFromHemo
            // 
            this.rdoKrgVarFromHemo.AutoSize = true;
            this.rdoKrgVarFromHemo.Location = new System.Drawing.Point(12, 25);
            this.rdoKrgVarFromHemo.Name = "rdoKrgVarFromHemo";
            this.rdoKrgVarFromHemo.Size = new System.Drawing.Size(124, 17);
            this.rdoKrgVarFromHemo.TabIndex = 23;
            this.rdoKrgVarFromHemo.TabStop = true;
            this.rdoKrgVarFromHemo.Text = "Obtain Homogeneity,";
            this.rdoKrgVarFromHemo.UseVisualStyleBackColor = true;
            this.rdoKrgVarFromHemo.CheckedChanged += new System.EventHandler(this.rdoKrgVarFromHemo_CheckedChanged);
            // 
            // cmbKrgVars
            // 
            this.cmbKrgVars.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKrgVars.FormattingEnabled = true;
            this.cmbKrgVars.Location = new System.Drawing.Point(126, 117);
            this.cmbKrgVars.Name = "cmbKrgVars";
            this.cmbKrgVars.Size = new System.Drawing.Size(142, 21);
            this.cmbKrgVars.TabIndex = 22;
            this.cmbKrgVars.SelectedIndexChanged += new System.EventHandler(this.cmbKrgVars_SelectedIndexChanged);
            // 
            // btnKrgGetVar
            // 
            this.btnKrgGetVar.Location = new System.Drawing.Point(18, 111);
            this.btnKrgGetVar.Name = "btnKrgGetVar";
            this.btnKrgGetVar.Size = new System.Drawing.Size(258, 33);
            this.btnKrgGetVar.TabIndex = 21;
            this.btnKrgGetVar.Text = "Get This Variogram : ";
            this.btnKrgGetVar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKrgGetVar.UseVisualStyleBackColor = true;
            this.btnKrgGetVar.Click += new System.EventHandler(this.cmbKrgVars_SelectedIndexChanged);
            // 
            // txtKrgA
            // 
            this.txtKrgA.Location = new System.Drawing.Point(44, 76);
            this.txtKrgA.Name = "txtKrgA";
            this.txtKrgA.Size = new System.Drawing.Size(55, 20);
            this.txtKrgA.TabIndex = 20;
            this.txtKrgA.Tag = "0";
            this.txtKrgA.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(26, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(19, 13);
            this.label26.TabIndex = 17;
            this.label26.Text = "a :";
            // 
            // txtKrgC
            // 
            this.txtKrgC.Location = new System.Drawing.Point(215, 76);
            this.txtKrgC.Name = "txtKrgC";
            this.txtKrgC.Size = new System.Drawing.Size(55, 20);
            this.txtKrgC.TabIndex = 19;
            this.txtKrgC.Tag = "0";
            this.txtKrgC.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(197, 80);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(20, 13);
            this.label27.TabIndex = 16;
            this.label27.Text = "C :";
            // 
            // txtKrgC0
            // 
            this.txtKrgC0.Location = new System.Drawing.Point(133, 76);
            this.txtKrgC0.Name = "txtKrgC0";
            this.txtKrgC0.Size = new System.Drawing.Size(55, 20);
            this.txtKrgC0.TabIndex = 18;
            this.txtKrgC0.Tag = "0";
            this.txtKrgC0.Leave += new System.EventHandler(this.txtC0_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(109, 80);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(26, 13);
            this.label28.TabIndex = 15;
            this.label28.Text = "C0 :";
            // 
            // gbxKrgInds
            // 
            this.gbxKrgInds.Controls.Add(this.txtKrgIndC);
            this.gbxKrgInds.Controls.Add(this.txtKrgIndC0);
            this.gbxKrgInds.Controls.Add(this.txtKrgIndA);
            this.gbxKrgInds.Controls.Add(this.lstKrgIndVars);
            this.gbxKrgInds.Location = new System.Drawing.Point(5, 35);
            this.gbxKrgInds.Name = "gbxKrgInds";
            this.gbxKrgInds.Size = new System.Drawing.Size(295, 160);
            this.gbxKrgInds.TabIndex = 3;
            this.gbxKrgInds.TabStop = false;
            this.gbxKrgInds.Text = "Variograms";
            // 
            // txtKrgIndC
            // 
            this.txtKrgIndC.Location = new System.Drawing.Point(196, 134);
            this.txtKrgIndC.Name = "txtKrgIndC";
            this.txtKrgIndC.Size = new System.Drawing.Size(53, 20);
            this.txtKrgIndC.TabIndex = 13;
            this.toolTip1.SetToolTip(this.txtKrgIndC, "The lenth of last axis of homogeneity ellipsoid (Grid Units)");
            this.txtKrgIndC.TextChanged += new System.EventHandler(this.txtLag_TextChanged);
            this.txtKrgIndC.Leave += new System.EventHandler(this.txtKrgIndA_Leave);
            // 
            // txtKrgIndC0
            // 
            this.txtKrgIndC0.Location = new System.Drawing.Point(135, 134);
            this.txtKrgIndC0.Name = "txtKrgIndC0";
            this.txtKrgIndC0.Size = new System.Drawing.Size(53, 20);
            this.txtKrgIndC0.TabIndex = 12;
            this.toolTip1.SetToolTip(this.txtKrgIndC0, "The lenth of secondary axis of homogeneity ellipsoid (Grid Units)");
            this.txtKrgIndC0.TextChanged += new System.EventHandler(this.txtLag_TextChanged);
            this.txtKrgIndC0.Leave += new System.EventHandler(this.txtKrgIndA_Leave);
            // 
            // txtKrgIndA
            // 
            this.txtKrgIndA.Location = new System.Drawing.Point(75, 134);
            this.txtKrgIndA.Name = "txtKrgIndA";
            this.txtKrgIndA.Size = new System.Drawing.Size(53, 20);
            this.txtKrgIndA.TabIndex = 11;
            this.toolTip1.SetToolTip(this.txtKrgIndA, "The lenth of main axis of homogeneity ellipsoid (Grid Units)");
            this.txtKrgIndA.TextChanged += new System.EventHandler(this.txtLag_TextChanged);
            this.txtKrgIndA.Leave += new System.EventHandler(this.txtKrgIndA_Leave);
            // 
            // lstKrgIndVars
            // 
            this.lstKrgIndVars.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstKrgIndVars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhT,
            this.clhA,
            this.clhC0,
            this.clhC,
            this.clhV});
            this.lstKrgIndVars.GridLines = true;
            this.lstKrgIndVars.Location = new System.Drawing.Point(10, 20);
            this.lstKrgIndVars.MultiSelect = false;
            this.lstKrgIndVars.Name = "lstKrgIndVars";
            this.lstKrgIndVars.ShowItemToolTips = true;
            this.lstKrgIndVars.Size = new System.Drawing.Size(279, 108);
            this.lstKrgIndVars.TabIndex = 0;
            this.lstKrgIndVars.UseCompatibleStateImageBehavior = false;
            this.lstKrgIndVars.View = System.Windows.Forms.View.Details;
            this.lstKrgIndVars.SelectedIndexChanged += new System.EventHandler(this.lstKrgIndVars_SelectedIndexChanged);
            // 
            // clhT
            // 
            this.clhT.Text = "Thresh.";
            // 
            // clhA
            // 
            this.clhA.Text = "a";
            // 
            // clhC0
            // 
            this.clhC0.Text = "C0";
            // 
            // clhC
            // 
            this.clhC.Text = "C";
            // 
            // clhV
            // 
            this.clhV.Text = "Value";
            // 
            // tbKrgSearch
            // 
            this.tbKrgSearch.Controls.Add(this.gbxKrgSearch);
            this.tbKrgSearch.Controls.Add(this.txtKrgSearchRad);
            this.tbKrgSearch.Controls.Add(this.label38);
            this.tbKrgSearch.Controls.Add(this.rdoKrgRegulSearch);
            this.tbKrgSearch.Controls.Add(this.rdoKrgSeachFromHomo);
            this.tbKrgSearch.Location = new System.Drawing.Point(4, 22);
            this.tbKrgSearch.Name = "tbKrgSearch";
            this.tbKrgSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tbKrgSearch.Size = new System.Drawing.Size(306, 201);
            this.tbKrgSearch.TabIndex = 1;
            this.tbKrgSearch.Text = "Search Options";
            this.tbKrgSearch.UseVisualStyleBackColor = true;
            // 
            // gbxKrgSearch
            // 
            this.gbxKrgSearch.Controls.Add(this.chkKrgUseAll);
            this.gbxKrgSearch.Controls.Add(this.txtKrgData);
            this.gbxKrgSearch.Controls.Add(this.txtKrgSectors);
            this.gbxKrgSearch.Controls.Add(this.label42);
            this.gbxKrgSearch.Controls.Add(this.label41);
            this.gbxKrgSearch.Controls.Add(this.label40);
            this.gbxKrgSearch.Controls.Add(this.label39);
            this.gbxKrgSearch.Location = new System.Drawing.Point(12, 64);
            this.gbxKrgSearch.Name = "gbxKrgSearch";
            this.gbxKrgSearch.Size = new System.Drawing.Size(285, 102);
            this.gbxKrgSearch.TabIndex = 28;
            this.gbxKrgSearch.TabStop = false;
            // 
            // chkKrgUseAll
            // 
            this.chkKrgUseAll.AutoSize = true;
            this.chkKrgUseAll.Location = new System.Drawing.Point(9, 74);
            this.chkKrgUseAll.Name = "chkKrgUseAll";
            this.chkKrgUseAll.Size = new System.Drawing.Size(164, 17);
            this.chkKrgUseAll.TabIndex = 23;
            this.chkKrgUseAll.Text = "Use All Points in Search Area";
            this.chkKrgUseAll.UseVisualStyleBackColor = true;
            // 
            // txtKrgData
            // 
            this.txtKrgData.Location = new System.Drawing.Point(48, 43);
            this.txtKrgData.Name = "txtKrgData";
            this.txtKrgData.Size = new System.Drawing.Size(51, 20);
            this.txtKrgData.TabIndex = 5;
            this.txtKrgData.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // txtKrgSectors
            // 
            this.txtKrgSectors.Location = new System.Drawing.Point(122, 16);
            this.txtKrgSectors.Name = "txtKrgSectors";
            this.txtKrgSectors.Size = new System.Drawing.Size(51, 20);
            this.txtKrgSectors.TabIndex = 4;
            this.txtKrgSectors.TextChanged += new System.EventHandler(this.txtHDirec_TextChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(105, 47);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(109, 13);
            this.label42.TabIndex = 3;
            this.label42.Text = "Points in Each Sector";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(175, 20);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(43, 13);
            this.label41.TabIndex = 2;
            this.label41.Text = "Sectors";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 47);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(36, 13);
            this.label40.TabIndex = 1;
            this.label40.Text = "Read ";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(114, 13);
            this.label39.TabIndex = 0;
            this.label39.Text = "Divide Search Area to:";
            // 
            // txtKrgSearchRad
            // 
            this.txtKrgSearchRad.Location = new System.Drawing.Point(201, 40);
            this.txtKrgSearchRad.Name = "txtKrgSearchRad";
            this.txtKrgSearchRad.Size = new System.Drawing.Size(48, 20);
            this.txtKrgSearchRad.TabIndex = 27;
            this.txtKrgSearchRad.Leave += new System.EventHandler(this.txtC0_Leave);
            this.txtKrgSearchRad.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(250, 43);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 26;
            this.label38.Text = "Grid Units ";
            // 
            // rdoKrgRegulSearch
            // 
            this.rdoKrgRegulSearch.AutoSize = true;
            this.rdoKrgRegulSearch.Location = new System.Drawing.Point(15, 41);
            this.rdoKrgRegulSearch.Name = "rdoKrgRegulSearch";
            this.rdoKrgRegulSearch.Size = new System.Drawing.Size(189, 17);
            this.rdoKrgRegulSearch.TabIndex = 25;
            this.rdoKrgRegulSearch.TabStop = true;
            this.rdoKrgRegulSearch.Text = "Obtain An Spheroid By the Radius:";
            this.rdoKrgRegulSearch.UseVisualStyleBackColor = true;
            // 
            // rdoKrgSeachFromHomo
            // 
            this.rdoKrgSeachFromHomo.AutoSize = true;
            this.rdoKrgSeachFromHomo.Location = new System.Drawing.Point(15, 18);
            this.rdoKrgSeachFromHomo.Name = "rdoKrgSeachFromHomo";
            this.rdoKrgSeachFromHomo.Size = new System.Drawing.Size(121, 17);
            this.rdoKrgSeachFromHomo.TabIndex = 24;
            this.rdoKrgSeachFromHomo.TabStop = true;
            this.rdoKrgSeachFromHomo.Text = "Obtain Homogeneity";
            this.rdoKrgSeachFromHomo.UseVisualStyleBackColor = true;
            // 
            // tbKrgArea
            // 
            this.tbKrgArea.Controls.Add(this.groupBox3);
            this.tbKrgArea.Location = new System.Drawing.Point(4, 22);
            this.tbKrgArea.Name = "tbKrgArea";
            this.tbKrgArea.Size = new System.Drawing.Size(306, 201);
            this.tbKrgArea.TabIndex = 2;
            this.tbKrgArea.Text = "Modeling Area";
            this.tbKrgArea.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.btnKrgCalcMarg);
            this.groupBox3.Controls.Add(this.label75);
            this.groupBox3.Controls.Add(this.nudKrgMargin);
            this.groupBox3.Controls.Add(this.label74);
            this.groupBox3.Controls.Add(this.label65);
            this.groupBox3.Controls.Add(this.label64);
            this.groupBox3.Controls.Add(this.label73);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.txtKrgXTo);
            this.groupBox3.Controls.Add(this.txtKrgYTo);
            this.groupBox3.Controls.Add(this.txtKrgXFrom);
            this.groupBox3.Controls.Add(this.txtKrgYFrom);
            this.groupBox3.Location = new System.Drawing.Point(10, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(288, 130);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Create Model at";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(6, 77);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(272, 12);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            // 
            // btnKrgCalcMarg
            // 
            this.btnKrgCalcMarg.Location = new System.Drawing.Point(195, 96);
            this.btnKrgCalcMarg.Name = "btnKrgCalcMarg";
            this.btnKrgCalcMarg.Size = new System.Drawing.Size(40, 25);
            this.btnKrgCalcMarg.TabIndex = 40;
            this.btnKrgCalcMarg.Text = "Go";
            this.btnKrgCalcMarg.UseVisualStyleBackColor = true;
            this.btnKrgCalcMarg.Click += new System.EventHandler(this.btnKrgCalcMarg_Click);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(139, 59);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(19, 13);
            this.label75.TabIndex = 39;
            this.label75.Text = "to:";
            // 
            // nudKrgMargin
            // 
            this.nudKrgMargin.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudKrgMargin.Location = new System.Drawing.Point(63, 98);
            this.nudKrgMargin.Name = "nudKrgMargin";
            this.nudKrgMargin.Size = new System.Drawing.Size(42, 20);
            this.nudKrgMargin.TabIndex = 31;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(139, 28);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(19, 13);
            this.label74.TabIndex = 35;
            this.label74.Text = "to:";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(13, 102);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(51, 13);
            this.label65.TabIndex = 29;
            this.label65.Text = "Model at:";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(110, 102);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(84, 13);
            this.label64.TabIndex = 30;
            this.label64.Text = "% search radius.";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(34, 28);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(40, 13);
            this.label73.TabIndex = 34;
            this.label73.Text = "X from:";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(34, 59);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(40, 13);
            this.label76.TabIndex = 38;
            this.label76.Text = "Y from:";
            // 
            // txtKrgXTo
            // 
            this.txtKrgXTo.Location = new System.Drawing.Point(164, 24);
            this.txtKrgXTo.Name = "txtKrgXTo";
            this.txtKrgXTo.Size = new System.Drawing.Size(59, 20);
            this.txtKrgXTo.TabIndex = 33;
            this.txtKrgXTo.Leave += new System.EventHandler(this.txtKrgXFrom_Leave);
            this.txtKrgXTo.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtKrgYTo
            // 
            this.txtKrgYTo.Location = new System.Drawing.Point(164, 55);
            this.txtKrgYTo.Name = "txtKrgYTo";
            this.txtKrgYTo.Size = new System.Drawing.Size(59, 20);
            this.txtKrgYTo.TabIndex = 37;
            this.txtKrgYTo.Leave += new System.EventHandler(this.txtKrgXFrom_Leave);
            this.txtKrgYTo.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtKrgXFrom
            // 
            this.txtKrgXFrom.Location = new System.Drawing.Point(74, 24);
            this.txtKrgXFrom.Name = "txtKrgXFrom";
            this.txtKrgXFrom.Size = new System.Drawing.Size(59, 20);
            this.txtKrgXFrom.TabIndex = 32;
            this.txtKrgXFrom.Leave += new System.EventHandler(this.txtKrgXFrom_Leave);
            this.txtKrgXFrom.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // txtKrgYFrom
            // 
            this.txtKrgYFrom.Location = new System.Drawing.Point(74, 55);
            this.txtKrgYFrom.Name = "txtKrgYFrom";
            this.txtKrgYFrom.Size = new System.Drawing.Size(59, 20);
            this.txtKrgYFrom.TabIndex = 36;
            this.txtKrgYFrom.Leave += new System.EventHandler(this.txtKrgXFrom_Leave);
            this.txtKrgYFrom.Enter += new System.EventHandler(this.txtXLow_Enter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCan);
            this.panel1.Controls.Add(this.btnApp);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 392);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 52);
            this.panel1.TabIndex = 1;
            // 
            // btnCan
            // 
            this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCan.Location = new System.Drawing.Point(398, 17);
            this.btnCan.Name = "btnCan";
            this.btnCan.Size = new System.Drawing.Size(88, 24);
            this.btnCan.TabIndex = 2;
            this.btnCan.Text = "Cancel";
            this.btnCan.UseVisualStyleBackColor = true;
            this.btnCan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tabs_KeyPress);
            this.btnCan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tabs_KeyDown);
            // 
            // btnApp
            // 
            this.btnApp.Location = new System.Drawing.Point(492, 17);
            this.btnApp.Name = "btnApp";
            this.btnApp.Size = new System.Drawing.Size(90, 24);
            this.btnApp.TabIndex = 1;
            this.btnApp.Text = "Apply";
            this.btnApp.UseVisualStyleBackColor = true;
            this.btnApp.Click += new System.EventHandler(this.btnApp_Click);
            this.btnApp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tabs_KeyPress);
            this.btnApp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tabs_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(302, 17);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tabs_KeyPress);
            this.btnOk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tabs_KeyDown);
            // 
            // Model_Setting
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCan;
            this.ClientSize = new System.Drawing.Size(594, 444);
            this.Controls.Add(this.Tabs);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Model_Setting";
            this.ShowInTaskbar = false;
            this.Text = "Model Setting";
            this.Load += new System.EventHandler(this.Model_Setting_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tabs_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tabs_KeyDown);
            this.Tabs.ResumeLayout(false);
            this.DataTab.ResumeLayout(false);
            this.DataTab.PerformLayout();
            this.pnlcontHyst.ResumeLayout(false);
            this.gbxSusp.ResumeLayout(false);
            this.gbxSusp.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.mnStatCopy.ResumeLayout(false);
            this.HistoTab.ResumeLayout(false);
            this.gbxHist.ResumeLayout(false);
            this.gbxHist.PerformLayout();
            this.VarioTab.ResumeLayout(false);
            this.gbxVarModel.ResumeLayout(false);
            this.gbxVarModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreVar)).EndInit();
            this.gbxMannual.ResumeLayout(false);
            this.gbxMannual.PerformLayout();
            this.gbxDataVar.ResumeLayout(false);
            this.gbxDataVar.PerformLayout();
            this.gbxVarSearch.ResumeLayout(false);
            this.gbxVarSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.pnlVars.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            this.KrgTab.ResumeLayout(false);
            this.KrgTab.PerformLayout();
            this.gbxKrgMethod.ResumeLayout(false);
            this.gbxKrgMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgGrdX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgBlocX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgGrdZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgGrdY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgBlocY)).EndInit();
            this.gbxHemo.ResumeLayout(false);
            this.tbHemo.ResumeLayout(false);
            this.tbpA.ResumeLayout(false);
            this.tbpA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkHomoA)).EndInit();
            this.tbpC0.ResumeLayout(false);
            this.tbpC0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkHomoC0)).EndInit();
            this.tbpC.ResumeLayout(false);
            this.tbpC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkHomoC)).EndInit();
            this.tbKrg.ResumeLayout(false);
            this.tbKrgVar.ResumeLayout(false);
            this.tbKrgVar.PerformLayout();
            this.gbxKrgVatCo.ResumeLayout(false);
            this.gbxKrgVatCo.PerformLayout();
            this.gbxKrgInds.ResumeLayout(false);
            this.gbxKrgInds.PerformLayout();
            this.tbKrgSearch.ResumeLayout(false);
            this.tbKrgSearch.PerformLayout();
            this.gbxKrgSearch.ResumeLayout(false);
            this.gbxKrgSearch.PerformLayout();
            this.tbKrgArea.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKrgMargin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
