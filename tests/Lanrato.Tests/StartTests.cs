using System.Linq;
using System.Windows.Forms;
using Lanrato;
using Xunit;

namespace Lanrato.Tests
{
    public class StartTests
    {
        private static void write(string key, string name, string value)
        {
            // CreateSubKey opens the key or makes it, so this works on a clean hive; values stay
            // under the current user after the test ends.
            using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SoftWare\Cynevan\Lanrato2\" + key))
                k.SetValue(name, value);
        }

        private static string read(string key, string name)
        {
            // Returns null for a value that is missing, and the cast throws if the stored value is
            // not a string.
            using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SoftWare\Cynevan\Lanrato2\" + key))
                return (string)k.GetValue(name);
        }

        /// <summary>
        /// With no stored layout, the default one is applied: a post map then shows at once.
        /// </summary>
        [Fact]
        public void FirstStartShowsTheDefaultBarsAndTheNewModel()
        {
            Form1 form = AppDriver.Start(null);
            Assert.True(AppDriver.Get<ToolStripMenuItem>(form, "mnPropertyBar").Checked);
            Assert.False(AppDriver.Get<SplitContainer>(form, "splitContainer1").Panel1Collapsed);
            Assert.True(AppDriver.Get<ToolStrip>(form, "toolStandard").Visible);
            Assert.True(AppDriver.Get<ToolStripMenuItem>(form, "mntool24").Checked);
            AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet sheet = AppDriver.Get<AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet>(form, "dataSheets");
            // Nine rows form a 3 by 3 grid: x is i % 3, y is i / 3 and the value is i, so row 5
            // holds 2, 1, 5.
            for (int i = 0; i < 9; i++)
                for (int c = 0; c < 3; c++)
                    sheet.ActiveSheet.Cells[i + 1, c + 1].Value2 = c == 0 ? i % 3 : c == 1 ? i / 3 : i;
            // The dialog opened by the post is answered with Ok.
            AppDriver.Answering(form, f => AppDriver.Click(f, "Ok"), () => AppDriver.Menu(form, "mnPost"));
            Assert.Single(AppDriver.Get<Panel>(form, "pnlCharts").Controls.OfType<ChatViewer>());
            form.Dispose();
        }

        [Fact]
        public void StartRestoresTheViewAndRecentPathsAndClosingKeepsThem()
        {
            // Property bar and datasheet toolbar on, standard toolbar off, 32 pixel icons, data tab.
            write("Path", "path1", "/data/first.gda");
            write("Path", "path2", "path");
            Form1 form = AppDriver.Start("10010000010");
            Assert.True(AppDriver.Get<ToolStripMenuItem>(form, "mnDataTool").Checked);
            Assert.False(AppDriver.Get<ToolStrip>(form, "toolStandard").Visible);
            Assert.True(AppDriver.Get<ToolStripMenuItem>(form, "mntool32").Checked);
            Assert.False(AppDriver.Get<ToolStripMenuItem>(form, "mntool24").Checked);
            Assert.Equal("/data/first.gda", AppDriver.Get<ToolStripMenuItem>(form, "mnPath1").Text);
            Assert.Equal(0, AppDriver.Get<TabControl>(form, "mainTab").SelectedIndex);

            // View > Standard toolbar, then the window closes with no save prompt.
            AppDriver.Get<ToolStripMenuItem>(form, "mnToolBar").PerformClick();
            Assert.True(AppDriver.Get<ToolStrip>(form, "toolStandard").Visible);
            form.Close();
            // Only the third character differs from the string the form started with, 0 to 1,
            // after the standard toolbar was switched on.
            Assert.Equal("10110000010", read("View", "view"));
            Assert.Equal("/data/first.gda", read("Path", "path1"));
        }
    }
}
