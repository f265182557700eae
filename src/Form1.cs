/*
 * Declares the fields of the application's main window form and overrides its disposal. The fields
 * are Windows Forms controls and components: a menu strip with nested items and separators,
 * several tool strips, image lists, a status strip with a progress bar and labels, tab pages,
 * split containers, a property grid, list views and list boxes. Two of them are hosted Office Web
 * Components spreadsheet ActiveX controls. A few plain data fields hold a two-dimensional numeric
 * array, an untyped object list, an integer counter and a string. Dispose releases the components
 * container only on explicit disposal, then always hands off to the base form.
 */
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Owc11;

namespace Lanrato {
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// An ActiveX wrapper around the Office Web Components spreadsheet, so it only works where
        /// that COM component is registered. Fields here with no access modifier, like this one,
        /// are still private, because class members default to private in C#.
        /// </summary>
        AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet dataSheets;
        System.Windows.Forms.MenuStrip mainMenu;
        System.Windows.Forms.ToolStripMenuItem mnfile;
        System.Windows.Forms.ToolStripMenuItem mnNew;
        System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        System.Windows.Forms.ToolStripMenuItem mnImport;
        /// <summary>
        /// A second spreadsheet wrapper of the same ActiveX type as dataSheets; the two are
        /// separate instances with their own state.
        /// </summary>
        AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet extraSp;
        System.Windows.Forms.ToolStripMenuItem mnModel;
        System.Windows.Forms.ToolStripMenuItem mnPost;
        private System.Windows.Forms.TabControl mainTab;
        private System.Windows.Forms.TabPage dataTabPage;
        private System.Windows.Forms.TabPage chartTabPage;
        private System.Windows.Forms.Panel pnlCharts;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// A context menu strip appears only when it is assigned to a control's ContextMenuStrip
        /// property or shown explicitly; declaring it does not attach it anywhere.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuObjList;
        private System.Windows.Forms.ToolStripMenuItem mnRemoveObj;
        private System.Windows.Forms.ListView lstObjects;
        /// <summary>
        /// A rectangular array, so both dimensions are fixed once it is created and are read with
        /// GetLength(0) and GetLength(1). It is null until assigned, and any code that reads it
        /// must handle that case.
        /// </summary>
        double[,] CurrentData;
        /// <summary>
        /// A non-generic ArrayList stores every element as object. Readers must cast each item back
        /// to its real type, and a wrong cast throws InvalidCastException at run time rather than
        /// failing at compile time. The list accepts null entries and duplicates.
        /// </summary>
        ArrayList ObjectsArr;
        /// <summary>
        /// Starts at 0 through an explicit initializer. C# arithmetic is unchecked by default, so
        /// an increment past int.MaxValue would wrap to a negative value instead of throwing.
        /// </summary>
        int lastID = 0;
        private System.Windows.Forms.ToolStripMenuItem mnOpen;
        private System.Windows.Forms.ToolStripMenuItem mnSaveas;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnSave;
        /// <summary>
        /// The status strip hosts the progress bar and the status labels declared further down,
        /// which are ToolStrip items rather than standalone controls.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem mnHisto;
        private System.Windows.Forms.ToolStripMenuItem mnExit;
        private System.Windows.Forms.ToolStripMenuItem mnVario;
        private System.Windows.Forms.ContextMenuStrip mnChartOpt;
        private System.Windows.Forms.ToolStripMenuItem mnEqual;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem mnZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnPadL;
        private System.Windows.Forms.ToolStripMenuItem mnPadR;
        private System.Windows.Forms.ToolStripMenuItem mnPadU;
        private System.Windows.Forms.ToolStripMenuItem mnPadD;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnResetZP;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnSettings;
        private System.Windows.Forms.ToolStripMenuItem krigingToolStripMenuItem;
        /// <summary>
        /// A ToolStripProgressBar throws ArgumentOutOfRangeException if its Value is set outside
        /// the range from Minimum to Maximum, so any code that updates it must keep the value
        /// inside that range.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar pgsProg;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Label lblStat;
        private System.Windows.Forms.ToolStripMenuItem mnSimul;
        private System.Windows.Forms.ToolStripMenuItem mntool;
        private System.Windows.Forms.ToolStripMenuItem mnSpecifiedPoint;
        private System.Windows.Forms.ToolStripMenuItem mnCrossValid;
        private System.Windows.Forms.ToolStripMenuItem mnSection;
        private System.Windows.Forms.ToolStripMenuItem mnPickData;
        private System.Windows.Forms.Panel pnlPick;
        private System.Windows.Forms.TextBox txtPick;
        private System.Windows.Forms.ToolStripMenuItem mnRemodelSection;
        private System.Windows.Forms.ToolStripMenuItem mnDirectSection;
        private System.Windows.Forms.ToolStripMenuItem mnPixelData;
        private System.Windows.Forms.ToolStripMenuItem mnXYZVals;
        private System.Windows.Forms.ToolStripMenuItem mnXYExVal;
        private System.Windows.Forms.ToolStripMenuItem mnXYInVal;
        private System.Windows.Forms.ToolStripMenuItem mnGetDist;
        /// <summary>
        /// ToolTip and ImageList are components, not controls. They never enter the form's Controls
        /// collection, so disposing the form's child controls does not release them.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStpDist;
        private System.Windows.Forms.ToolStripMenuItem modelsCombinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnCutFilter;
        private System.Windows.Forms.ToolStripMenuItem mnExport;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mn3DView;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mnEdit;
        private System.Windows.Forms.ToolStripMenuItem mnUndo;
        private System.Windows.Forms.ToolStripMenuItem mnRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem mnCut;
        private System.Windows.Forms.ToolStripMenuItem mnCopy;
        private System.Windows.Forms.ToolStripMenuItem mnPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem mnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem mnSetting1;
        private System.Windows.Forms.ToolStripMenuItem mnView;
        private System.Windows.Forms.ToolStripMenuItem mnExplorBar;
        private System.Windows.Forms.ToolStripMenuItem mnPropertyBar;
        private System.Windows.Forms.ToolStripMenuItem mnTabsView;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem mnToolBar;
        private System.Windows.Forms.ToolStripMenuItem mnDataTool;
        private System.Windows.Forms.ToolStripMenuItem mnModelTool;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem mnHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem mnHelp;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.ToolStripMenuItem optionsAndSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnModelEqual;
        private System.Windows.Forms.ToolStripMenuItem mnZoom;
        private System.Windows.Forms.ToolStripMenuItem mnModelIn;
        private System.Windows.Forms.ToolStripMenuItem mnModelOut;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem mnModelReset;
        private System.Windows.Forms.ToolStripMenuItem mnPad;
        private System.Windows.Forms.ToolStripMenuItem mnModelLeft;
        private System.Windows.Forms.ToolStripMenuItem mnModelRight;
        private System.Windows.Forms.ToolStripMenuItem mnModelUp;
        private System.Windows.Forms.ToolStripMenuItem mnModelDown;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem mnModelRes;
        private System.Windows.Forms.ToolStripMenuItem mnPath1;
        private System.Windows.Forms.ToolStripMenuItem mnPath2;
        private System.Windows.Forms.ToolStripMenuItem mnPath4;
        private System.Windows.Forms.ToolStripMenuItem mnPath3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        /// <summary>
        /// Every image in an ImageList is drawn at the list's single ImageSize, so images of
        /// different sizes need separate lists.
        /// </summary>
        private System.Windows.Forms.ImageList imageListView;
        /// <summary>
        /// Two plain list boxes; nothing in this class links their contents to the undo and redo
        /// menu items or buttons.
        /// </summary>
        private System.Windows.Forms.ListBox lstRedo;
        private System.Windows.Forms.ListBox lstUndo;
        private System.Windows.Forms.ToolStripMenuItem mnDuplic;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStandard;
        private System.Windows.Forms.ToolStrip toolModelling;
        private System.Windows.Forms.ToolStrip toolTool;
        private System.Windows.Forms.ToolStripMenuItem mnModellingTool;
        private System.Windows.Forms.ToolStripMenuItem mnInquiryTool;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem mnModelToolbar;
        private System.Windows.Forms.ToolStripMenuItem mnToolSize;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripButton toolbtnNew;
        private System.Windows.Forms.ToolStripButton toolbtnOpen;
        private System.Windows.Forms.ToolStripButton toolbtnSave;
        private System.Windows.Forms.ToolStripButton toolbtnSaveas;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolbtnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolBtnCut;
        private System.Windows.Forms.ToolStripButton toolBtnCopy;
        private System.Windows.Forms.ToolStripButton toolBtnPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolBtnUndo;
        private System.Windows.Forms.ToolStripButton toolBtnRedo;
        private System.Windows.Forms.ToolStripMenuItem mntool16;
        private System.Windows.Forms.ToolStripMenuItem mntool24;
        private System.Windows.Forms.ToolStripMenuItem mntool32;
        private System.Windows.Forms.ToolStripButton toolBtnPost;
        private System.Windows.Forms.ToolStripButton toolBtnHist;
        private System.Windows.Forms.ToolStripButton toolBtnVar;
        private System.Windows.Forms.ToolStripButton toolBtnEst;
        private System.Windows.Forms.ToolStripButton toolBtnSim;
        private System.Windows.Forms.ToolStripButton toolBtnMult;
        private System.Windows.Forms.ToolStripButton toolBtnGetpix;
        private System.Windows.Forms.ToolStripButton toolBtnGetVal;
        private System.Windows.Forms.ToolStripButton toolBtnGetInt;
        private System.Windows.Forms.ToolStripButton toolBtnGetex;
        private System.Windows.Forms.ToolStripButton toolbtnGetDist;
        private System.Windows.Forms.ToolStripButton toolbtnReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolbtnSet;
        /// <summary>
        /// One of three image lists; each keeps its own ImageSize, so swapping which list a tool
        /// strip uses changes the size of its icons.
        /// </summary>
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.ImageList imageList24;
        private System.Windows.Forms.ImageList imageList16;
        /// <summary>
        /// A fourth tool strip, separate from the three above, holding its own two buttons.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripPick;
        private System.Windows.Forms.ToolStripButton toolBtnPickSav;
        private System.Windows.Forms.ToolStripButton toolBtnPickclear;
        private System.Windows.Forms.ToolStripMenuItem mnRemove;
        private System.Windows.Forms.ToolStripMenuItem mnDuplicateProjEx;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem mnReportProjEx;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        /// <summary>
        /// A string field that stays null until assigned, so any code that reads it must allow for
        /// null.
        /// </summary>
        string dataSheetsXML;

        /// <summary>
        /// Runs with disposing set to true when called through the public Dispose, and false when
        /// called from finalization. In the false case, other managed objects may already be
        /// finalized, so they must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The short-circuit && skips the components container entirely on the finalizer path.
            // The null check covers a form whose designer never created a container.
            if (disposing && components != null) {
                // Disposing the container releases every component registered in it, in addition
                // to the controls the base form disposes.
                components.Dispose();
            }
            // Reached on both paths, so the base form always releases its window handle and child
            // controls; it comes last so the container is disposed first.
            base.Dispose(disposing);
        }
    }
}
