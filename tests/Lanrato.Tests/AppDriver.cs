using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lanrato;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Lanrato.Tests
{
    /// <summary>
    /// Starts the main window as Main does, reaches its parts, and answers the dialogs it opens.
    /// </summary>
    internal static class AppDriver
    {
        /// <summary>
        /// What the window's event handlers threw since it started.
        /// </summary>
        public static System.Collections.Generic.List<Exception> Errors;

        /// <summary>
        /// Form1 reads Splash.png and new.xml beside the running program; under the test host that
        /// is the host's folder, so they are put there from the program's build. A null view starts
        /// with no stored layout.
        /// </summary>
        public static Form1 Start(string view = "11100000100")
        {
            using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SoftWare\Cynevan\Lanrato2\View"))
                if (view == null) k.DeleteValue("view", false); else k.SetValue("view", view);
            string build = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "Splash.png", "new.xml" })
                if (!File.Exists(Path.Combine(Application.StartupPath, file)))
                    File.Copy(Path.Combine(build, file), Path.Combine(Application.StartupPath, file));
            if (Errors == null)
            {
                Errors = new System.Collections.Generic.List<Exception>();
                Application.ThreadException += (s, e) => Errors.Add(e.Exception);
            }
            Errors.Clear();
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action; each form that opens over the main window meanwhile (a dialog or a message
        /// box) is handed to answer, which fills it and closes it.
        /// </summary>
        public static void Answering(Form main, Action<Form> answer, Action action)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            System.Collections.Generic.List<Form> seen = new System.Collections.Generic.List<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != main && open.Visible && open.Modal && !seen.Contains(open))
                    {
                        // The answer runs after the tick, so that a further dialog it opens is met
                        // by a later tick. What it throws, or the handlers it clicks, is kept in
                        // Errors, since BeginInvoke hands it to no one.
                        seen.Add(open);
                        main.BeginInvoke((Action)(() =>
                        {
                            try { answer(open); }
                            catch (Exception ex) { Errors.Add(ex); }
                        }));
                        return;
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Opens the menus as a person does before a click (which sets what is enabled), then clicks the item.
        /// </summary>
        public static void Menu(Form1 form, string item)
        {
            Call(form, "mnEdit_DropDownOpening", null, EventArgs.Empty);
            Get<ToolStripItem>(form, item).PerformClick();
            Application.DoEvents();
        }

        public static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c)) return c;
                Control inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        public static void Click(Form form, string button)
        {
            ((Button)Find(form, c => c is Button && c.Text == button)).PerformClick();
        }

        /// <summary>
        /// Fills a file dialog with a path and a file type, and confirms it.
        /// </summary>
        public static void ChooseFile(Form dialog, string path, int type = 0)
        {
            ComboBox types = (ComboBox)Find(dialog, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList);
            if (types != null && types.Items.Count > type) types.SelectedIndex = type;
            Find(dialog, c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)Find(dialog, c => c is Button && (c.Text == "Open" || c.Text == "Save"))).PerformClick();
        }

        /// <summary>
        /// The message of a message box.
        /// </summary>
        public static string Message(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? box.Text : (string)f.GetValue(box);
        }

        public static DataGridView Grid(Form1 form)
        {
            return Get<DataGridView>(Get<object>(form, "dataSheets"), "grid");
        }

        /// <summary>
        /// Types a value into a cell of the data sheet (0-based row and column).
        /// </summary>
        public static void Type(Form1 form, int row, int col, string value)
        {
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid[col, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// Prints from a print preview as its print button does, with the standard controller,
        /// and closes it.
        /// </summary>
        public static void PrintFromPreview(PrintPreviewDialog preview)
        {
            preview.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
            preview.Document.Print();
            preview.Close();
        }

        /// <summary>
        /// Waits for the PDF printer to write a page file newer than since; the file, or null.
        /// </summary>
        public static string PrintedSince(DateTime since)
        {
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            for (int i = 0; i < 150; i++)
            {
                if (Directory.Exists(pdfs))
                    foreach (string f in Directory.GetFiles(pdfs, "*.pdf"))
                        if (File.GetLastWriteTimeUtc(f) > since && new FileInfo(f).Length > 0)
                            return f;
                System.Threading.Thread.Sleep(200);
            }
            return null;
        }
    }
}
