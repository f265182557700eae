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
    /// Showing, inspecting and sending out a model, through the main window.
    /// </summary>
    public class ViewTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test instance keeps exported files from colliding; Dispose
        /// deletes it with its contents.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "lanrato-" + Guid.NewGuid().ToString("N"));
        private readonly Form1 form;
        private string message;

        public ViewTests()
        {
            Directory.CreateDirectory(dir);
            form = Start();
            AxSpreadsheet sheet = Get<AxSpreadsheet>(form, "dataSheets");
            for (int i = 0; i < 25; i++)
            {
                // A 5 by 5 grid with a spacing of 10, valued x + 2y; for example, i = 7 gives 20,
                // 10, 40.
                double[] row = { i % 5 * 10, i / 5 * 10, i % 5 * 10 + i / 5 * 20 };
                for (int c = 0; c < 3; c++)
                    sheet.ActiveSheet.Cells[i + 1, c + 1].Value2 = row[c];
            }
            // The post builds the model that map reads as the first entry of ObjectsArr.
            run("mnPost", f => Click(f, "Ok"));
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private LanratoObject map
        {
            get { return (LanratoObject)Get<ArrayList>(form, "ObjectsArr")[0]; }
        }

        /// <summary>
        /// Runs a menu item; its dialogs go to answer, and a message box's text is kept and OK'd.
        /// </summary>
        private void run(string item, Action<Form> answer = null)
        {
            Answering(form, f =>
            {
                // Message boxes are known by type name; OK is pressed when present, else No, so a
                // yes/no question is declined. Any other form goes to answer, which must then be
                // given.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    message = Message(f);
                    Click(f, f.Controls.OfType<Button>().Any(b => b.Text == "OK") ? "OK" : "No");
                }
                else
                    answer(f);
            }, () => Menu(form, item));
            // Every menu action must leave the error list empty.
            Assert.Empty(Errors);
        }

        /// <summary>
        /// The chart's context menu and the View menu: zoom, pad, reset, equal scale, and the tab switch.
        /// </summary>
        [Fact]
        public void ChartZoomPadResetAndEqualScale()
        {
            LanratoViewer v = map.OutCome;
            TabControl tabs = Get<TabControl>(form, "mainTab");
            double width = v.AxisXMax - v.AxisXMin;
            run("mnZoomIn");
            Assert.True(v.AxisXMax - v.AxisXMin < width);
            double left = v.AxisXMin;
            run("mnPadL");
            Assert.NotEqual(left, v.AxisXMin);
            run("mnResetZP");
            // Compared to 6 decimal places: reset returns to the width seen before zooming.
            Assert.Equal(width, v.AxisXMax - v.AxisXMin, 6);
            run("mnEqual");
            Assert.Equal(v.AxisXMajUnit, v.AxisYMajUnit);

            // Two runs must land first on tab 0, then on tab 1.
            run("mnTabsView");
            Assert.Equal(0, tabs.SelectedIndex);
            run("mnTabsView");
            Assert.Equal(1, tabs.SelectedIndex);
            width = v.AxisXMax - v.AxisXMin;
            run("mnModelIn");
            Assert.True(v.AxisXMax - v.AxisXMin < width);
            left = v.AxisXMin;
            run("mnModelLeft");
            Assert.NotEqual(left, v.AxisXMin);
            run("mnModelReset");
            Assert.Equal(width, v.AxisXMax - v.AxisXMin, 6);
        }

        /// <summary>
        /// The brightness of a pixel, 0 to 1.
        /// </summary>
        private static double gray(System.Drawing.Bitmap b, int x, int y)
        {
            System.Drawing.Color c = b.GetPixel(x, y);
            // 765 is 3 × 255, so white gives 1 and black gives 0.
            return (c.R + c.G + c.B) / 765.0;
        }

        [Fact]
        public void ExportOfTheChartAsTextAndPicture()
        {
            Get<TabControl>(form, "mainTab").SelectedIndex = 1;
            string txt = Path.Combine(dir, "map.txt"), png = Path.Combine(dir, "map.png");
            run("mnExport", f => ChooseFile(f, txt, 0));
            Assert.Contains("40", File.ReadAllText(txt));
            run("mnExport", f => ChooseFile(f, png, 3));

            // The picture is the chart as it draws itself: its X axis and title, along the
            // bottom, differ from the chart's own picture by under 2 % of brightness.
            ChatViewer chart = Get<Panel>(form, "pnlCharts").Controls.OfType<ChatViewer>().First();
            // The loop below reads own at the saved image's coordinates, so own must be at least
            // that size.
            System.Drawing.Bitmap own = new System.Drawing.Bitmap(chart.Width + 1, chart.Height + 1);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(own))
                chart.GetImage(g);
            using (System.Drawing.Bitmap saved = new System.Drawing.Bitmap(png))
            {
                double diff = 0;
                int n = 0;
                // A strip from 60 to 3 rows above the bottom, 3 pixels in from each side; n counts
                // the compared pixels, and their mean difference must be 0.02 or less.
                for (int y = saved.Height - 60; y < saved.Height - 3; y++)
                    for (int x = 3; x < saved.Width - 3; x++, n++)
                        diff += Math.Abs(gray(saved, x, y) - gray(own, x, y));
                Assert.InRange(diff / n, 0, 0.02);
            }
            own.Dispose();
        }

        [Fact]
        public void ReportIsShownPrintedAndSentToWord()
        {
            string word = Microsoft.Office.Interop.Word.DocumentClass.DocumentFile;
            // Deleted first, so the text read below can only come from this run.
            File.Delete(word);
            DateTime since = DateTime.UtcNow.AddSeconds(-1);
            run("reportToolStripMenuItem", f =>
            {
                // The report prints, then exports, then closes. A preview prints, and any other
                // form is OK'd.
                if (f is Reporter)
                {
                    Get<ToolStripButton>(f, "toolBtnPrint").PerformClick();
                    Get<ToolStripButton>(f, "toolBtnExp").PerformClick();
                    f.Close();
                }
                else if (f is PrintPreviewDialog)
                    PrintFromPreview((PrintPreviewDialog)f);
                else
                    Click(f, "OK");
            });
            string text = File.ReadAllText(word);
            Assert.Contains("Map_0", text);
            Assert.Contains("[picture", text);
            // Printed from its preview, the report starts again at its title and picture.
            Assert.Contains("/Subtype/Image", File.ReadAllText(PrintedSince(since)));
        }

        [Fact]
        public void HelpAndAboutNameTheProgram()
        {
            run("mnAbout");
            Assert.StartsWith("Lanrato", message);
            // Cleared so that Help's own message box is checked, not the one left from About.
            message = null;
            run("mnHelp");
            Assert.StartsWith("Lanrato", message);
        }

        [Fact]
        public void ChartPrintPreviewsAndPrints()
        {
            Get<TabControl>(form, "mainTab").SelectedIndex = 1;
            DateTime since = DateTime.UtcNow.AddSeconds(-1);
            bool previewed = false;
            run("mnPrint", f =>
            {
                PrintPreviewDialog preview = f as PrintPreviewDialog;
                if (preview == null)
                    Click(f, "OK");
                else
                {
                    previewed = true;
                    PrintFromPreview(preview);
                }
            });
            Assert.True(previewed);
            Assert.NotNull(PrintedSince(since));

            // With no chart shown, there is nothing to print.
            Answering(form, f => Click(f, "Yes"), () => Menu(form, "mnRemove"));
            Get<TabControl>(form, "mainTab").SelectedIndex = 1;
            // An answer that does nothing: only message boxes are handled, and the error list must
            // stay empty.
            run("mnPrint", f => { });
        }

        [Fact]
        public void ViewItemsShowAndHideTheBarsAndSetTheIconSize()
        {
            run("mnModellingTool");
            Assert.True(Get<ToolStrip>(form, "toolModelling").Visible);
            run("mnExplorBar");
            Assert.True(Get<SplitContainer>(form, "splitContainer1").Panel1Collapsed);
            run("mnModelTool");
            Assert.True(Get<ToolStripMenuItem>(form, "mnModelToolbar").Checked);
            run("mntool32");
            Assert.True(Get<ToolStripMenuItem>(form, "mntool32").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "mntool24").Checked);
            Assert.Equal(32, Get<ToolStrip>(form, "toolStandard").ImageScalingSize.Width);
        }

        /// <summary>
        /// Edits a setting in the property grid as a person does: the grid is entered, then the
        /// item's value is set.
        /// </summary>
        private void edit(string label, object value)
        {
            PropertyGrid grid = Get<PropertyGrid>(form, "propertyGrid1");
            // The Enter handler runs before any value is set, in the order a person clicking into
            // the grid would cause.
            Call(form, "propertyGrid1_Enter", grid, EventArgs.Empty);
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            // find returns null for an unknown label, and the next lines then throw.
            GridItem item = find(root, label);
            object[] args = { value, null };
            // Uses the overload taking a string by reference; its value lands in args[1] and is
            // not checked.
            item.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(item, args);
            // Lets queued messages run before the caller asserts.
            Application.DoEvents();
        }

        private static GridItem find(GridItem parent, string label)
        {
            // Depth-first, so among equal labels the first one met wins.
            foreach (GridItem g in parent.GridItems)
            {
                if (g.Label == label) return g;
                GridItem inner = find(g, label);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void PropertyGridRenamesTheModelAndItsChangesUndo()
        {
            Get<TabControl>(form, "mainTab").SelectedIndex = 1;
            edit("Title", "Wells");
            Assert.Equal("Wells", map.OutCome.Title);
            // The list shows the index and the title joined by a dash.
            Assert.Equal("0-Wells", Get<ListView>(form, "lstObjects").Items[0].Text);
            run("mnUndo");
            Assert.Equal("Map_0", map.OutCome.Title);
            run("mnRedo");
            Assert.Equal("Wells", map.OutCome.Title);
        }
    }
}
