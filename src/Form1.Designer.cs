#pragma warning disable 1591

namespace Lanrato
{
    partial class Form1
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Post Map", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Histograms", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Variograms", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Estimated models", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Simulated models", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("Combined models", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("Sections", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("Cross Validation results", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("Other", System.Windows.Forms.HorizontalAlignment.Left);
            this.dataSheets = new AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.mnfile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSaveas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnPath1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPath2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPath3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPath4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDuplic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSetting1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHisto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnVario = new System.Windows.Forms.ToolStripMenuItem();
            this.krigingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSimul = new System.Windows.Forms.ToolStripMenuItem();
            this.mntool = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSpecifiedPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPickData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPixelData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnXYZVals = new System.Windows.Forms.ToolStripMenuItem();
            this.mnXYExVal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnXYInVal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnGetDist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnCrossValid = new System.Windows.Forms.ToolStripMenuItem();
            this.modelsCombinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCutFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRemodelSection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDirectSection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mn3DView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnTabsView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnPropertyBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExplorBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModellingTool = new System.Windows.Forms.ToolStripMenuItem();
            this.mnInquiryTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnDataTool = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnToolSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mntool16 = new System.Windows.Forms.ToolStripMenuItem();
            this.mntool24 = new System.Windows.Forms.ToolStripMenuItem();
            this.mntool32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.mnModelEqual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnModelReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnModelDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnModelRes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.extraSp = new AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.dataTabPage = new System.Windows.Forms.TabPage();
            this.lstRedo = new System.Windows.Forms.ListBox();
            this.lstUndo = new System.Windows.Forms.ListBox();
            this.chartTabPage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lstObjects = new System.Windows.Forms.ListView();
            this.mnuObjList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRemoveObj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDuplicateProjEx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.mnReportProjEx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsAndSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListView = new System.Windows.Forms.ImageList(this.components);
            this.pnlPick = new System.Windows.Forms.Panel();
            this.txtPick = new System.Windows.Forms.TextBox();
            this.toolStripPick = new System.Windows.Forms.ToolStrip();
            this.toolBtnPickSav = new System.Windows.Forms.ToolStripButton();
            this.toolBtnPickclear = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlCharts = new System.Windows.Forms.Panel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgsProg = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStpDist = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnChartOpt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnEqual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnPadL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPadR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPadU = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPadD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnResetZP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.mnModelToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStat = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStandard = new System.Windows.Forms.ToolStrip();
            this.toolbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolbtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolbtnSaveas = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolbtnReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnCut = new System.Windows.Forms.ToolStripButton();
            this.toolBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolBtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnUndo = new System.Windows.Forms.ToolStripButton();
            this.toolBtnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnSet = new System.Windows.Forms.ToolStripButton();
            this.toolModelling = new System.Windows.Forms.ToolStrip();
            this.toolBtnPost = new System.Windows.Forms.ToolStripButton();
            this.toolBtnHist = new System.Windows.Forms.ToolStripButton();
            this.toolBtnVar = new System.Windows.Forms.ToolStripButton();
            this.toolBtnEst = new System.Windows.Forms.ToolStripButton();
            this.toolBtnSim = new System.Windows.Forms.ToolStripButton();
            this.toolBtnMult = new System.Windows.Forms.ToolStripButton();
            this.toolTool = new System.Windows.Forms.ToolStrip();
            this.toolBtnGetpix = new System.Windows.Forms.ToolStripButton();
            this.toolBtnGetVal = new System.Windows.Forms.ToolStripButton();
            this.toolBtnGetInt = new System.Windows.Forms.ToolStripButton();
            this.toolBtnGetex = new System.Windows.Forms.ToolStripButton();
            this.toolbtnGetDist = new System.Windows.Forms.ToolStripButton();
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSheets)).BeginInit();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extraSp)).BeginInit();
            this.mainTab.SuspendLayout();
            this.dataTabPage.SuspendLayout();
            this.chartTabPage.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mnuObjList.SuspendLayout();
            this.pnlPick.SuspendLayout();
            this.toolStripPick.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mnChartOpt.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.toolStandard.SuspendLayout();
            this.toolModelling.SuspendLayout();
            this.toolTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSheets
            // 
            this.dataSheets.DataSource = null;
            this.dataSheets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSheets.Enabled = true;
            this.dataSheets.Location = new System.Drawing.Point(3, 3);
            this.dataSheets.Name = "dataSheets";
            this.dataSheets.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dataSheets.OcxState")));
            this.dataSheets.Size = new System.Drawing.Size(778, 463);
            this.dataSheets.TabIndex = 0;
            this.dataSheets.StartEdit += new AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_StartEditEventHandler(this.dataSheets_StartEdit);
            this.dataSheets.CommandBeforeExecute += new AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_CommandBeforeExecuteEventHandler(this.dataSheets_CommandBeforeExecute);
            this.dataSheets.CommandExecute += new AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_CommandExecuteEventHandler(this.dataSheets_CommandExecute);
            this.dataSheets.SelectionChange += new System.EventHandler(this.dataSheets_SelectionChange);
            this.dataSheets.LoadCompleted += new System.EventHandler(this.dataSheets_LoadCompleted);
            this.dataSheets.EndEdit += new AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_EndEditEventHandler(this.dataSheets_EndEdit);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnfile,
            this.mnEdit,
            this.mnModel,
            this.mntool,
            this.mnView,
            this.mnHelpMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(792, 24);
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "menuStrip1";
            // 
            // mnfile
            // 
            this.mnfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNew,
            this.toolStripMenuItem1,
            this.mnOpen,
            this.mnSave,
            this.mnSaveas,
            this.toolStripMenuItem7,
            this.mnImport,
            this.mnExport,
            this.toolStripMenuItem2,
            this.mnPrint,
            this.toolStripMenuItem8,
            this.mnPath1,
            this.mnPath2,
            this.mnPath3,
            this.mnPath4,
            this.toolStripMenuItem20,
            this.mnExit});
            this.mnfile.Name = "mnfile";
            this.mnfile.Size = new System.Drawing.Size(37, 20);
            this.mnfile.Text = "&File";
            this.mnfile.DropDownOpening += new System.EventHandler(this.mnEdit_DropDownOpening);
            // 
            // mnNew
            // 
            this.mnNew.Image = global::Lanrato.Properties.Resources.new1;
            this.mnNew.Name = "mnNew";
            this.mnNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnNew.Size = new System.Drawing.Size(146, 22);
            this.mnNew.Text = "&New";
            this.mnNew.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnNew.Click += new System.EventHandler(this.mnNew_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(143, 6);
            // 
            // mnOpen
            // 
            this.mnOpen.Name = "mnOpen";
            this.mnOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnOpen.Size = new System.Drawing.Size(146, 22);
            this.mnOpen.Text = "&Open";
            this.mnOpen.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // mnSave
            // 
            this.mnSave.Image = ((System.Drawing.Image)(resources.GetObject("mnSave.Image")));
            this.mnSave.Name = "mnSave";
            this.mnSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnSave.Size = new System.Drawing.Size(146, 22);
            this.mnSave.Text = "&Save";
            this.mnSave.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // mnSaveas
            // 
            this.mnSaveas.Name = "mnSaveas";
            this.mnSaveas.Size = new System.Drawing.Size(146, 22);
            this.mnSaveas.Text = "Save &As";
            this.mnSaveas.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnSaveas.Click += new System.EventHandler(this.mnSaveas_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(143, 6);
            // 
            // mnImport
            // 
            this.mnImport.Name = "mnImport";
            this.mnImport.Size = new System.Drawing.Size(146, 22);
            this.mnImport.Text = "&Import";
            this.mnImport.Click += new System.EventHandler(this.mnImportToolStripMenuItem_Click);
            // 
            // mnExport
            // 
            this.mnExport.Name = "mnExport";
            this.mnExport.Size = new System.Drawing.Size(146, 22);
            this.mnExport.Text = "&Export";
            this.mnExport.Click += new System.EventHandler(this.mnExport_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(143, 6);
            // 
            // mnPrint
            // 
            this.mnPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnPrint.Image")));
            this.mnPrint.Name = "mnPrint";
            this.mnPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnPrint.Size = new System.Drawing.Size(146, 22);
            this.mnPrint.Text = "&Print";
            this.mnPrint.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnPrint.Click += new System.EventHandler(this.mnPrint_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(143, 6);
            // 
            // mnPath1
            // 
            this.mnPath1.Name = "mnPath1";
            this.mnPath1.Size = new System.Drawing.Size(146, 22);
            this.mnPath1.Text = "path";
            this.mnPath1.Click += new System.EventHandler(this.mnPath_Click);
            // 
            // mnPath2
            // 
            this.mnPath2.Name = "mnPath2";
            this.mnPath2.Size = new System.Drawing.Size(146, 22);
            this.mnPath2.Text = "path";
            this.mnPath2.Click += new System.EventHandler(this.mnPath_Click);
            // 
            // mnPath3
            // 
            this.mnPath3.Name = "mnPath3";
            this.mnPath3.Size = new System.Drawing.Size(146, 22);
            this.mnPath3.Text = "path";
            this.mnPath3.Click += new System.EventHandler(this.mnPath_Click);
            // 
            // mnPath4
            // 
            this.mnPath4.Name = "mnPath4";
            this.mnPath4.Size = new System.Drawing.Size(146, 22);
            this.mnPath4.Text = "path";
            this.mnPath4.Click += new System.EventHandler(this.mnPath_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(143, 6);
            // 
            // mnExit
            // 
            this.mnExit.Name = "mnExit";
            this.mnExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnExit.Size = new System.Drawing.Size(146, 22);
            this.mnExit.Text = "E&xit";
            this.mnExit.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnEdit
            // 
            this.mnEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUndo,
            this.mnRedo,
            this.toolStripMenuItem13,
            this.mnCut,
            this.mnCopy,
            this.mnPaste,
            this.mnRemove,
            this.mnDuplic,
            this.toolStripMenuItem12,
            this.mnSelectAll,
            this.toolStripMenuItem14,
            this.mnSetting1});
            this.mnEdit.Name = "mnEdit";
            this.mnEdit.Size = new System.Drawing.Size(39, 20);
            this.mnEdit.Text = "&Edit";
            this.mnEdit.DropDownOpening += new System.EventHandler(this.mnEdit_DropDownOpening);
            // 
            // mnUndo
            // 
            this.mnUndo.Image = ((System.Drawing.Image)(resources.GetObject("mnUndo.Image")));
            this.mnUndo.Name = "mnUndo";
            this.mnUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnUndo.Size = new System.Drawing.Size(227, 22);
            this.mnUndo.Text = "&Undo";
            this.mnUndo.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnUndo.Click += new System.EventHandler(this.mnUndo_Click);
            // 
            // mnRedo
            // 
            this.mnRedo.Image = ((System.Drawing.Image)(resources.GetObject("mnRedo.Image")));
            this.mnRedo.Name = "mnRedo";
            this.mnRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnRedo.Size = new System.Drawing.Size(227, 22);
            this.mnRedo.Text = "&Redo";
            this.mnRedo.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnRedo.Click += new System.EventHandler(this.mnRedo_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(224, 6);
            // 
            // mnCut
            // 
            this.mnCut.Image = ((System.Drawing.Image)(resources.GetObject("mnCut.Image")));
            this.mnCut.Name = "mnCut";
            this.mnCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnCut.Size = new System.Drawing.Size(227, 22);
            this.mnCut.Text = "C&ut";
            this.mnCut.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnCut.Click += new System.EventHandler(this.mnCut_Click);
            // 
            // mnCopy
            // 
            this.mnCopy.Name = "mnCopy";
            this.mnCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnCopy.Size = new System.Drawing.Size(227, 22);
            this.mnCopy.Text = "&Copy";
            this.mnCopy.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnCopy.Click += new System.EventHandler(this.mnCopy_Click);
            // 
            // mnPaste
            // 
            this.mnPaste.Name = "mnPaste";
            this.mnPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnPaste.Size = new System.Drawing.Size(227, 22);
            this.mnPaste.Text = "&Paste";
            this.mnPaste.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnPaste.Click += new System.EventHandler(this.mnPaste_Click);
            // 
            // mnRemove
            // 
            this.mnRemove.Image = ((System.Drawing.Image)(resources.GetObject("mnRemove.Image")));
            this.mnRemove.Name = "mnRemove";
            this.mnRemove.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnRemove.Size = new System.Drawing.Size(227, 22);
            this.mnRemove.Text = "Remove Mo&del";
            this.mnRemove.Click += new System.EventHandler(this.mnRemoveToolStripMenuItem_Click);
            // 
            // mnDuplic
            // 
            this.mnDuplic.Name = "mnDuplic";
            this.mnDuplic.Size = new System.Drawing.Size(227, 22);
            this.mnDuplic.Text = "&Duplicate";
            this.mnDuplic.Click += new System.EventHandler(this.mnDuplic_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(224, 6);
            // 
            // mnSelectAll
            // 
            this.mnSelectAll.Name = "mnSelectAll";
            this.mnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnSelectAll.Size = new System.Drawing.Size(227, 22);
            this.mnSelectAll.Text = "Select &All";
            this.mnSelectAll.Click += new System.EventHandler(this.mnSelectAll_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(224, 6);
            // 
            // mnSetting1
            // 
            this.mnSetting1.Name = "mnSetting1";
            this.mnSetting1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.O)));
            this.mnSetting1.Size = new System.Drawing.Size(227, 22);
            this.mnSetting1.Text = "Options and &Settings";
            this.mnSetting1.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnSetting1.Click += new System.EventHandler(this.mnSettings_Click);
            // 
            // mnModel
            // 
            this.mnModel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPost,
            this.mnHisto,
            this.mnVario,
            this.krigingToolStripMenuItem,
            this.mnSimul});
            this.mnModel.Name = "mnModel";
            this.mnModel.Size = new System.Drawing.Size(70, 20);
            this.mnModel.Text = "&Modeling";
            this.mnModel.DropDownOpening += new System.EventHandler(this.mnEdit_DropDownOpening);
            // 
            // mnPost
            // 
            this.mnPost.Name = "mnPost";
            this.mnPost.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.P)));
            this.mnPost.Size = new System.Drawing.Size(261, 22);
            this.mnPost.Text = "&Post Map";
            this.mnPost.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnPost.Click += new System.EventHandler(this.mnPostMapMenuItem_Click);
            // 
            // mnHisto
            // 
            this.mnHisto.Name = "mnHisto";
            this.mnHisto.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.H)));
            this.mnHisto.Size = new System.Drawing.Size(261, 22);
            this.mnHisto.Text = "&Histogram";
            this.mnHisto.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnHisto.Click += new System.EventHandler(this.mnHisto_Click);
            // 
            // mnVario
            // 
            this.mnVario.Name = "mnVario";
            this.mnVario.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.V)));
            this.mnVario.Size = new System.Drawing.Size(261, 22);
            this.mnVario.Text = "&Variogram";
            this.mnVario.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnVario.Click += new System.EventHandler(this.mnVario_Click);
            // 
            // krigingToolStripMenuItem
            // 
            this.krigingToolStripMenuItem.Name = "krigingToolStripMenuItem";
            this.krigingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.K)));
            this.krigingToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.krigingToolStripMenuItem.Text = "&Kriging Estimation";
            this.krigingToolStripMenuItem.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.krigingToolStripMenuItem.Click += new System.EventHandler(this.krigingToolStripMenuItem_Click);
            // 
            // mnSimul
            // 
            this.mnSimul.Name = "mnSimul";
            this.mnSimul.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.mnSimul.Size = new System.Drawing.Size(261, 22);
            this.mnSimul.Text = "&Sequential Simulation";
            this.mnSimul.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnSimul.Click += new System.EventHandler(this.mnSimul_Click);
            // 
            // mntool
            // 
            this.mntool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSpecifiedPoint,
            this.mnPickData,
            this.mnGetDist,
            this.toolStripMenuItem9,
            this.mnCrossValid,
            this.modelsCombinationToolStripMenuItem,
            this.mnCutFilter,
            this.mnSection,
            this.toolStripMenuItem10,
            this.mn3DView,
            this.toolStripMenuItem11,
            this.reportToolStripMenuItem});
            this.mntool.Name = "mntool";
            this.mntool.Size = new System.Drawing.Size(48, 20);
            this.mntool.Text = "&Tools";
            this.mntool.DropDownOpening += new System.EventHandler(this.mnEdit_DropDownOpening);
            // 
            // mnSpecifiedPoint
            // 
            this.mnSpecifiedPoint.Name = "mnSpecifiedPoint";
            this.mnSpecifiedPoint.Size = new System.Drawing.Size(215, 22);
            this.mnSpecifiedPoint.Text = "&Specified Point  Estimation";
            this.mnSpecifiedPoint.Click += new System.EventHandler(this.mnSpecifiedPoint_Click);
            // 
            // mnPickData
            // 
            this.mnPickData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPixelData,
            this.mnXYZVals,
            this.mnXYExVal,
            this.mnXYInVal});
            this.mnPickData.Name = "mnPickData";
            this.mnPickData.Size = new System.Drawing.Size(215, 22);
            this.mnPickData.Text = "&Pick Data from Model";
            // 
            // mnPixelData
            // 
            this.mnPixelData.Name = "mnPixelData";
            this.mnPixelData.Size = new System.Drawing.Size(224, 22);
            this.mnPixelData.Text = "P&ixel Values";
            this.mnPixelData.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnPixelData.Click += new System.EventHandler(this.pickMode_Click);
            // 
            // mnXYZVals
            // 
            this.mnXYZVals.Name = "mnXYZVals";
            this.mnXYZVals.Size = new System.Drawing.Size(224, 22);
            this.mnXYZVals.Text = "X,Y,&Z,W Values";
            this.mnXYZVals.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnXYZVals.Click += new System.EventHandler(this.pickMode_Click);
            // 
            // mnXYExVal
            // 
            this.mnXYExVal.Name = "mnXYExVal";
            this.mnXYExVal.Size = new System.Drawing.Size(224, 22);
            this.mnXYExVal.Text = "X,Y Values as &External Border";
            this.mnXYExVal.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnXYExVal.Click += new System.EventHandler(this.pickMode_Click);
            // 
            // mnXYInVal
            // 
            this.mnXYInVal.Name = "mnXYInVal";
            this.mnXYInVal.Size = new System.Drawing.Size(224, 22);
            this.mnXYInVal.Text = "X,Y Values as &Internal Border";
            this.mnXYInVal.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnXYInVal.Click += new System.EventHandler(this.pickMode_Click);
            // 
            // mnGetDist
            // 
            this.mnGetDist.Name = "mnGetDist";
            this.mnGetDist.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnGetDist.Size = new System.Drawing.Size(215, 22);
            this.mnGetDist.Text = "&Get Distance";
            this.mnGetDist.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.mnGetDist.Click += new System.EventHandler(this.mnGetDist_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(212, 6);
            // 
            // mnCrossValid
            // 
            this.mnCrossValid.Name = "mnCrossValid";
            this.mnCrossValid.Size = new System.Drawing.Size(215, 22);
            this.mnCrossValid.Text = "&Cross Validation";
            this.mnCrossValid.Click += new System.EventHandler(this.mnCrossValid_Click);
            // 
            // modelsCombinationToolStripMenuItem
            // 
            this.modelsCombinationToolStripMenuItem.Name = "modelsCombinationToolStripMenuItem";
            this.modelsCombinationToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.modelsCombinationToolStripMenuItem.Text = "&Models Combination";
            this.modelsCombinationToolStripMenuItem.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.modelsCombinationToolStripMenuItem.Click += new System.EventHandler(this.modelsCombinationToolStripMenuItem_Click);
            // 
            // mnCutFilter
            // 
            this.mnCutFilter.Name = "mnCutFilter";
            this.mnCutFilter.Size = new System.Drawing.Size(215, 22);
            this.mnCutFilter.Text = "S&lice by Filter";
            this.mnCutFilter.Click += new System.EventHandler(this.mnCutFilter_Click);
            // 
            // mnSection
            // 
            this.mnSection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRemodelSection,
            this.mnDirectSection});
            this.mnSection.Name = "mnSection";
            this.mnSection.Size = new System.Drawing.Size(215, 22);
            this.mnSection.Text = "&Section";
            // 
            // mnRemodelSection
            // 
            this.mnRemodelSection.Name = "mnRemodelSection";
            this.mnRemodelSection.Size = new System.Drawing.Size(176, 22);
            this.mnRemodelSection.Text = "R&emodeled Section";
            this.mnRemodelSection.Click += new System.EventHandler(this.mnSection_Click);
            // 
            // mnDirectSection
            // 
            this.mnDirectSection.Name = "mnDirectSection";
            this.mnDirectSection.Size = new System.Drawing.Size(176, 22);
            this.mnDirectSection.Text = "D&irect Section";
            this.mnDirectSection.Click += new System.EventHandler(this.mnDirectSection_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(212, 6);
            // 
            // mn3DView
            // 
            this.mn3DView.Name = "mn3DView";
            this.mn3DView.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey))));
            this.mn3DView.Size = new System.Drawing.Size(215, 22);
            this.mn3DView.Text = "3&D View";
            this.mn3DView.Click += new System.EventHandler(this.mn3DView_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(212, 6);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("reportToolStripMenuItem.Image")));
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.reportToolStripMenuItem.Text = "&Report";
            this.reportToolStripMenuItem.EnabledChanged += new System.EventHandler(this.menuItem_EnabledChanged);
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // mnView
            // 
            this.mnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnTabsView,
            this.toolStripMenuItem15,
            this.mnPropertyBar,
            this.mnExplorBar,
            this.toolStripMenuItem16,
            this.mnToolBar,
            this.mnModellingTool,
            this.mnInquiryTool,
            this.toolStripMenuItem21,
            this.mnDataTool,
            this.mnModelTool,
            this.toolStripMenuItem17,
            this.mnToolSize,
            this.toolStripMenuItem23,
            this.mnModelEqual,
            this.mnZoom,
            this.mnPad});
            this.mnView.Name = "mnView";
            this.mnView.Size = new System.Drawing.Size(44, 20);
            this.mnView.Text = "&View";
            this.mnView.DropDownOpening += new System.EventHandler(this.mnEdit_DropDownOpening);
            // 
            // mnTabsView
            // 
            this.mnTabsView.Name = "mnTabsView";
            this.mnTabsView.Size = new System.Drawing.Size(177, 22);
            this.mnTabsView.Text = "Data &Tab";
            this.mnTabsView.Click += new System.EventHandler(this.mnTabsView_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(174, 6);
            // 
            // mnPropertyBar
            // 
            this.mnPropertyBar.Name = "mnPropertyBar";
            this.mnPropertyBar.Size = new System.Drawing.Size(177, 22);
            this.mnPropertyBar.Text = "&Model Property Bar";
            this.mnPropertyBar.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnPropertyBar.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // mnExplorBar
            // 
            this.mnExplorBar.Name = "mnExplorBar";
            this.mnExplorBar.Size = new System.Drawing.Size(177, 22);
            this.mnExplorBar.Text = "&Project Explorer";
            this.mnExplorBar.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnExplorBar.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(174, 6);
            // 
            // mnToolBar
            // 
            this.mnToolBar.Name = "mnToolBar";
            this.mnToolBar.Size = new System.Drawing.Size(177, 22);
            this.mnToolBar.Text = "&Standard Toolbar";
            this.mnToolBar.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnToolBar.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // mnModellingTool
            // 
            this.mnModellingTool.Name = "mnModellingTool";
            this.mnModellingTool.Size = new System.Drawing.Size(177, 22);
            this.mnModellingTool.Text = "&Modeling Toolbar";
            this.mnModellingTool.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnModellingTool.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // mnInquiryTool
            // 
            this.mnInquiryTool.Name = "mnInquiryTool";
            this.mnInquiryTool.Size = new System.Drawing.Size(177, 22);
            this.mnInquiryTool.Text = "In&quiry Toolbar";
            this.mnInquiryTool.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnInquiryTool.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(174, 6);
            // 
            // mnDataTool
            // 
            this.mnDataTool.Name = "mnDataTool";
            this.mnDataTool.Size = new System.Drawing.Size(177, 22);
            this.mnDataTool.Text = "&Datasheet  Toolbar";
            this.mnDataTool.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnDataTool.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // mnModelTool
            // 
            this.mnModelTool.Name = "mnModelTool";
            this.mnModelTool.Size = new System.Drawing.Size(177, 22);
            this.mnModelTool.Text = "M&odel Toolbar";
            this.mnModelTool.CheckedChanged += new System.EventHandler(this.viewBar_CheckedChanged);
            this.mnModelTool.Click += new System.EventHandler(this.viewBar_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(174, 6);
            // 
            // mnToolSize
            // 
            this.mnToolSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mntool16,
            this.mntool24,
            this.mntool32});
            this.mnToolSize.Name = "mnToolSize";
            this.mnToolSize.Size = new System.Drawing.Size(177, 22);
            this.mnToolSize.Text = "Toolbar Button Size";
            // 
            // mntool16
            // 
            this.mntool16.Name = "mntool16";
            this.mntool16.Size = new System.Drawing.Size(109, 22);
            this.mntool16.Text = "16 x 16";
            this.mntool16.Click += new System.EventHandler(this.toolSize_Click);
            // 
            // mntool24
            // 
            this.mntool24.Name = "mntool24";
            this.mntool24.Size = new System.Drawing.Size(109, 22);
            this.mntool24.Text = "24 x 24";
            this.mntool24.Click += new System.EventHandler(this.toolSize_Click);
            // 
            // mntool32
            // 
            this.mntool32.Name = "mntool32";
            this.mntool32.Size = new System.Drawing.Size(109, 22);
            this.mntool32.Text = "32 x 32";
            this.mntool32.Click += new System.EventHandler(this.toolSize_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(174, 6);
            // 
            // mnModelEqual
            // 
            this.mnModelEqual.Name = "mnModelEqual";
            this.mnModelEqual.Size = new System.Drawing.Size(177, 22);
            this.mnModelEqual.Text = "&Equal Scale Axis";
            this.mnModelEqual.Click += new System.EventHandler(this.mnEqual_Click);
            // 
            // mnZoom
            // 
            this.mnZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnModelIn,
            this.mnModelOut,
            this.toolStripMenuItem19,
            this.mnModelReset});
            this.mnZoom.Name = "mnZoom";
            this.mnZoom.Size = new System.Drawing.Size(177, 22);
            this.mnZoom.Text = "&Zoom";
            // 
            // mnModelIn
            // 
            this.mnModelIn.Image = ((System.Drawing.Image)(resources.GetObject("mnModelIn.Image")));
            this.mnModelIn.Name = "mnModelIn";
            this.mnModelIn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.mnModelIn.Size = new System.Drawing.Size(178, 22);
            this.mnModelIn.Text = "Zoom &In";
            this.mnModelIn.Click += new System.EventHandler(this.mnZoomIn_Click);
            // 
            // mnModelOut
            // 
            this.mnModelOut.Image = ((System.Drawing.Image)(resources.GetObject("mnModelOut.Image")));
            this.mnModelOut.Name = "mnModelOut";
            this.mnModelOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnModelOut.Size = new System.Drawing.Size(178, 22);
            this.mnModelOut.Text = "Zoom &Out";
            this.mnModelOut.Click += new System.EventHandler(this.mnZoomOut_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(175, 6);
            // 
            // mnModelReset
            // 
            this.mnModelReset.Name = "mnModelReset";
            this.mnModelReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnModelReset.Size = new System.Drawing.Size(178, 22);
            this.mnModelReset.Text = "&Reset Zoom";
            this.mnModelReset.Click += new System.EventHandler(this.mnResetZP_Click);
            // 
            // mnPad
            // 
            this.mnPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnModelLeft,
            this.mnModelRight,
            this.mnModelUp,
            this.mnModelDown,
            this.toolStripMenuItem18,
            this.mnModelRes});
            this.mnPad.Name = "mnPad";
            this.mnPad.Size = new System.Drawing.Size(177, 22);
            this.mnPad.Text = "&Pad";
            // 
            // mnModelLeft
            // 
            this.mnModelLeft.Image = ((System.Drawing.Image)(resources.GetObject("mnModelLeft.Image")));
            this.mnModelLeft.Name = "mnModelLeft";
            this.mnModelLeft.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton))));
            this.mnModelLeft.Size = new System.Drawing.Size(170, 22);
            this.mnModelLeft.Text = "&Left";
            this.mnModelLeft.Click += new System.EventHandler(this.mnPadL_Click);
            // 
            // mnModelRight
            // 
            this.mnModelRight.Image = ((System.Drawing.Image)(resources.GetObject("mnModelRight.Image")));
            this.mnModelRight.Name = "mnModelRight";
            this.mnModelRight.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton))));
            this.mnModelRight.Size = new System.Drawing.Size(170, 22);
            this.mnModelRight.Text = "&Right";
            this.mnModelRight.Click += new System.EventHandler(this.mnPadR_Click);
            // 
            // mnModelUp
            // 
            this.mnModelUp.Image = ((System.Drawing.Image)(resources.GetObject("mnModelUp.Image")));
            this.mnModelUp.Name = "mnModelUp";
            this.mnModelUp.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton))));
            this.mnModelUp.Size = new System.Drawing.Size(170, 22);
            this.mnModelUp.Text = "&Up";
            this.mnModelUp.Click += new System.EventHandler(this.mnPadU_Click);
            // 
            // mnModelDown
            // 
            this.mnModelDown.Image = ((System.Drawing.Image)(resources.GetObject("mnModelDown.Image")));
            this.mnModelDown.Name = "mnModelDown";
            this.mnModelDown.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Back)));
            this.mnModelDown.Size = new System.Drawing.Size(170, 22);
            this.mnModelDown.Text = "&Down";
            this.mnModelDown.Click += new System.EventHandler(this.mnPadD_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(167, 6);
            // 
            // mnModelRes
            // 
            this.mnModelRes.Name = "mnModelRes";
            this.mnModelRes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.E)));
            this.mnModelRes.Size = new System.Drawing.Size(170, 22);
            this.mnModelRes.Text = "&Reset Pad";
            this.mnModelRes.Click += new System.EventHandler(this.mnResetZP_Click);
            // 
            // mnHelpMenu
            // 
            this.mnHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnHelp,
            this.mnAbout});
            this.mnHelpMenu.Name = "mnHelpMenu";
            this.mnHelpMenu.Size = new System.Drawing.Size(44, 20);
            this.mnHelpMenu.Text = "&Help";
            this.mnHelpMenu.DropDownOpening += new System.EventHandler(this.mnEdit_DropDownOpening);
            // 
            // mnHelp
            // 
            this.mnHelp.Name = "mnHelp";
            this.mnHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnHelp.Size = new System.Drawing.Size(118, 22);
            this.mnHelp.Text = "&Help";
            this.mnHelp.Click += new System.EventHandler(this.mnHelp_Click);
            // 
            // mnAbout
            // 
            this.mnAbout.Name = "mnAbout";
            this.mnAbout.Size = new System.Drawing.Size(118, 22);
            this.mnAbout.Text = "&About";
            this.mnAbout.Click += new System.EventHandler(this.mnAbout_Click);
            // 
            // extraSp
            // 
            this.extraSp.DataSource = null;
            this.extraSp.Enabled = true;
            this.extraSp.Location = new System.Drawing.Point(449, 279);
            this.extraSp.Name = "extraSp";
            this.extraSp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("extraSp.OcxState")));
            this.extraSp.Size = new System.Drawing.Size(100, 132);
            this.extraSp.TabIndex = 2;
            this.extraSp.Visible = false;
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.dataTabPage);
            this.mainTab.Controls.Add(this.chartTabPage);
            this.mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTab.Location = new System.Drawing.Point(0, 49);
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(792, 495);
            this.mainTab.TabIndex = 3;
            // 
            // dataTabPage
            // 
            this.dataTabPage.Controls.Add(this.lstRedo);
            this.dataTabPage.Controls.Add(this.lstUndo);
            this.dataTabPage.Controls.Add(this.dataSheets);
            this.dataTabPage.Location = new System.Drawing.Point(4, 22);
            this.dataTabPage.Name = "dataTabPage";
            this.dataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.dataTabPage.Size = new System.Drawing.Size(784, 469);
            this.dataTabPage.TabIndex = 0;
            this.dataTabPage.Text = "Data";
            this.dataTabPage.UseVisualStyleBackColor = true;
            // 
            // lstRedo
            // 
            this.lstRedo.FormattingEnabled = true;
            this.lstRedo.Location = new System.Drawing.Point(643, 42);
            this.lstRedo.Name = "lstRedo";
            this.lstRedo.Size = new System.Drawing.Size(120, 95);
            this.lstRedo.TabIndex = 2;
            this.lstRedo.Visible = false;
            // 
            // lstUndo
            // 
            this.lstUndo.FormattingEnabled = true;
            this.lstUndo.Location = new System.Drawing.Point(643, 143);
            this.lstUndo.Name = "lstUndo";
            this.lstUndo.Size = new System.Drawing.Size(120, 95);
            this.lstUndo.TabIndex = 1;
            this.lstUndo.Visible = false;
            // 
            // chartTabPage
            // 
            this.chartTabPage.Controls.Add(this.splitContainer1);
            this.chartTabPage.Location = new System.Drawing.Point(4, 22);
            this.chartTabPage.Name = "chartTabPage";
            this.chartTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.chartTabPage.Size = new System.Drawing.Size(784, 469);
            this.chartTabPage.TabIndex = 1;
            this.chartTabPage.Text = "Models";
            this.chartTabPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lstObjects);
            this.splitContainer1.Panel1.Controls.Add(this.pnlPick);
            this.splitContainer1.Panel1MinSize = 75;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 275;
            this.splitContainer1.Size = new System.Drawing.Size(778, 463);
            this.splitContainer1.SplitterDistance = 149;
            this.splitContainer1.TabIndex = 2;
            // 
            // lstObjects
            // 
            this.lstObjects.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstObjects.ContextMenuStrip = this.mnuObjList;
            this.lstObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "Post Map";
            listViewGroup1.Name = "gpPost Map";
            listViewGroup2.Header = "Histograms";
            listViewGroup2.Name = "gpHistograms";
            listViewGroup3.Header = "Variograms";
            listViewGroup3.Name = "gpVariograms";
            listViewGroup4.Header = "Estimated models";
            listViewGroup4.Name = "gpEstimated models";
            listViewGroup5.Header = "Simulated models";
            listViewGroup5.Name = "gpSimulated models";
            listViewGroup6.Header = "Combined models";
            listViewGroup6.Name = "gpCombined models";
            listViewGroup7.Header = "Sections";
            listViewGroup7.Name = "gpSections";
            listViewGroup8.Header = "Cross Validation results";
            listViewGroup8.Name = "gpCross Validation results";
            listViewGroup9.Header = "Other";
            listViewGroup9.Name = "gpOther";
            this.lstObjects.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9});
            this.lstObjects.Location = new System.Drawing.Point(0, 0);
            this.lstObjects.MultiSelect = false;
            this.lstObjects.Name = "lstObjects";
            this.lstObjects.ShowGroups = false;
            this.lstObjects.Size = new System.Drawing.Size(149, 225);
            this.lstObjects.SmallImageList = this.imageListView;
            this.lstObjects.TabIndex = 1;
            this.lstObjects.UseCompatibleStateImageBehavior = false;
            this.lstObjects.View = System.Windows.Forms.View.List;
            this.lstObjects.SelectedIndexChanged += new System.EventHandler(this.lstObjects_SelectedIndexChanged);
            this.lstObjects.Enter += new System.EventHandler(this.lstObjects_Enter);
            // 
            // mnuObjList
            // 
            this.mnuObjList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRemoveObj,
            this.mnDuplicateProjEx,
            this.toolStripMenuItem24,
            this.mnReportProjEx,
            this.toolStripMenuItem25,
            this.optionsAndSettingsToolStripMenuItem});
            this.mnuObjList.Name = "mnuObjList";
            this.mnuObjList.Size = new System.Drawing.Size(185, 104);
            // 
            // mnRemoveObj
            // 
            this.mnRemoveObj.Image = ((System.Drawing.Image)(resources.GetObject("mnRemoveObj.Image")));
            this.mnRemoveObj.Name = "mnRemoveObj";
            this.mnRemoveObj.Size = new System.Drawing.Size(184, 22);
            this.mnRemoveObj.Text = "&Remove";
            this.mnRemoveObj.Click += new System.EventHandler(this.mnRemoveToolStripMenuItem_Click);
            // 
            // mnDuplicateProjEx
            // 
            this.mnDuplicateProjEx.Name = "mnDuplicateProjEx";
            this.mnDuplicateProjEx.Size = new System.Drawing.Size(184, 22);
            this.mnDuplicateProjEx.Text = "&Duplicate";
            this.mnDuplicateProjEx.Click += new System.EventHandler(this.mnDuplic_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(181, 6);
            // 
            // mnReportProjEx
            // 
            this.mnReportProjEx.Image = ((System.Drawing.Image)(resources.GetObject("mnReportProjEx.Image")));
            this.mnReportProjEx.Name = "mnReportProjEx";
            this.mnReportProjEx.Size = new System.Drawing.Size(184, 22);
            this.mnReportProjEx.Text = "R&eport";
            this.mnReportProjEx.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(181, 6);
            // 
            // optionsAndSettingsToolStripMenuItem
            // 
            this.optionsAndSettingsToolStripMenuItem.Name = "optionsAndSettingsToolStripMenuItem";
            this.optionsAndSettingsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.optionsAndSettingsToolStripMenuItem.Text = "&Options and Settings";
            this.optionsAndSettingsToolStripMenuItem.Click += new System.EventHandler(this.mnSettings_Click);
            // 
            // imageListView
            // 
            this.imageListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListView.ImageStream")));
            this.imageListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListView.Images.SetKeyName(0, "0.png");
            this.imageListView.Images.SetKeyName(1, "1.png");
            this.imageListView.Images.SetKeyName(2, "2.png");
            this.imageListView.Images.SetKeyName(3, "3.png");
            this.imageListView.Images.SetKeyName(4, "4.png");
            this.imageListView.Images.SetKeyName(5, "5.png");
            this.imageListView.Images.SetKeyName(6, "6.png");
            this.imageListView.Images.SetKeyName(7, "7.png");
            // 
            // pnlPick
            // 
            this.pnlPick.Controls.Add(this.txtPick);
            this.pnlPick.Controls.Add(this.toolStripPick);
            this.pnlPick.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPick.Location = new System.Drawing.Point(0, 225);
            this.pnlPick.Name = "pnlPick";
            this.pnlPick.Size = new System.Drawing.Size(149, 238);
            this.pnlPick.TabIndex = 0;
            this.pnlPick.Visible = false;
            // 
            // txtPick
            // 
            this.txtPick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPick.Location = new System.Drawing.Point(0, 25);
            this.txtPick.Multiline = true;
            this.txtPick.Name = "txtPick";
            this.txtPick.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPick.Size = new System.Drawing.Size(149, 213);
            this.txtPick.TabIndex = 0;
            this.txtPick.Enter += new System.EventHandler(this.textField_Enter);
            this.txtPick.Leave += new System.EventHandler(this.textField_Leave);
            // 
            // toolStripPick
            // 
            this.toolStripPick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnPickSav,
            this.toolBtnPickclear});
            this.toolStripPick.Location = new System.Drawing.Point(0, 0);
            this.toolStripPick.Name = "toolStripPick";
            this.toolStripPick.Size = new System.Drawing.Size(149, 25);
            this.toolStripPick.TabIndex = 2;
            this.toolStripPick.Text = "toolStrip1";
            // 
            // toolBtnPickSav
            // 
            this.toolBtnPickSav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPickSav.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPickSav.Image")));
            this.toolBtnPickSav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnPickSav.Name = "toolBtnPickSav";
            this.toolBtnPickSav.Size = new System.Drawing.Size(23, 22);
            this.toolBtnPickSav.Text = "toolStripButton1";
            this.toolBtnPickSav.ToolTipText = "Save";
            this.toolBtnPickSav.Click += new System.EventHandler(this.btnPickSav_Click);
            // 
            // toolBtnPickclear
            // 
            this.toolBtnPickclear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPickclear.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPickclear.Image")));
            this.toolBtnPickclear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnPickclear.Name = "toolBtnPickclear";
            this.toolBtnPickclear.Size = new System.Drawing.Size(23, 22);
            this.toolBtnPickclear.Text = "toolStripButton2";
            this.toolBtnPickclear.ToolTipText = "Clear";
            this.toolBtnPickclear.Click += new System.EventHandler(this.btnPickClear_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnlCharts);
            this.splitContainer2.Panel1MinSize = 225;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainer2.Panel2MinSize = 75;
            this.splitContainer2.Size = new System.Drawing.Size(625, 463);
            this.splitContainer2.SplitterDistance = 444;
            this.splitContainer2.TabIndex = 0;
            // 
            // pnlCharts
            // 
            this.pnlCharts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCharts.Location = new System.Drawing.Point(0, 0);
            this.pnlCharts.Name = "pnlCharts";
            this.pnlCharts.Size = new System.Drawing.Size(444, 463);
            this.pnlCharts.TabIndex = 0;
            this.pnlCharts.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCharts_Paint);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(177, 463);
            this.propertyGrid1.TabIndex = 1;
            this.propertyGrid1.Leave += new System.EventHandler(this.propertyGrid1_Leave);
            this.propertyGrid1.Enter += new System.EventHandler(this.propertyGrid1_Enter);
            this.propertyGrid1.Enter += new System.EventHandler(this.textField_Enter);
            this.propertyGrid1.Leave += new System.EventHandler(this.textField_Leave);
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.pgsProg,
            this.lblStpDist});
            this.statusStrip.Location = new System.Drawing.Point(0, 544);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(792, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 4;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(300, 17);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgsProg
            // 
            this.pgsProg.Name = "pgsProg";
            this.pgsProg.Size = new System.Drawing.Size(100, 16);
            this.pgsProg.Tag = " ";
            this.pgsProg.Visible = false;
            // 
            // lblStpDist
            // 
            this.lblStpDist.Name = "lblStpDist";
            this.lblStpDist.Size = new System.Drawing.Size(0, 17);
            // 
            // mnChartOpt
            // 
            this.mnChartOpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnEqual,
            this.toolStripMenuItem3,
            this.mnZoomIn,
            this.mnZoomOut,
            this.toolStripMenuItem4,
            this.mnPadL,
            this.mnPadR,
            this.mnPadU,
            this.mnPadD,
            this.toolStripMenuItem5,
            this.mnResetZP,
            this.toolStripMenuItem6,
            this.mnSettings,
            this.toolStripMenuItem22,
            this.mnModelToolbar});
            this.mnChartOpt.Name = "mnChartOpt";
            this.mnChartOpt.Size = new System.Drawing.Size(225, 254);
            // 
            // mnEqual
            // 
            this.mnEqual.Name = "mnEqual";
            this.mnEqual.Size = new System.Drawing.Size(224, 22);
            this.mnEqual.Text = "&Equal Scale Axis";
            this.mnEqual.Click += new System.EventHandler(this.mnEqual_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(221, 6);
            // 
            // mnZoomIn
            // 
            this.mnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("mnZoomIn.Image")));
            this.mnZoomIn.Name = "mnZoomIn";
            this.mnZoomIn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.mnZoomIn.Size = new System.Drawing.Size(224, 22);
            this.mnZoomIn.Text = "Zoom &In";
            this.mnZoomIn.Click += new System.EventHandler(this.mnZoomIn_Click);
            // 
            // mnZoomOut
            // 
            this.mnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("mnZoomOut.Image")));
            this.mnZoomOut.Name = "mnZoomOut";
            this.mnZoomOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnZoomOut.Size = new System.Drawing.Size(224, 22);
            this.mnZoomOut.Text = "Zoom &Out";
            this.mnZoomOut.Click += new System.EventHandler(this.mnZoomOut_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(221, 6);
            // 
            // mnPadL
            // 
            this.mnPadL.Name = "mnPadL";
            this.mnPadL.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton))));
            this.mnPadL.Size = new System.Drawing.Size(224, 22);
            this.mnPadL.Text = "Pad &Left";
            this.mnPadL.Click += new System.EventHandler(this.mnPadL_Click);
            // 
            // mnPadR
            // 
            this.mnPadR.Name = "mnPadR";
            this.mnPadR.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton))));
            this.mnPadR.Size = new System.Drawing.Size(224, 22);
            this.mnPadR.Text = "Pad &Right";
            this.mnPadR.Click += new System.EventHandler(this.mnPadR_Click);
            // 
            // mnPadU
            // 
            this.mnPadU.Name = "mnPadU";
            this.mnPadU.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | (System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton))));
            this.mnPadU.Size = new System.Drawing.Size(224, 22);
            this.mnPadU.Text = "Pad &Up";
            this.mnPadU.Click += new System.EventHandler(this.mnPadU_Click);
            // 
            // mnPadD
            // 
            this.mnPadD.Name = "mnPadD";
            this.mnPadD.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Back)));
            this.mnPadD.Size = new System.Drawing.Size(224, 22);
            this.mnPadD.Text = "Pad &Down";
            this.mnPadD.Click += new System.EventHandler(this.mnPadD_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(221, 6);
            // 
            // mnResetZP
            // 
            this.mnResetZP.Name = "mnResetZP";
            this.mnResetZP.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnResetZP.Size = new System.Drawing.Size(224, 22);
            this.mnResetZP.Text = "&Reset Zoom and Pad";
            this.mnResetZP.Click += new System.EventHandler(this.mnResetZP_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(221, 6);
            // 
            // mnSettings
            // 
            this.mnSettings.Name = "mnSettings";
            this.mnSettings.Size = new System.Drawing.Size(224, 22);
            this.mnSettings.Text = "&Options and Settings";
            this.mnSettings.Click += new System.EventHandler(this.mnSettings_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(221, 6);
            // 
            // mnModelToolbar
            // 
            this.mnModelToolbar.Name = "mnModelToolbar";
            this.mnModelToolbar.Size = new System.Drawing.Size(224, 22);
            this.mnModelToolbar.Text = "Toolbar";
            this.mnModelToolbar.Click += new System.EventHandler(this.mnModelToolbar_Click);
            // 
            // lblStat
            // 
            this.lblStat.AutoSize = true;
            this.lblStat.BackColor = System.Drawing.Color.Transparent;
            this.lblStat.Location = new System.Drawing.Point(322, 550);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(0, 13);
            this.lblStat.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.toolStandard);
            this.flowLayoutPanel1.Controls.Add(this.toolModelling);
            this.flowLayoutPanel1.Controls.Add(this.toolTool);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(792, 25);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // toolStandard
            // 
            this.toolStandard.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStandard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtnNew,
            this.toolbtnOpen,
            this.toolbtnSave,
            this.toolbtnSaveas,
            this.toolStripSeparator1,
            this.toolbtnPrint,
            this.toolbtnReport,
            this.toolStripSeparator2,
            this.toolBtnCut,
            this.toolBtnCopy,
            this.toolBtnPaste,
            this.toolStripSeparator3,
            this.toolBtnUndo,
            this.toolBtnRedo,
            this.toolStripSeparator4,
            this.toolbtnSet});
            this.toolStandard.Location = new System.Drawing.Point(0, 0);
            this.toolStandard.Name = "toolStandard";
            this.toolStandard.Size = new System.Drawing.Size(312, 25);
            this.toolStandard.TabIndex = 0;
            this.toolStandard.Text = "toolStrip1";
            this.toolStandard.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolStandard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            // 
            // toolbtnNew
            // 
            this.toolbtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnNew.Name = "toolbtnNew";
            this.toolbtnNew.Size = new System.Drawing.Size(23, 22);
            this.toolbtnNew.Text = "0";
            this.toolbtnNew.ToolTipText = "New";
            this.toolbtnNew.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnNew.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnNew.Click += new System.EventHandler(this.mnNew_Click);
            // 
            // toolbtnOpen
            // 
            this.toolbtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnOpen.Name = "toolbtnOpen";
            this.toolbtnOpen.Size = new System.Drawing.Size(23, 22);
            this.toolbtnOpen.Text = "1";
            this.toolbtnOpen.ToolTipText = "Open";
            this.toolbtnOpen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnOpen.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // toolbtnSave
            // 
            this.toolbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnSave.Name = "toolbtnSave";
            this.toolbtnSave.Size = new System.Drawing.Size(23, 22);
            this.toolbtnSave.Text = "2";
            this.toolbtnSave.ToolTipText = "Save";
            this.toolbtnSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnSave.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // toolbtnSaveas
            // 
            this.toolbtnSaveas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnSaveas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnSaveas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnSaveas.Name = "toolbtnSaveas";
            this.toolbtnSaveas.Size = new System.Drawing.Size(23, 22);
            this.toolbtnSaveas.Text = "3";
            this.toolbtnSaveas.ToolTipText = "Save As";
            this.toolbtnSaveas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnSaveas.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnSaveas.Click += new System.EventHandler(this.mnSaveas_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbtnPrint
            // 
            this.toolbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnPrint.Name = "toolbtnPrint";
            this.toolbtnPrint.Size = new System.Drawing.Size(23, 22);
            this.toolbtnPrint.Text = "4";
            this.toolbtnPrint.ToolTipText = "Print";
            this.toolbtnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnPrint.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnPrint.Click += new System.EventHandler(this.mnPrint_Click);
            // 
            // toolbtnReport
            // 
            this.toolbtnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnReport.Name = "toolbtnReport";
            this.toolbtnReport.Size = new System.Drawing.Size(23, 22);
            this.toolbtnReport.Text = "5";
            this.toolbtnReport.ToolTipText = "Report";
            this.toolbtnReport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnReport.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnReport.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnCut
            // 
            this.toolBtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCut.Name = "toolBtnCut";
            this.toolBtnCut.Size = new System.Drawing.Size(23, 22);
            this.toolBtnCut.Text = "6";
            this.toolBtnCut.ToolTipText = "Cut";
            this.toolBtnCut.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnCut.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnCut.Click += new System.EventHandler(this.mnCut_Click);
            // 
            // toolBtnCopy
            // 
            this.toolBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCopy.Name = "toolBtnCopy";
            this.toolBtnCopy.Size = new System.Drawing.Size(23, 22);
            this.toolBtnCopy.Text = "7";
            this.toolBtnCopy.ToolTipText = "Copy";
            this.toolBtnCopy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnCopy.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnCopy.Click += new System.EventHandler(this.mnCopy_Click);
            // 
            // toolBtnPaste
            // 
            this.toolBtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnPaste.Name = "toolBtnPaste";
            this.toolBtnPaste.Size = new System.Drawing.Size(23, 22);
            this.toolBtnPaste.Text = "8";
            this.toolBtnPaste.ToolTipText = "Paste";
            this.toolBtnPaste.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnPaste.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnPaste.Click += new System.EventHandler(this.mnPaste_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnUndo
            // 
            this.toolBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnUndo.Name = "toolBtnUndo";
            this.toolBtnUndo.Size = new System.Drawing.Size(23, 22);
            this.toolBtnUndo.Text = "9";
            this.toolBtnUndo.ToolTipText = "Undo";
            this.toolBtnUndo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnUndo.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnUndo.Click += new System.EventHandler(this.mnUndo_Click);
            // 
            // toolBtnRedo
            // 
            this.toolBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnRedo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnRedo.Name = "toolBtnRedo";
            this.toolBtnRedo.Size = new System.Drawing.Size(23, 22);
            this.toolBtnRedo.Text = "10";
            this.toolBtnRedo.ToolTipText = "Redo";
            this.toolBtnRedo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnRedo.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnRedo.Click += new System.EventHandler(this.mnRedo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbtnSet
            // 
            this.toolbtnSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnSet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnSet.Name = "toolbtnSet";
            this.toolbtnSet.Size = new System.Drawing.Size(23, 22);
            this.toolbtnSet.Text = "11";
            this.toolbtnSet.ToolTipText = "Setting";
            this.toolbtnSet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnSet.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnSet.Click += new System.EventHandler(this.mnSettings_Click);
            // 
            // toolModelling
            // 
            this.toolModelling.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolModelling.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnPost,
            this.toolBtnHist,
            this.toolBtnVar,
            this.toolBtnEst,
            this.toolBtnSim,
            this.toolBtnMult});
            this.toolModelling.Location = new System.Drawing.Point(312, 0);
            this.toolModelling.Name = "toolModelling";
            this.toolModelling.Size = new System.Drawing.Size(150, 25);
            this.toolModelling.TabIndex = 1;
            this.toolModelling.Text = "toolStrip2";
            this.toolModelling.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolModelling.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            // 
            // toolBtnPost
            // 
            this.toolBtnPost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPost.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnPost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnPost.Name = "toolBtnPost";
            this.toolBtnPost.Size = new System.Drawing.Size(23, 22);
            this.toolBtnPost.Text = "12";
            this.toolBtnPost.ToolTipText = "Post Map";
            this.toolBtnPost.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnPost.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnPost.Click += new System.EventHandler(this.mnPostMapMenuItem_Click);
            // 
            // toolBtnHist
            // 
            this.toolBtnHist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnHist.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnHist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnHist.Name = "toolBtnHist";
            this.toolBtnHist.Size = new System.Drawing.Size(23, 22);
            this.toolBtnHist.Text = "13";
            this.toolBtnHist.ToolTipText = "Histogram";
            this.toolBtnHist.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnHist.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnHist.Click += new System.EventHandler(this.mnHisto_Click);
            // 
            // toolBtnVar
            // 
            this.toolBtnVar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnVar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnVar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnVar.Name = "toolBtnVar";
            this.toolBtnVar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnVar.Text = "14";
            this.toolBtnVar.ToolTipText = "Variogram";
            this.toolBtnVar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnVar.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnVar.Click += new System.EventHandler(this.mnVario_Click);
            // 
            // toolBtnEst
            // 
            this.toolBtnEst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnEst.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnEst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnEst.Name = "toolBtnEst";
            this.toolBtnEst.Size = new System.Drawing.Size(23, 22);
            this.toolBtnEst.Text = "15";
            this.toolBtnEst.ToolTipText = "Estimated Model";
            this.toolBtnEst.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnEst.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnEst.Click += new System.EventHandler(this.krigingToolStripMenuItem_Click);
            // 
            // toolBtnSim
            // 
            this.toolBtnSim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnSim.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnSim.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnSim.Name = "toolBtnSim";
            this.toolBtnSim.Size = new System.Drawing.Size(23, 22);
            this.toolBtnSim.Text = "16";
            this.toolBtnSim.ToolTipText = "Simulated Model";
            this.toolBtnSim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnSim.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnSim.Click += new System.EventHandler(this.mnSimul_Click);
            // 
            // toolBtnMult
            // 
            this.toolBtnMult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnMult.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnMult.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnMult.Name = "toolBtnMult";
            this.toolBtnMult.Size = new System.Drawing.Size(23, 22);
            this.toolBtnMult.Text = "17";
            this.toolBtnMult.ToolTipText = "Combinated Model";
            this.toolBtnMult.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnMult.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnMult.Click += new System.EventHandler(this.modelsCombinationToolStripMenuItem_Click);
            // 
            // toolTool
            // 
            this.toolTool.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnGetpix,
            this.toolBtnGetVal,
            this.toolBtnGetInt,
            this.toolBtnGetex,
            this.toolbtnGetDist});
            this.toolTool.Location = new System.Drawing.Point(462, 0);
            this.toolTool.Name = "toolTool";
            this.toolTool.Size = new System.Drawing.Size(127, 25);
            this.toolTool.TabIndex = 2;
            this.toolTool.Text = "toolStrip1";
            this.toolTool.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolTool.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            // 
            // toolBtnGetpix
            // 
            this.toolBtnGetpix.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnGetpix.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGetpix.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGetpix.Name = "toolBtnGetpix";
            this.toolBtnGetpix.Size = new System.Drawing.Size(23, 22);
            this.toolBtnGetpix.Tag = "mnPixelData";
            this.toolBtnGetpix.Text = "18";
            this.toolBtnGetpix.ToolTipText = "Get Pixel Value";
            this.toolBtnGetpix.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnGetpix.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnGetpix.Click += new System.EventHandler(this.toolBtnPick_Click);
            // 
            // toolBtnGetVal
            // 
            this.toolBtnGetVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnGetVal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGetVal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGetVal.Name = "toolBtnGetVal";
            this.toolBtnGetVal.Size = new System.Drawing.Size(23, 22);
            this.toolBtnGetVal.Tag = "mnXYZVals";
            this.toolBtnGetVal.Text = "19";
            this.toolBtnGetVal.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolBtnGetVal.ToolTipText = "Get X, Y, Z, W Values";
            this.toolBtnGetVal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnGetVal.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnGetVal.Click += new System.EventHandler(this.toolBtnPick_Click);
            // 
            // toolBtnGetInt
            // 
            this.toolBtnGetInt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnGetInt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGetInt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGetInt.Name = "toolBtnGetInt";
            this.toolBtnGetInt.Size = new System.Drawing.Size(23, 22);
            this.toolBtnGetInt.Tag = "mnXYInVal";
            this.toolBtnGetInt.Text = "20";
            this.toolBtnGetInt.ToolTipText = "Get X,Y Values as Internal Border";
            this.toolBtnGetInt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnGetInt.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnGetInt.Click += new System.EventHandler(this.toolBtnPick_Click);
            // 
            // toolBtnGetex
            // 
            this.toolBtnGetex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnGetex.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGetex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGetex.Name = "toolBtnGetex";
            this.toolBtnGetex.Size = new System.Drawing.Size(23, 22);
            this.toolBtnGetex.Tag = "mnXYExVal";
            this.toolBtnGetex.Text = "21";
            this.toolBtnGetex.ToolTipText = "X,Y Values as &Internal Border";
            this.toolBtnGetex.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolBtnGetex.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolBtnGetex.Click += new System.EventHandler(this.toolBtnPick_Click);
            // 
            // toolbtnGetDist
            // 
            this.toolbtnGetDist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnGetDist.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnGetDist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnGetDist.Name = "toolbtnGetDist";
            this.toolbtnGetDist.Size = new System.Drawing.Size(23, 22);
            this.toolbtnGetDist.Text = "22";
            this.toolbtnGetDist.ToolTipText = "Get Distance";
            this.toolbtnGetDist.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolButton_MouseMove);
            this.toolbtnGetDist.MouseEnter += new System.EventHandler(this.mnEdit_DropDownOpening);
            this.toolbtnGetDist.Click += new System.EventHandler(this.mnGetDist_Click);
            // 
            // imageList32
            // 
            this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32.Images.SetKeyName(0, "new_32.ico");
            this.imageList32.Images.SetKeyName(1, "open_32.ico");
            this.imageList32.Images.SetKeyName(2, "save_32.ico");
            this.imageList32.Images.SetKeyName(3, "savas_32.ico");
            this.imageList32.Images.SetKeyName(4, "print_32.ico");
            this.imageList32.Images.SetKeyName(5, "notep_32.ico");
            this.imageList32.Images.SetKeyName(6, "cut_32.ico");
            this.imageList32.Images.SetKeyName(7, "copy_32.ico");
            this.imageList32.Images.SetKeyName(8, "paste_32.ico");
            this.imageList32.Images.SetKeyName(9, "undo_32.ico");
            this.imageList32.Images.SetKeyName(10, "redo_32.ico");
            this.imageList32.Images.SetKeyName(11, "confg_32.ico");
            this.imageList32.Images.SetKeyName(12, "Post.ico");
            this.imageList32.Images.SetKeyName(13, "Hist.ico");
            this.imageList32.Images.SetKeyName(14, "Var.ico");
            this.imageList32.Images.SetKeyName(15, "Estim.ico");
            this.imageList32.Images.SetKeyName(16, "Simul.ico");
            this.imageList32.Images.SetKeyName(17, "MultiM.ico");
            this.imageList32.Images.SetKeyName(18, "GetVal.ico");
            this.imageList32.Images.SetKeyName(19, "GetPix.ico");
            this.imageList32.Images.SetKeyName(20, "GetIn.ico");
            this.imageList32.Images.SetKeyName(21, "GetOut.ico");
            this.imageList32.Images.SetKeyName(22, "dist.ico");
            // 
            // imageList24
            // 
            this.imageList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24.ImageStream")));
            this.imageList24.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList24.Images.SetKeyName(0, "new_32.ico");
            this.imageList24.Images.SetKeyName(1, "open_32.ico");
            this.imageList24.Images.SetKeyName(2, "save_32.ico");
            this.imageList24.Images.SetKeyName(3, "savas_32.ico");
            this.imageList24.Images.SetKeyName(4, "print_32.ico");
            this.imageList24.Images.SetKeyName(5, "notep_32.ico");
            this.imageList24.Images.SetKeyName(6, "cut_32.ico");
            this.imageList24.Images.SetKeyName(7, "copy_32.ico");
            this.imageList24.Images.SetKeyName(8, "paste_32.ico");
            this.imageList24.Images.SetKeyName(9, "undo_32.ico");
            this.imageList24.Images.SetKeyName(10, "redo_32.ico");
            this.imageList24.Images.SetKeyName(11, "confg_32.ico");
            this.imageList24.Images.SetKeyName(12, "Post.ico");
            this.imageList24.Images.SetKeyName(13, "Hist.ico");
            this.imageList24.Images.SetKeyName(14, "Vario.ico");
            this.imageList24.Images.SetKeyName(15, "EstiM.ico");
            this.imageList24.Images.SetKeyName(16, "SimM.ico");
            this.imageList24.Images.SetKeyName(17, "MultiM.ico");
            this.imageList24.Images.SetKeyName(18, "GetVal.ico");
            this.imageList24.Images.SetKeyName(19, "GetPix.ico");
            this.imageList24.Images.SetKeyName(20, "GetInt.ico");
            this.imageList24.Images.SetKeyName(21, "GetExt.ico");
            this.imageList24.Images.SetKeyName(22, "GetDist.ico");
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "new.ico");
            this.imageList16.Images.SetKeyName(1, "open.ico");
            this.imageList16.Images.SetKeyName(2, "save.ico");
            this.imageList16.Images.SetKeyName(3, "save_as.ico");
            this.imageList16.Images.SetKeyName(4, "printer.ico");
            this.imageList16.Images.SetKeyName(5, "report.ico");
            this.imageList16.Images.SetKeyName(6, "cut.ico");
            this.imageList16.Images.SetKeyName(7, "copy.png");
            this.imageList16.Images.SetKeyName(8, "paste.ico");
            this.imageList16.Images.SetKeyName(9, "undo.ico");
            this.imageList16.Images.SetKeyName(10, "redo.ico");
            this.imageList16.Images.SetKeyName(11, "1283941576_Tools_16.ico");
            this.imageList16.Images.SetKeyName(12, "Post.ico");
            this.imageList16.Images.SetKeyName(13, "Hist.ico");
            this.imageList16.Images.SetKeyName(14, "Var.ico");
            this.imageList16.Images.SetKeyName(15, "EstimM.ico");
            this.imageList16.Images.SetKeyName(16, "SimM.ico");
            this.imageList16.Images.SetKeyName(17, "MultiM.ico");
            this.imageList16.Images.SetKeyName(18, "GetVal.ico");
            this.imageList16.Images.SetKeyName(19, "GetPix.ico");
            this.imageList16.Images.SetKeyName(20, "GetInt.ico");
            this.imageList16.Images.SetKeyName(21, "GetEx.ico");
            this.imageList16.Images.SetKeyName(22, "Dist.ico");
            this.imageList16.Images.SetKeyName(23, "copy.ico");
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.mainTab);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblStat);
            this.Controls.Add(this.extraSp);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Name = "Form1";
            this.Text = "NewProject";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataSheets)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extraSp)).EndInit();
            this.mainTab.ResumeLayout(false);
            this.dataTabPage.ResumeLayout(false);
            this.chartTabPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.mnuObjList.ResumeLayout(false);
            this.pnlPick.ResumeLayout(false);
            this.pnlPick.PerformLayout();
            this.toolStripPick.ResumeLayout(false);
            this.toolStripPick.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mnChartOpt.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.toolStandard.ResumeLayout(false);
            this.toolStandard.PerformLayout();
            this.toolModelling.ResumeLayout(false);
            this.toolModelling.PerformLayout();
            this.toolTool.ResumeLayout(false);
            this.toolTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

#pragma warning restore 1591
