// Stand-in for the ActiveX host of the Office Web Components 11 spreadsheet
// (AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet). A small working replacement: a Windows Forms
// control showing the active sheet of its workbook (Spreadsheet.cs) in a grid the user types
// into, with a tab per sheet and an optional toolbar, raising the events the program handles.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Owc11;

namespace AxMicrosoft.Office.Interop.Owc11
{
    public class ISpreadsheetEventSink_StartEditEvent
    {
    }

    public class ISpreadsheetEventSink_EndEditEvent
    {
    }

    public class ISpreadsheetEventSink_CommandBeforeExecuteEvent
    {
    }

    public class ISpreadsheetEventSink_CommandExecuteEvent
    {
    }

    public delegate void ISpreadsheetEventSink_StartEditEventHandler(object sender, ISpreadsheetEventSink_StartEditEvent e);

    public delegate void ISpreadsheetEventSink_EndEditEventHandler(object sender, ISpreadsheetEventSink_EndEditEvent e);

    public delegate void ISpreadsheetEventSink_CommandBeforeExecuteEventHandler(object sender, ISpreadsheetEventSink_CommandBeforeExecuteEvent e);

    public delegate void ISpreadsheetEventSink_CommandExecuteEventHandler(object sender, ISpreadsheetEventSink_CommandExecuteEvent e);

    public class AxSpreadsheet : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly TabControl tabs = new TabControl();
        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly Workbook book;
        private string xmlUrl;
        private bool refreshing;

        public event ISpreadsheetEventSink_StartEditEventHandler StartEdit;
        public event ISpreadsheetEventSink_EndEditEventHandler EndEdit;
        public event ISpreadsheetEventSink_CommandBeforeExecuteEventHandler CommandBeforeExecute;
        public event ISpreadsheetEventSink_CommandExecuteEventHandler CommandExecute;
        public event EventHandler SelectionChange;
        public event EventHandler LoadCompleted;

        public AxSpreadsheet()
        {
            book = new Workbook(this);
            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.RowHeadersWidth = 60;
            grid.CellValueNeeded += (s, e) => e.Value = ActiveSheet.Cells[e.RowIndex + 1, e.ColumnIndex + 1].Value2;
            grid.CellValuePushed += (s, e) => ActiveSheet.Cells[e.RowIndex + 1, e.ColumnIndex + 1].Value2 = e.Value == null ? null : e.Value.ToString();
            grid.CellBeginEdit += (s, e) => { if (StartEdit != null) StartEdit(this, new ISpreadsheetEventSink_StartEditEvent()); };
            grid.CellEndEdit += (s, e) => { if (EndEdit != null) EndEdit(this, new ISpreadsheetEventSink_EndEditEvent()); };
            grid.CurrentCellChanged += (s, e) => { if (!refreshing && SelectionChange != null) SelectionChange(this, EventArgs.Empty); };
            grid.KeyDown += grid_KeyDown;
            tabs.Dock = DockStyle.Bottom;
            tabs.Height = 24;
            tabs.Alignment = TabAlignment.Bottom;
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (!refreshing && tabs.SelectedIndex >= 0 && tabs.SelectedIndex < book.List.Count)
                    book.List[tabs.SelectedIndex].Activate();
            };
            toolbar.Items.Add("Cut", null, (s, e) => Selection.Cut());
            toolbar.Items.Add("Copy", null, (s, e) => Selection.Copy());
            toolbar.Items.Add("Paste", null, (s, e) => Selection.Paste());
            toolbar.Visible = false;
            Controls.Add(grid);
            Controls.Add(tabs);
            Controls.Add(toolbar);
            RefreshView();
        }

        public AxHost.State OcxState { get; set; }

        public object DataSource { get; set; }

        public bool Dirty { get; set; }

        public bool EnableUndo { get; set; }

        public bool DisplayToolbar
        {
            get { return toolbar.Visible; }
            set { toolbar.Visible = value; }
        }

        public Workbook ActiveWorkbook
        {
            get { return book; }
        }

        public Worksheet ActiveSheet
        {
            get { return book.ActiveSheet; }
        }

        public Sheets Sheets
        {
            get { return book.Sheets; }
        }

        /// <summary>
        /// The selected cells of the active sheet, as the block from the first to the last of them.
        /// </summary>
        public Range Selection
        {
            get
            {
                if (grid.SelectedCells.Count == 0)
                    return ActiveSheet.Cells[1, 1];
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    r1 = Math.Min(r1, cell.RowIndex + 1); r2 = Math.Max(r2, cell.RowIndex + 1);
                    c1 = Math.Min(c1, cell.ColumnIndex + 1); c2 = Math.Max(c2, cell.ColumnIndex + 1);
                }
                return new Range(ActiveSheet, r1, c1, r2, c2);
            }
        }

        /// <summary>
        /// The workbook in the XML Spreadsheet 2003 format; setting it replaces every sheet.
        /// </summary>
        public string XMLData
        {
            get { return book.ToXml(); }
            set
            {
                book.LoadXml(value);
                Dirty = true;
            }
        }

        /// <summary>
        /// Setting it loads the XML spreadsheet file it names.
        /// </summary>
        public string XMLURL
        {
            get { return xmlUrl; }
            set
            {
                book.LoadXml(File.ReadAllText(value));
                xmlUrl = value;
                Dirty = false;
                if (LoadCompleted != null) LoadCompleted(this, EventArgs.Empty);
            }
        }

        public void Export(string file, SheetExportActionEnum action, SheetExportFormat format)
        {
            File.WriteAllText(file, book.ToXml());
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal DataGridViewCellStyle CellStyle
        {
            get { return grid.DefaultCellStyle; }
        }

        /// <summary>
        /// Carries out a command for the user (a paste, a cut, a clear) between the command events.
        /// </summary>
        internal void Execute(Action command)
        {
            if (CommandBeforeExecute != null) CommandBeforeExecute(this, new ISpreadsheetEventSink_CommandBeforeExecuteEvent());
            command();
            if (CommandExecute != null) CommandExecute(this, new ISpreadsheetEventSink_CommandExecuteEvent());
        }

        internal void CellChanged(Worksheet sheet, int row, int col)
        {
            if (sheet != ActiveSheet) return;
            if (row + 20 > grid.RowCount || col + 5 > grid.ColumnCount)
                RefreshView();
            else
                grid.InvalidateCell(col - 1, row - 1);
        }

        /// <summary>
        /// Shows the active sheet: enough rows and columns past its used range, and the sheet tabs.
        /// </summary>
        internal void RefreshView()
        {
            refreshing = true;
            Range used = ActiveSheet.UsedRange;
            int cols = Math.Max(26, used.Column + used.Columns.Count + 10);
            while (grid.ColumnCount < cols)
            {
                int n = grid.ColumnCount;
                string name = n < 26 ? ((char)('A' + n)).ToString() : ((char)('A' + n / 26 - 1)).ToString() + (char)('A' + n % 26);
                grid.Columns.Add(name, name);
                grid.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            grid.RowCount = Math.Max(100, used.Row + used.Rows.Count + 50);
            for (int i = 0; i < grid.RowCount; i++)
                if (grid.Rows[i].HeaderCell.Value == null) grid.Rows[i].HeaderCell.Value = (i + 1).ToString();
            for (int i = 0; i < tabs.TabPages.Count || i < book.List.Count; i++)
            {
                if (i >= book.List.Count) tabs.TabPages.RemoveAt(i--);
                else if (i >= tabs.TabPages.Count) tabs.TabPages.Add(book.List[i].Name);
                else tabs.TabPages[i].Text = book.List[i].Name;
            }
            tabs.SelectedIndex = book.List.IndexOf(ActiveSheet);
            grid.Invalidate();
            refreshing = false;
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) Selection.Copy();
            else if (e.Control && e.KeyCode == Keys.X) Selection.Cut();
            else if (e.Control && e.KeyCode == Keys.V) Selection.Paste();
            else if (e.KeyCode == Keys.Delete) Execute(Selection.Clear);
            else return;
            e.Handled = true;
        }

        internal void SelectCells(Range range)
        {
            grid.ClearSelection();
            Range used = range.Sheet.UsedRange;
            for (int r = range.Row1; r <= Math.Min(range.Row2, Math.Max(used.Row2, range.Row1)); r++)
                for (int c = range.Col1; c <= Math.Min(range.Col2, Math.Max(used.Col2, range.Col1)); c++)
                    if (r <= grid.RowCount && c <= grid.ColumnCount)
                        grid.Rows[r - 1].Cells[c - 1].Selected = true;
        }
    }
}
