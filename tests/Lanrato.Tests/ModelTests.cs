using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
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
    /// The modelling jobs, driven through the main window's menus and the settings dialog.
    /// </summary>
    public class ModelTests : IDisposable
    {
        private readonly Form1 form;
        private readonly AxSpreadsheet sheet;
        private readonly List<string> messages = new List<string>();

        public ModelTests()
        {
            form = Start();
            sheet = Get<AxSpreadsheet>(form, "dataSheets");
            // A 5 by 5 grid of samples, W = X + 2Y.
            for (int i = 0; i < 25; i++)
            {
                double x = i % 5 * 10, y = i / 5 * 10;
                double[] row = { x, y, 0, x + 2 * y };
                for (int c = 0; c < 4; c++)
                    sheet.ActiveSheet.Cells[i + 1, c + 1].Value2 = row[c];
            }
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private ArrayList models
        {
            get { return Get<ArrayList>(form, "ObjectsArr"); }
        }

        private LanratoObject last
        {
            get { return (LanratoObject)models[models.Count - 1]; }
        }

        /// <summary>
        /// Runs a menu item; the settings dialog it opens is set by fill and confirmed with Ok,
        /// and any message box is answered with OK and its text kept.
        /// </summary>
        private void model(string item, Action<Model_Setting> fill, Action<Form> other = null)
        {
            Answering(form, f =>
            {
                Model_Setting ms = f as Model_Setting;
                if (other != null && ms == null && f.GetType().Name != "MessageBoxForm")
                    other(f);
                else if (ms != null)
                {
                    // Ok is clicked even when filling throws, so that the dialog closes.
                    control<ComboBox>(ms, "cmbWCol").SelectedIndex = 3;
                    try { fill(ms); }
                    finally { Click(ms, "Ok"); }
                }
                else
                {
                    messages.Add(Message(f));
                    Click(f, f.Controls.OfType<Button>().Any(b => b.Text == "OK") ? "OK" : "Yes");
                }
            }, () => Menu(form, item));
            Assert.Empty(Errors);
        }

        private static T control<T>(Form f, string name)
        {
            return Get<T>(f, name);
        }

        [Fact]
        public void PostMapLandsTheSamplesAndDrawsThem()
        {
            model("mnPost", ms => { });
            Assert.Single(models);
            Assert.Equal(25, last.Process.ProcessOutput.OutDots.Length);
            Assert.Equal(40 + 2 * 40, last.Process.ProcessOutput.OutDots[24].W);
            Assert.Equal("0-Map_0", Get<ListView>(form, "lstObjects").Items[0].Text);
            Assert.Single(Get<Panel>(form, "pnlCharts").Controls.OfType<ChatViewer>());
        }

        /// <summary>
        /// The kriging page as a person fills it: the linear variogram gamma(h) = h, four sectors
        /// of four samples within 100, and a grid of nodes every 50 / size over 0..50.
        /// </summary>
        private static void kriging(Model_Setting ms, int size)
        {
            TabControl tabs = control<TabControl>(ms, "Tabs");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "Kriging");
            Application.DoEvents();
            foreach (string name in new[] { "txtKrgC0", "txtKrgA", "txtKrgXFrom", "txtKrgYFrom", "txtKrgBaseThrsh" })
                control<TextBox>(ms, name).Text = "0";
            control<TextBox>(ms, "txtKrgC").Text = "1";
            control<TextBox>(ms, "txtKrgXTo").Text = "50";
            control<TextBox>(ms, "txtKrgYTo").Text = "50";
            control<TextBox>(ms, "txtKrgSearchRad").Text = "100";
            control<TextBox>(ms, "txtKrgSectors").Text = "4";
            control<TextBox>(ms, "txtKrgData").Text = "4";
            foreach (string e in new[] { "A", "C0", "C" })
                foreach (string part in new[] { "A", "B", "C", "Dir", "Dip" })
                    control<TextBox>(ms, "txt" + e + "Hemo" + part).Text = part.Length == 1 ? "100" : "0";
            control<ComboBox>(ms, "cmbKrgVarType").SelectedIndex = 0;
            control<NumericUpDown>(ms, "nudKrgGrdX").Value = size;
            control<NumericUpDown>(ms, "nudKrgGrdY").Value = size;
            control<NumericUpDown>(ms, "nudKrgGrdZ").Value = 1;
        }

        [Fact]
        public void HistogramCountsTheSheetValues()
        {
            model("mnHisto", ms =>
            {
                control<TextBox>(ms, "txtHisGroups").Text = "4";
                control<ComboBox>(ms, "cmbHistoType").SelectedIndex = 1;
            });
            Assert.Equal(HystogramType.CumulativeFrequency, last.Process.HystoSettings.HystoType);
            // W runs 0..120 over 25 samples; the last group holds the maximum.
            Assert.Equal(new double[] { 4, 11, 19, 25 }, last.Process.ProcessOutput.OutDots.Select(d => d.Y));
            Assert.Equal("30-60", last.Process.ProcessOutput.OutDots[1].S);
            Assert.Null(last.Process.ProcessOutput.OutCurve);

            // Relative: 16, 28, 32 and 24 %, so in group numbers m = 2.64 and s^2 = 1.0304; the
            // normal curve at group 1 is 100 / (s sqrt(2 pi)) exp(-(1 - m)^2 / 2s^2), less 0.01.
            model("mnHisto", ms =>
            {
                control<TextBox>(ms, "txtHisGroups").Text = "4";
                control<ComboBox>(ms, "cmbHistoType").SelectedIndex = 2;
            });
            Assert.Equal(new double[] { 16, 28, 32, 24 }, last.Process.ProcessOutput.OutDots.Select(d => d.Y));
            double curve = 100 / Math.Sqrt(2 * Math.PI * 1.0304) * Math.Exp(-1.64 * 1.64 / (2 * 1.0304)) - 0.01;
            Assert.Equal(curve, last.Process.ProcessOutput.OutCurve[0].Y, 6);
        }

        [Fact]
        public void VariogramOfTheSheetAndItsModel()
        {
            model("mnVario", ms => control<TextBox>(ms, "txtLagNum").Text = "4");
            // North-south pairs 10 apart differ by 20 in W: gamma = 20^2 / 2.
            Assert.Equal(200, last.Process.ProcessOutput.OutDots[0].Y, 6);
            Assert.Equal(20, last.Process.ProcessOutput.OutDots[0].W);
            // Gamma is 2h^2 at h = 10, 20, 30, 40: the least squares line through those four
            // points has slope 100 and meets the axis at -1000.
            Assert.Equal(new double[] { 200, 800, 1800, 3200 }, last.Process.ProcessOutput.OutDots.Select(d => Math.Round(d.Y, 6)));
            Assert.Equal(100, last.Process.VarioSettings.C, 6);
            Assert.Equal(-1000, last.Process.VarioSettings.C0, 6);
            Assert.Equal(25, last.Process.ProcessOutput.OutCurve.Length);
            Assert.Equal("0-Variogram_0", Get<ListView>(form, "lstObjects").Items[0].Text);

            // Its report gives the lag tolerance, a percentage of the lag.
            string settings = null;
            Answering(form, f =>
            {
                settings = Get<Label>(f, "lblSet").Text;
                f.Close();
            }, () => Menu(form, "reportToolStripMenuItem"));
            string[] tolerances = settings.Split('\n').Where(l => l.Contains("lag tolerance")).ToArray();
            Assert.NotEmpty(tolerances);
            Assert.All(tolerances, l => Assert.EndsWith(": " + last.Process.VarioSettings.SearchLagTol + "%", l.TrimEnd()));

            // A spherical model is searched for: each lag weighs n (g - m)^2 / m^2, for its n
            // pairs, gamma g and model m. The best found scores about 13.5 (C0 -176, C 1916.8,
            // A 38.2); the model kept when each candidate with the first nugget reset the mark
            // scored 16.5.
            model("mnVario", ms =>
            {
                control<TextBox>(ms, "txtLagNum").Text = "4";
                control<ComboBox>(ms, "cmbVarType").SelectedIndex = 2;
                control<NumericUpDown>(ms, "nudPreVar").Value = 3;
            });
            LanratoVariogram v = last.Process.VarioSettings;
            double score = last.Process.ProcessOutput.OutDots.Sum(d =>
            {
                double r = Math.Min(d.X / v.A, 1), m = v.C0 + v.C * (1.5 * r - 0.5 * r * r * r);
                return d.W * (d.Y - m) * (d.Y - m) / (m * m);
            });
            Assert.InRange(score, 0, 14);
        }

        [Fact]
        public void KrigingEstimatesTheGrid()
        {
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            LanratoPoint[,,] g = last.Process.ProcessOutput.SectionGrids;
            Assert.Equal(new[] { 5, 5, 1 }, new[] { g.GetLength(0), g.GetLength(1), g.GetLength(2) });
            Assert.Equal(20 + 2 * 30, g[2, 3, 0].W, 6);
            Assert.Equal("0-Estimation_0", Get<ListView>(form, "lstObjects").Items[0].Text);

            // The logarithmic variogram takes the nugget at no distance: a node on a sample
            // takes its value.
            model("krigingToolStripMenuItem", ms =>
            {
                kriging(ms, 5);
                control<ComboBox>(ms, "cmbKrgVarType").SelectedIndex = 6;
            });
            Assert.Equal(20 + 2 * 30, last.Process.ProcessOutput.SectionGrids[2, 3, 0].W, 6);

            // A non-number typed into the search radius goes back to the 100 that the box showed
            // when a click on Ok leaves it, and the model runs on that.
            model("krigingToolStripMenuItem", ms =>
            {
                kriging(ms, 5);
                TabPage search = control<TabPage>(ms, "tbKrgSearch");
                ((TabControl)search.Parent).SelectedTab = search;
                Application.DoEvents();
                TextBox radius = control<TextBox>(ms, "txtKrgSearchRad");
                radius.Focus();
                radius.Text = "abc";
                control<Button>(ms, "btnOk").Focus();
            });
            Assert.Equal(100, last.Process.KrigingSettings.SearchRadius);
            Assert.Equal(20 + 2 * 30, last.Process.ProcessOutput.SectionGrids[2, 3, 0].W, 6);
        }

        /// <summary>
        /// The map of the shown model as its chart paints it, and the W of each red level-line
        /// pixel on it: W = (X + 2Y) / scale - shift, read back through the axis limits.
        /// </summary>
        private List<double> levelLinePixels(double scale, double shift)
        {
            ChatViewer chart = Get<Panel>(form, "pnlCharts").Controls.OfType<ChatViewer>().First();
            Panel map = Get<Panel>(chart, "pnlMap");
            LanratoViewer v = last.OutCome;
            List<double> found = new List<double>();
            using (Bitmap b = new Bitmap(map.Width, map.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                    chart.GetType().GetMethod("pnlMap_Paint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                        new[] { typeof(object), typeof(PaintEventArgs), typeof(int) }, null).Invoke(chart, new object[] { map, new PaintEventArgs(g, map.Bounds), 0 });
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                    {
                        Color c = b.GetPixel(x, y);
                        if (c.R > 200 && c.G < 60 && c.B < 60)
                            found.Add((v.AxisXMin + x * (v.AxisXMax - v.AxisXMin) / map.Width + 2 * (v.AxisYMax - y * (v.AxisYMax - v.AxisYMin) / map.Height)) / scale - shift);
                    }
            }
            return found;
        }

        /// <summary>
        /// Kriges the sheet's W = (X + 2Y) / scale - shift, each node from its nearest sample, and
        /// shows it as a topographic map.
        /// </summary>
        private void topographic(double scale, double shift)
        {
            for (int i = 0; i < 25; i++)
                sheet.ActiveSheet.Cells[i + 1, 4].Value2 = (i % 5 * 10 + i / 5 * 20) / scale - shift;
            model("krigingToolStripMenuItem", ms =>
            {
                kriging(ms, 5);
                control<TextBox>(ms, "txtKrgSectors").Text = "1";
                control<TextBox>(ms, "txtKrgData").Text = "1";
            });
            last.OutCome.ModelType = ModedDrawingType.Topographic;
        }

        [Fact]
        public void TopographicMapDrawsItsLevelLinesThroughTheValues()
        {
            // W runs -30..30: the level lines lie every 5, and the top value 30 on one of them.
            topographic(2, 30);
            List<double> w = levelLinePixels(2, 30);
            Assert.Equal(5, last.OutCome.LevelLinesInterval);
            Assert.NotEmpty(w);
            Assert.All(w, x => Assert.InRange(Math.Abs(x - 5 * Math.Round(x / 5)), 0, 0.75));
            // Shown again in a new chart, the lines keep their place.
            select(0);
            Assert.Equal(w.Count, levelLinePixels(2, 30).Count);

            // W runs 0..5: the lines lie every 0.4.
            topographic(24, 0);
            w = levelLinePixels(24, 0);
            Assert.Equal(0.4, last.OutCome.LevelLinesInterval, 9);
            Assert.NotEmpty(w);
        }

        [Fact]
        public void KrigingRunsOnTheSettingsThatTheDialogOpensWith()
        {
            model("krigingToolStripMenuItem", ms => { });
            Assert.Equal("Estimation_0", last.OutCome.Title);
            // The grid starts at the sample (0, 0).
            Assert.Equal(0, last.Process.ProcessOutput.SectionGrids[0, 0, 0].X);
            Assert.False(double.IsNaN(last.Process.ProcessOutput.SectionGrids[0, 0, 0].W));
        }

        [Fact]
        public void SimulationKeepsTheSamplesAndFillsTheGrid()
        {
            model("mnSimul", ms => kriging(ms, 10));
            LanratoPoint[,,] g = last.Process.ProcessOutput.SectionGrids;
            Assert.True(last.Process.KrigingSettings.Simulation);
            Assert.Equal(20 + 2 * 30, g[4, 6, 0].W, 6);
            Assert.DoesNotContain(g.Cast<LanratoPoint>(), p => double.IsNaN(p.W));

            // Its cross validation sets the variogram used for simulation against that of the
            // simulated values.
            select(0);
            model("mnCrossValid", ms => { });
            Assert.Equal("Variogram Used for Simulation", last.OutCome.AxisXTitle);
            Assert.Equal("Simulated Values Variogram", last.OutCome.AxisYTitle);

            // Log values of a sheet holding 0, standardized and transformed back: a node on a
            // sample keeps the sample's value.
            model("mnSimul", ms =>
            {
                kriging(ms, 10);
                control<ComboBox>(ms, "cmbKrgType").SelectedIndex = 1;
                control<CheckBox>(ms, "chkKrgBakTrans").Checked = true;
                control<CheckBox>(ms, "chkKrgStan").Checked = true;
            });
            Assert.Equal(20 + 2 * 30, last.Process.ProcessOutput.SectionGrids[4, 6, 0].W, 6);
            Assert.Equal(0, last.Process.ProcessOutput.SectionGrids[0, 0, 0].W, 6);

            // The logarithmic variogram takes the nugget at no distance, so every node gets a value.
            model("mnSimul", ms =>
            {
                kriging(ms, 10);
                control<ComboBox>(ms, "cmbKrgVarType").SelectedIndex = 6;
            });
            Assert.DoesNotContain(last.Process.ProcessOutput.SectionGrids.Cast<LanratoPoint>(), p => double.IsNaN(p.W));

            // A search radius under one node spacing: the nodes without a sample find no
            // neighbour and stay empty.
            model("mnSimul", ms =>
            {
                kriging(ms, 10);
                control<TextBox>(ms, "txtKrgSearchRad").Text = "1";
            });
            g = last.Process.ProcessOutput.SectionGrids;
            Assert.Equal(20 + 2 * 30, g[4, 6, 0].W, 6);
            Assert.True(double.IsNaN(g[1, 1, 0].W));
        }

        private void select(int index)
        {
            ListView list = Get<ListView>(form, "lstObjects");
            list.SelectedItems.Clear();
            list.Items[index].Selected = true;
            Application.DoEvents();
        }

        [Fact]
        public void SpecifiedPointIsEstimatedAndCopied()
        {
            model("mnSpecifiedPoint", ms => kriging(ms, 5), f =>
            {
                NumericUpDown[] xyz = Get<NumericUpDown[]>(f, "nudXYZ");
                xyz[0].Value = 20;
                xyz[1].Value = 30;
                Click(f, "OK");
            });
            Assert.Equal("Estimated value at X= 20, Y= 30, Z= 0 = 80\nDo you like to copy the value to clipboard?", messages.Last());
            Assert.Equal("80", Clipboard.GetText());

            // The sheet holds 0: its log values are shifted first, and the estimate is a number.
            model("mnSpecifiedPoint", ms =>
            {
                kriging(ms, 5);
                control<ComboBox>(ms, "cmbKrgType").SelectedIndex = 1;
            }, f =>
            {
                Get<NumericUpDown[]>(f, "nudXYZ")[0].Value = 20;
                Click(f, "OK");
            });
            double estimate = double.Parse(messages.Last().Substring(messages.Last().LastIndexOf("= ") + 2).Split('\n')[0]);
            Assert.False(double.IsNaN(estimate) || double.IsInfinity(estimate), messages.Last());

            // Cancelled settings estimate nothing, and nothing is told.
            messages.Clear();
            Answering(form, f =>
            {
                if (!(f is Model_Setting || f is PointEstimDlg)) messages.Add(Message(f));
                Click(f, f is Model_Setting ? "Cancel" : f is PointEstimDlg ? "OK" : "No");
            }, () => Menu(form, "mnSpecifiedPoint"));
            Assert.Empty(Errors);
            Assert.Empty(messages);
        }

        [Fact]
        public void CrossValidationOfAKrigingModelAndItsRefusalForAMap()
        {
            model("mnPost", ms => { });
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            select(0);
            model("mnCrossValid", ms => { });
            Assert.Equal("Cross validation not available for this type of model.", messages.Last());
            Assert.Equal(2, models.Count);
            // The chart of the model shown before is let go.
            ChatViewer shown = Get<Panel>(form, "pnlCharts").Controls.OfType<ChatViewer>().First();
            select(1);
            Assert.True(shown.IsDisposed);
            model("mnCrossValid", ms => { });
            Assert.Equal(3, models.Count);
            Assert.Equal(25, last.Process.ProcessOutput.OutDots.Length);
            // The centre sample (20, 20), W = 60, estimated from its neighbours on the plane.
            Assert.Equal(60, last.Process.ProcessOutput.OutDots[12].Y);
            Assert.InRange(last.Process.ProcessOutput.OutDots[12].X, 59, 61);
            Assert.Equal("CrossValidation (Estimation_1)_2", last.OutCome.Title);
            Assert.Equal(2, last.Process.ProcessOutput.OutCurve.Length);
        }

        [Fact]
        public void DirectSectionCutsTheKrigedGrid()
        {
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            select(0);
            model("mnDirectSection", ms => { }, f =>
            {
                ((SectionDialog)f).Plane = 0;
                ((SectionDialog)f).Position = 20;
                Click(f, "OK");
            });
            Assert.Equal(2, models.Count);
            LanratoPoint[,,] g = last.Process.ProcessOutput.SectionGrids;
            Assert.True(last.Process.KrigingSettings.Section);
            // On the plane X = 20 the section runs along Y: W = 20 + 2Y.
            Assert.Equal(20 + 2 * 30, g[3, 0, 0].W, 6);

            // A duplicate of the section is the whole model under a new ID.
            select(1);
            model("mnDuplic", ms => { });
            Assert.Equal(3, models.Count);
            Assert.Equal(2, last.ID);
            Assert.True(last.Process.KrigingSettings.Section);
            Assert.NotSame(g, last.Process.ProcessOutput.SectionGrids);
            Assert.Equal(20 + 2 * 30, last.Process.ProcessOutput.SectionGrids[3, 0, 0].W, 6);
        }

        [Fact]
        public void CombinationOfTwoModelsAndAnEquationThatFails()
        {
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            // Each failing equation is told, and the dialog stays open until it is cancelled.
            bool open = true;
            model("modelsCombinationToolStripMenuItem", ms => { }, f =>
            {
                Get<TextBox>(f, "txtEquation").Text = "[M99]+1";
                Click(f, "OK");
                Get<TextBox>(f, "txtEquation").Text = "[M0]+";
                Click(f, "OK");
                open = f.Visible;
                Click(f, "Cancel");
            });
            Assert.True(open);
            Assert.Equal(2, models.Count);
            Assert.Equal("The equation uses no model", messages[0]);
            Assert.StartsWith("Equation error", messages[1]);
            model("modelsCombinationToolStripMenuItem", ms => { }, f =>
            {
                Get<TextBox>(f, "txtEquation").Text = "([M0]+[M1])/2-[M1]";
                Get<NumericUpDown>(f, "nudGridX").Value = 6;
                Get<NumericUpDown>(f, "nudGridY").Value = 6;
                Click(f, "OK");
            });
            Assert.Equal(3, models.Count);
            LanratoMultiModel mm = last.Process.MultiModelSettings;
            Assert.Equal("([M0]+[M1])/2-[M1]", mm.Equation);
            Assert.Equal("0-Estimation_0\n1-Estimation_1\n", mm.SourceData);
            LanratoPoint[,,] g = last.Process.ProcessOutput.SectionGrids;
            // Nodes every 8 over the kriged area 0..40: (24, 32) gives (W - W) / 2 + ... = 0.
            Assert.Equal(24, g[3, 4, 0].X, 6);
            Assert.Equal(0, g[3, 4, 0].W, 6);

            // A combined model has no kriging settings: its sections take its own grid.
            select(2);
            model("mnDirectSection", ms => { }, f => Click(f, "OK"));
            Assert.Equal(new Point(6, 6), last.Process.KrigingSettings.Grid);
            select(2);
            model("mnCutFilter", ms => { });
            Assert.Equal(new Point(6, 6), last.Process.KrigingSettings.Grid);
            Assert.Equal(5, models.Count);
        }

        [Fact]
        public void DuplicateAndRemoveOfAModel()
        {
            model("mnPost", ms => { });
            select(0);
            model("mnDuplic", ms => { });
            Assert.Equal(2, models.Count);
            Assert.Equal("1-Map_0", Get<ListView>(form, "lstObjects").Items[1].Text);
            select(0);
            model("mnRemove", ms => { });
            Assert.Single(models);
            Assert.Equal("1-Map_0", Get<ListView>(form, "lstObjects").Items[0].Text);
        }

        [Fact]
        public void ThreeDViewKeepsItsSettingsAndOpensTheWindow()
        {
            // The first use: no settings are kept yet.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SoftWare\Cynevan\Lanrato2\TDialog", false);
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            select(0);
            foreach (string mode in new[] { "rdoVals", "rdoLevels" })
            {
                bool opened = false;
                int columns = 0;
                // The 3D window repaints without pause, so it is closed from a watching thread.
                System.Threading.Thread watch = new System.Threading.Thread(() =>
                {
                    for (int i = 0; i < 300 && !opened; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                            if (f is Lanrato3D.Matrices && f.IsHandleCreated)
                            {
                                columns = Get<LanratoPoint[,,]>(f, "gp").GetLength(0);
                                opened = true;
                                f.BeginInvoke((Action)f.Close);
                            }
                    }
                });
                watch.Start();
                model("mn3DView", ms => { }, f =>
                {
                    if (!(f is TDDialog)) return;
                    Get<TextBox>(f, "txtZScale").Text = "3";
                    Get<RadioButton>(f, mode).Checked = true;
                    Click(f, "Ok");
                });
                watch.Join();
                Assert.True(opened, mode);
                // The 5 by 5 grid gets a closing column of vertices for values, two for levels.
                Assert.Equal(mode == "rdoVals" ? 6 : 7, columns);
                // Ok keeps what was chosen.
                using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SoftWare\Cynevan\Lanrato2\TDialog"))
                {
                    Assert.Equal(mode == "rdoLevels" ? "1" : "0", k.GetValue("levels"));
                    Assert.Equal("3", k.GetValue("zscale"));
                }
            }
        }

        [Fact]
        public void SettingsRecomputeAModelAndUndoRedoStepThroughTheChange()
        {
            model("mnHisto", ms => control<TextBox>(ms, "txtHisGroups").Text = "4");
            select(0);
            model("mnSettings", ms => control<TextBox>(ms, "txtHisGroups").Text = "2");
            Assert.Equal(2, last.Process.ProcessOutput.OutDots.Length);
            model("mnUndo", ms => { });
            Assert.Equal(4, last.Process.HystoSettings.GroupsNo);
            Assert.Equal(4, last.Process.ProcessOutput.OutDots.Length);
            model("mnRedo", ms => { });
            Assert.Equal(2, last.Process.ProcessOutput.OutDots.Length);
        }

        [Fact]
        public void SettingsDialogFollowsItsColumnsLimitsAndSearch()
        {
            string zOff = null, lag = null;
            int zBack = -1;
            Answering(form, f =>
            {
                Model_Setting ms = f as Model_Setting;
                if (ms == null)
                {
                    messages.Add(Message(f));
                    Click(f, "OK");
                    return;
                }
                // 3D off makes the search plane, and on again brings the Z column back.
                control<CheckBox>(ms, "chkIs3D").Checked = true;
                control<ComboBox>(ms, "cmbZCol").SelectedIndex = 2;
                control<CheckBox>(ms, "chkIs3D").Checked = false;
                zOff = control<Label>(ms, "label62").Text;
                control<CheckBox>(ms, "chkIs3D").Checked = true;
                zBack = control<ComboBox>(ms, "cmbZCol").SelectedIndex;
                // A limit that is not a number leaves its bound open.
                control<TextBox>(ms, "txtXUp").Text = "x";
                control<CheckBox>(ms, "chkSuspect").Checked = true;
                // 60 degrees from north, within 5, lie the pairs 20 east and 10 north apart:
                // the lag suggested is their distance.
                control<TextBox>(ms, "txtHDirec").Text = "60";
                control<TextBox>(ms, "txtHDirTol").Text = "5";
                Call(ms, "btnRecVar_Click", ms, EventArgs.Empty);
                lag = control<TextBox>(ms, "txtHLag").Text;
                Click(ms, "Cancel");
            }, () => Menu(form, "mnVario"));
            Assert.Empty(Errors);
            Assert.Equal("Base Level", zOff);
            Assert.Equal(2, zBack);
            Assert.Equal("22.361", lag);

            // Samples at heights 0 to 24, simulated on one level: it lies at the lowest height
            // and takes every sample, so the node on the sample at (20, 30) keeps its value.
            for (int i = 0; i < 25; i++)
                sheet.ActiveSheet.Cells[i + 1, 3].Value2 = i;
            model("mnSimul", ms =>
            {
                control<CheckBox>(ms, "chkIs3D").Checked = true;
                control<ComboBox>(ms, "cmbZCol").SelectedIndex = 2;
                kriging(ms, 10);
            });
            Assert.Equal(20 + 2 * 30, last.Process.ProcessOutput.SectionGrids[4, 6, 0].W, 6);
        }

        [Fact]
        public void SettingsAreRefusedForAModelWhoseSheetIsGone()
        {
            model("mnPost", ms => { });
            sheet.ActiveSheet.Name = "Renamed";
            select(0);
            model("mnSettings", ms => { });
            Assert.StartsWith("Setting is not available because related data sheet could not be found.", messages.Last());
        }

        [Fact]
        public void CutFilterKeepsTheValueRangeInsideTheBorder()
        {
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            last.OutCome.FilterUses = true;
            last.OutCome.FilterValuesLessThan = 10;
            last.OutCome.FilterValuesGreaterThan = 100;
            select(0);
            model("mnCutFilter", ms => { });
            LanratoPoint[,,] g = last.Process.ProcessOutput.SectionGrids;
            Assert.True(double.IsNaN(g[0, 0, 0].W));
            Assert.Equal(50, g[1, 2, 0].W, 6);
            Assert.True(double.IsNaN(g[4, 4, 0].W));

            // A border file: a header line ending in 0 keeps the inside of the polygon.
            string border = Path.GetTempFileName();
            File.WriteAllText(border, "border 0\n0,0\n25,0\n25,25\n0,25\n");
            LanratoObject kriged = (LanratoObject)models[0];
            kriged.OutCome.FilterBorderFile = border;
            select(0);
            model("mnCutFilter", ms => { });
            g = last.Process.ProcessOutput.SectionGrids;
            Assert.Equal(50, g[1, 2, 0].W, 6);
            Assert.True(double.IsNaN(g[3, 2, 0].W));
            File.Delete(border);
        }

        [Fact]
        public void RemodeledSectionKrigesThePlane()
        {
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            select(0);
            model("mnRemodelSection", ms => { }, f =>
            {
                ((SectionDialog)f).Plane = 2;
                ((SectionDialog)f).Position = 0;
                Click(f, "OK");
            });
            Assert.Equal(2, models.Count);
            Assert.True(last.Process.KrigingSettings.Section);
            Assert.NotNull(last.Process.ProcessOutput.SectionGrids);

            // Cancelled settings add no section.
            select(0);
            Answering(form, f => Click(f, f is SectionDialog ? "OK" : "Cancel"), () => Menu(form, "mnRemodelSection"));
            Assert.Equal(2, models.Count);
        }

        /// <summary>
        /// A click on the chart at a point in data units, as the map reports it.
        /// </summary>
        private void clickChart(float x, float y)
        {
            ChatViewer chart = Get<Panel>(form, "pnlCharts").Controls.OfType<ChatViewer>().First();
            chart.Tag = new PointF(x, y);
            Answering(form, f =>
            {
                messages.Add(Message(f));
                Click(f, "Yes");
            }, () => Call(form, "chv_MouseDown", chart, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void PickDataOfTheGridIsSavedAndCleared()
        {
            model("krigingToolStripMenuItem", ms => kriging(ms, 5));
            select(0);
            model("mnXYZVals", ms => { });
            Assert.True(Get<ToolStripMenuItem>(form, "mnXYZVals").Checked);
            clickChart(20, 30);
            TextBox pick = Get<TextBox>(form, "txtPick");
            Assert.Equal("20,30,0,80" + Environment.NewLine, pick.Text);

            // A toolbar button does what its menu item does, and the pick modes exclude each other.
            Get<ToolStripButton>(form, "toolBtnGetpix").PerformClick();
            Assert.True(Get<ToolStripMenuItem>(form, "mnPixelData").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "mnXYZVals").Checked);
            clickChart(20, 30);
            Assert.Equal("2,3,80" + Environment.NewLine, pick.Text);

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
            Answering(form, f => ChooseFile(f, file), () => Get<ToolStripButton>(form, "toolBtnPickSav").PerformClick());
            Assert.Equal("2,3,80" + Environment.NewLine, File.ReadAllText(file));
            File.Delete(file);
            Get<ToolStripButton>(form, "toolBtnPickclear").PerformClick();
            Assert.Equal("", pick.Text);

            // The internal border, then the external one: only the last button stays pressed.
            Get<ToolStripButton>(form, "toolBtnGetInt").PerformClick();
            Get<ToolStripButton>(form, "toolBtnGetex").PerformClick();
            Assert.False(Get<ToolStripButton>(form, "toolBtnGetInt").Checked);
            Assert.True(Get<ToolStripButton>(form, "toolBtnGetex").Checked);
        }

        [Fact]
        public void DistanceBetweenTwoClicksIsShownAndCopied()
        {
            model("mnPost", ms => { });
            select(0);
            model("mnGetDist", ms => { });
            clickChart(0, 0);
            clickChart(30, 40);
            Assert.Contains(" = 50\n", messages.Last());
            Assert.Equal("50", Clipboard.GetText());
        }

        [Fact]
        public void KrigingOfLogNormalAndIndicatorValues()
        {
            model("krigingToolStripMenuItem", ms =>
            {
                // Leaving the type box redoes the homogeneity modelling, after a question.
                kriging(ms, 5);
                control<ComboBox>(ms, "cmbKrgType").SelectedIndex = 2;
                Call(ms, "cmbKrgType_Leave", ms, EventArgs.Empty);
                kriging(ms, 5);
            });
            Assert.Equal(2, last.Process.KrigingSettings.KrgModel);
            Assert.Equal(11, last.Process.KrigingSettings.IndicVars.Length);
            Assert.DoesNotContain(last.Process.ProcessOutput.SectionGrids.Cast<LanratoPoint>(), p => double.IsNaN(p.W));
            // Indicators are kriged with each threshold's own variogram: the general one, here
            // with a nugget, changes nothing.
            LanratoPoint[,,] indicators = last.Process.ProcessOutput.SectionGrids;
            model("krigingToolStripMenuItem", ms =>
            {
                kriging(ms, 5);
                control<ComboBox>(ms, "cmbKrgType").SelectedIndex = 2;
                Call(ms, "cmbKrgType_Leave", ms, EventArgs.Empty);
                kriging(ms, 5);
                control<TextBox>(ms, "txtKrgC0").Text = "50";
            });
            Assert.Equal(indicators.Cast<LanratoPoint>().Select(p => p.W), last.Process.ProcessOutput.SectionGrids.Cast<LanratoPoint>().Select(p => p.W));

            // Log values kriged from one search sector of so many samples, and transformed back.
            Func<string, bool, Action<Model_Setting>> logs = (samples, standardize) => ms =>
            {
                kriging(ms, 5);
                control<TextBox>(ms, "txtKrgSectors").Text = "1";
                control<TextBox>(ms, "txtKrgData").Text = samples;
                control<ComboBox>(ms, "cmbKrgType").SelectedIndex = 1;
                control<CheckBox>(ms, "chkKrgBakTrans").Checked = true;
                control<CheckBox>(ms, "chkKrgStan").Checked = standardize;
            };

            // Log values of a sheet holding 0, standardized: each node takes its own sample, and
            // the grid gives the sheet's values.
            model("krigingToolStripMenuItem", logs("1", true));
            Assert.Equal(20 + 2 * 30, last.Process.ProcessOutput.SectionGrids[2, 3, 0].W, 6);
            Assert.Equal(0, last.Process.ProcessOutput.SectionGrids[0, 0, 0].W, 6);

            // Two samples, W = 10 at (0, 0) and 1000 at (40, 0), both in one search sector: the
            // logarithms are kriged and transformed back, 10^2 half way and 10^1.5 a quarter of the way.
            for (int r = 1; r <= 25; r++)
                for (int c = 1; c <= 4; c++)
                    sheet.ActiveSheet.Cells[r, c].Value2 = null;
            double[][] rows = { new double[] { 0, 0, 0, 10 }, new double[] { 40, 0, 0, 1000 } };
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < 4; c++)
                    sheet.ActiveSheet.Cells[r + 1, c + 1].Value2 = rows[r][c];
            model("krigingToolStripMenuItem", logs("2", false));
            Assert.Equal(1, last.Process.KrigingSettings.KrgModel);
            Assert.Equal(100, last.Process.ProcessOutput.SectionGrids[2, 0, 0].W, 6);
            Assert.Equal(Math.Pow(10, 1.5), last.Process.ProcessOutput.SectionGrids[1, 0, 0].W, 6);
        }

        [Fact]
        public void KrigingTakesItsModelFromAVariogram()
        {
            model("mnVario", ms => control<TextBox>(ms, "txtLagNum").Text = "4");
            LanratoVariogram v = last.Process.VarioSettings;
            model("krigingToolStripMenuItem", ms =>
            {
                kriging(ms, 5);
                control<ComboBox>(ms, "cmbKrgVars").SelectedIndex = 0;
            });
            Assert.Equal(v.C, last.Process.KrigingSettings.C, 9);
            Assert.Equal(v.C0, last.Process.KrigingSettings.C0, 9);
        }
    }
}
