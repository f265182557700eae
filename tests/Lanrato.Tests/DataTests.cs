using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxMicrosoft.Office.Interop.Owc11;
using Lanrato;
using Xunit;
using static Lanrato.Tests.AppDriver;

namespace Lanrato.Tests
{
    /// <summary>
    /// The File and Edit jobs of the data tab, driven through the main window's menus.
    /// </summary>
    public class DataTests : IDisposable
    {
        /// <summary>
        /// Each test gets a folder of its own, and Dispose deletes it with all it holds.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "lanrato-" + Guid.NewGuid().ToString("N"));
        private readonly Form1 form;
        private readonly AxSpreadsheet sheet;

        public DataTests()
        {
            Directory.CreateDirectory(dir);
            form = Start();
            sheet = Get<AxSpreadsheet>(form, "dataSheets");
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Cells are numbered from 1; an empty cell reads null.
        /// </summary>
        private object cell(int row, int col)
        {
            return sheet.ActiveSheet.Cells[row, col].Value2;
        }

        /// <summary>
        /// rows[0][0] lands in cell (1, 1).
        /// </summary>
        private void fill(params double[][] rows)
        {
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.ActiveSheet.Cells[r + 1, c + 1].Value2 = rows[r][c];
        }

        /// <summary>
        /// A post map of the active sheet's data, added to the model list as the Post Map item does.
        /// </summary>
        private void addPostMap()
        {
            LanratoObject go = new LanratoObject();
            go.DataFilter = new LanratoData();
            go.DataFilter.DataColumns = new int[] { 0, 1, 2, 3 };
            go.DataFilter.DataSheetName = sheet.ActiveSheet.Name;
            go.OutCome = new LanratoViewer();
            go.OutCome.Title = "Map_0";
            go.Process = new LanratoProcessor();
            go.Process.PlotSettings = new LanratoPlot();
            new Map(new double[,] { { 1, 2, 3, 4 } }, ref go);
            // The map is added to the list and the view as the model with ID 0; lastID 1 is the ID
            // the next model takes.
            Get<ArrayList>(form, "ObjectsArr").Add(go);
            Get<ListView>(form, "lstObjects").Items.Add("0-Map_0", 0);
            Set(form, "lastID", 1);
            // The project counts as changed, so New, Open and Exit ask to save it first.
            Set(form, "Dirty", true);
        }

        /// <summary>
        /// The message box texts of the last run, in the order they were shown.
        /// </summary>
        private string[] answered = new string[0];

        /// <summary>
        /// Runs a menu item and answers its dialogs in turn: a path for a file dialog, a button's
        /// text for a message box; each message box's text is kept.
        /// </summary>
        private void run(string item, params string[] answers)
        {
            System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
            int next = 0;
            Answering(form, f =>
            {
                // Answers are used in order; a dialog beyond them finds none left.
                string a = answers[next++];
                // "Cancel" closes a file dialog with its button; otherwise a file dialog takes the
                // path before "|" and the number after it as its file type, 0 when there is none.
                if (f.GetType().Name == "DialogForm" && a != "Cancel")
                    ChooseFile(f, a.Split('|')[0], a.Contains("|") ? int.Parse(a.Split('|')[1]) : 0);
                else
                {
                    messages.Add(Message(f));
                    Click(f, a);
                }
            }, () => Menu(form, item));
            answered = messages.ToArray();
            // Every answer given must have been used.
            Assert.Equal(answers.Length, next);
        }

        [Fact]
        public void TypingIntoTheSheetIsUndoneAndRedone()
        {
            // Grid cell (0, 0) is sheet cell (1, 1).
            Type(form, 0, 0, "5");
            Type(form, 0, 0, "7");
            Assert.Equal(7.0, cell(1, 1));
            run("mnUndo");
            Assert.Equal(5.0, cell(1, 1));
            run("mnUndo");
            // The second undo takes the sheet back to before the first typing.
            Assert.Null(cell(1, 1));
            run("mnRedo");
            Assert.Equal(5.0, cell(1, 1));
        }

        [Fact]
        public void NewAsksToSaveAChangedProjectAndLoadsAnEmptySheet()
        {
            fill(new double[] { 1, 2, 3, 4 });
            addPostMap();
            // Yes, then a cancelled Save As, keeps the project, before New and before Open.
            run("mnNew", "Yes", "Cancel");
            Assert.Equal(1.0, cell(1, 1));
            Assert.Single(Get<ArrayList>(form, "ObjectsArr"));
            run("mnOpen", "Yes", "Cancel");
            Assert.Equal(1.0, cell(1, 1));
            Assert.Single(Get<ArrayList>(form, "ObjectsArr"));
            // No discards the changes, so the sheet and the model list are emptied.
            run("mnNew", "No");
            Assert.StartsWith("Do you want to save the changes", answered[0]);
            Assert.Null(cell(1, 1));
            Assert.Empty(Get<ArrayList>(form, "ObjectsArr"));
            Assert.Empty(Get<ListView>(form, "lstObjects").Items);
        }

        [Fact]
        public void ImportOfADelimitedFileFindsItsDelimiter()
        {
            string file = Path.Combine(dir, "wells.dat");
            File.WriteAllText(file, "X;Y;Z;W\n1;2;3;4\n5;6;7;8\n");
            // The header line stays as text in row 1, and the import adds a sheet beside Sheet1.
            run("mnImport", file + "|1");
            Assert.Equal(2, sheet.Sheets.Count);
            Assert.Equal("Sheet1(wells)", sheet.ActiveSheet.Name);
            Assert.Equal("X", cell(1, 1));
            Assert.Equal(8.0, cell(3, 4));

            // One column has no delimiter; a file with no line of numbers is refused.
            File.WriteAllText(file, "5.5\n6.5\n");
            run("mnImport", file + "|1");
            Assert.Equal(3, sheet.Sheets.Count);
            Assert.Equal(6.5, cell(2, 1));
            File.WriteAllText(file, "X;Y;Z;W\n");
            // The error box is answered with OK, and no sheet is added.
            run("mnImport", file + "|1", "OK");
            Assert.StartsWith("File read error.", answered[0]);
            Assert.Equal(3, sheet.Sheets.Count);
        }

        [Fact]
        public void ImportOfAnXmlSpreadsheetAddsItsSheets()
        {
            string file = Path.Combine(dir, "grid.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" " +
                "xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Samples\"><Table>" +
                "<Row><Cell><Data ss:Type=\"Number\">1</Data></Cell><Cell><Data ss:Type=\"Number\">2</Data></Cell></Row>" +
                "<Row><Cell><Data ss:Type=\"Number\">3</Data></Cell><Cell><Data ss:Type=\"Number\">4</Data></Cell></Row>" +
                "</Table></Worksheet></Workbook>");
            // With no "|", the file dialog's file type stays 0.
            run("mnImport", file);
            Assert.Equal(2, sheet.Sheets.Count);
            Assert.StartsWith("Samples(", sheet.ActiveSheet.Name);
            Assert.Equal(4.0, cell(2, 2));
        }

        [Fact]
        public void SaveAsWritesTheProjectAndItsSheetAndOpenBringsThemBack()
        {
            fill(new double[] { 1, 2, 3, 4 }, new double[] { 5, 6, 7, 8 });
            addPostMap();
            // A folder whose name holds a dot.
            string folder = Path.Combine(dir, "lan.work"), project = Path.Combine(folder, "site.gda");
            Directory.CreateDirectory(folder);
            run("mnSaveas", project);
            Assert.True(File.Exists(project));
            // The sheet is written beside the project, under the project's name followed by
            // "dat.xml".
            Assert.True(File.Exists(Path.Combine(folder, "sitedat.xml")));
            // The newest path heads the recent list.
            Assert.Equal(project, Get<ToolStripMenuItem>(form, "mnPath1").Text);
            Assert.False(Get<bool>(form, "Dirty"));

            // Saving cleared Dirty, so New asks nothing; any question here would find no answer.
            run("mnNew");
            Assert.Null(cell(1, 1));
            run("mnOpen", project);
            Assert.Equal(8.0, cell(2, 4));
            Assert.Equal("0-Map_0", Get<ListView>(form, "lstObjects").Items[0].Text);

            run("mnNew");
            // The first recent path opens the project saved above.
            run("mnPath1");
            Assert.Equal(8.0, cell(2, 4));
            Assert.Single(Get<ArrayList>(form, "ObjectsArr"));
        }

        /// <summary>
        /// Walks the items and their drop-downs at every depth.
        /// </summary>
        private static void items(ToolStripItemCollection from, System.Collections.Generic.List<ToolStripMenuItem> into)
        {
            foreach (ToolStripMenuItem item in from.OfType<ToolStripMenuItem>())
            {
                into.Add(item);
                items(item.DropDownItems, into);
            }
        }

        /// <summary>
        /// A key of the main menu reaches one item only: Save, Open and Report share theirs with none.
        /// </summary>
        [Fact]
        public void EachMenuKeyBelongsToOneItem()
        {
            System.Collections.Generic.List<ToolStripMenuItem> all = new System.Collections.Generic.List<ToolStripMenuItem>();
            items(Get<MenuStrip>(form, "mainMenu").Items, all);
            // Items without a key are left out; two items sharing a key make the distinct count
            // smaller.
            ToolStripMenuItem[] keyed = all.Where(i => i.ShortcutKeys != Keys.None).ToArray();
            Assert.Equal(keyed.Length, keyed.Select(i => i.ShortcutKeys).Distinct().Count());
        }

        [Fact]
        public void OpenRefusesAnotherFileTypeAndAProjectWithoutItsSheetFile()
        {
            string other = Path.Combine(dir, "notes.txt");
            File.WriteAllText(other, "text");
            run("mnOpen", other, "OK");
            Assert.Equal("Unexpected file type.", answered[0]);

            string lone = Path.Combine(dir, "lone.gda");
            // An empty project file with no sheet file beside it.
            File.WriteAllText(lone, "");
            run("mnOpen", lone, "OK");
            Assert.Contains("related data file is not located near project file", answered[0]);
        }

        [Fact]
        public void ExportWritesTheSheetAsXmlAndAsText()
        {
            fill(new double[] { 1, 2 }, new double[] { 3, 4 });
            sheet.ActiveSheet.Cells[1, 2].Value2 = null;
            string xml = Path.Combine(dir, "out.xml"), txt = Path.Combine(dir, "out.txt");
            run("mnExport", xml);
            Assert.Contains("<Data ss:Type=\"Number\">4</Data>", File.ReadAllText(xml));
            run("mnExport", txt + "|1");
            // Every cell is followed by a tab, the empty one and the last of each row included.
            Assert.Equal(new[] { "1\t\t", "3\t4\t" }, File.ReadAllLines(txt));
        }

        [Fact]
        public void CutCopyPasteSelectAllAndDuplicateOnTheDataTab()
        {
            fill(new double[] { 1, 2 }, new double[] { 3, 4 });
            run("mnSelectAll");
            run("mnCopy");
            // Cells are joined by tabs, and each row ends with a line break.
            Assert.Equal("1\t2" + Environment.NewLine + "3\t4" + Environment.NewLine, Clipboard.GetText());
            DataGridView grid = Grid(form);
            grid.ClearSelection();
            grid[0, 0].Selected = true;
            run("mnCut");
            Assert.Null(cell(1, 1));
            grid.ClearSelection();
            // The indexer takes the column first, so grid[2, 3] is sheet cell (4, 3); the cut left
            // that one cell's 1 on the clipboard.
            grid[2, 3].Selected = true;
            run("mnPaste");
            Assert.Equal(1.0, cell(4, 3));
            run("mnUndo");
            // Undo takes back the paste only.
            Assert.Null(cell(4, 3));

            run("mnDuplic");
            Assert.Equal(2, sheet.Sheets.Count);
            Assert.Equal("Sheet1(2)", sheet.ActiveSheet.Name);
            Assert.Equal(4.0, cell(2, 2));
        }

        [Fact]
        public void ExitAsksToSaveAChangedProject()
        {
            // A value typed into the sheet is a change of the project.
            Type(form, 0, 0, "5");
            run("mnExit", "Cancel");
            Assert.StartsWith("Do you want to save the changes", answered[0]);
            // Cancel keeps the window open; Yes followed by a cancelled Save As keeps it open too;
            // No closes it unsaved.
            Assert.True(form.Visible);
            run("mnExit", "Yes", "Cancel");
            Assert.True(form.Visible);
            run("mnExit", "No");
            Assert.False(form.Visible);
        }

        [Fact]
        public void RowsWithEmptyOrTextCellsAreCountedNamedAndLeftOut()
        {
            fill(new double[] { 1, 2, 3, 4 }, new double[] { 5, 6, 7, 8 }, new double[] { 9, 10, 11, 12 }, new double[] { 13, 14, 15, 16 });
            sheet.ActiveSheet.Cells[2, 2].Value2 = "x";
            int bad = 0;
            // countNaNData tells every row left out in one message and returns their count.
            Answering(form, f => { answered = new[] { Message(f) }; Click(f, "OK"); }, () => bad = (int)Call(form, "countNaNData"));
            Assert.Equal(1, bad);
            Assert.Equal("Values of Row: 2 is given up because of string format entries.", answered[0]);

            sheet.ActiveSheet.Cells[3, 4].Value2 = null;
            Answering(form, f => { answered = new[] { Message(f) }; Click(f, "OK"); }, () => bad = (int)Call(form, "countNaNData"));
            // An empty cell leaves its row out as text does, under the same message.
            Assert.Equal(2, bad);
            Assert.Equal("Values of Rows: 2, 3 are given up because of string format entries.", answered[0]);

            // Only rows 1 and 4 are whole, and collectData fills them in order.
            double[,] data = new double[2, 4];
            Call(form, "collectData", data);
            Assert.Equal(new double[] { 1, 13 }, new[] { data[0, 0], data[1, 0] });
        }

        [Fact]
        public void RecentPathsKeepTheNewestFirst()
        {
            foreach (string p in new[] { "a", "b", "c", "d", "b" })
            {
                Set(form, "Path", p);
                Call(form, "listPath");
            }
            // The second "b" moves to the top and is not listed twice; four paths are kept.
            Assert.Equal(new[] { "b", "d", "c", "a" }, new[] { "mnPath1", "mnPath2", "mnPath3", "mnPath4" }
                .Select(n => Get<ToolStripMenuItem>(form, n).Text));
        }

        /// <summary>
        /// Prints the sheet, answering the print dialogs; the number of pages the printer wrote.
        /// </summary>
        private int print(Action<Form> answer)
        {
            // The search for the printed file starts one second before the print.
            DateTime since = DateTime.UtcNow.AddSeconds(-1);
            Answering(form, answer, () => Menu(form, "mnPrint"));
            // The pattern counts "/Type /Page" entries but not "/Type /Pages".
            return System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(PrintedSince(since)), @"/Type\s*/Page[^s]").Count;
        }

        [Fact]
        public void PrintSendsTheSheetToThePrinterOverSeveralPages()
        {
            // One column of 120 rows, more than one page holds.
            for (int r = 1; r <= 120; r++)
                sheet.ActiveSheet.Cells[r, 1].Value2 = r;
            int pages = print(f =>
            {
                Get<CheckBox>(f, "chkPreview").Checked = false;
                Click(f, "OK");
            });
            Assert.True(pages > 1, pages + " pages");

            // Printed from its preview, the sheet starts again at its first row.
            Assert.Equal(pages, print(f =>
            {
                if (f is PrintPreviewDialog)
                    PrintFromPreview((PrintPreviewDialog)f);
                else
                    Click(f, "OK");
            }));

            // At 400 % no two columns fit across the paper: each column gets its own page.
            for (int r = 1; r <= 120; r++)
                sheet.ActiveSheet.Cells[r, 1].Value2 = null;
            fill(new double[] { 1, 2, 3 });
            Assert.Equal(3, print(f =>
            {
                Get<CheckBox>(f, "chkPreview").Checked = false;
                Get<CheckBox>(f, "chkUseZoom").Checked = true;
                Get<NumericUpDown>(f, "nudZoom").Value = 400;
                Click(f, "OK");
            }));
        }
    }
}
