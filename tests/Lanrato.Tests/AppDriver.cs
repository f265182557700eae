using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lanrato;

namespace Lanrato.Tests
{
    /// <summary>
    /// Starts the main window as Main does, reaches its parts, and answers the dialogs it opens.
    /// </summary>
    internal static class AppDriver
    {
        /// <summary>
        /// Form1 reads Splash.png and new.xml beside the running program; under the test host that
        /// is the host's folder, so they are put there from the program's build.
        /// </summary>
        public static Form1 Start()
        {
            string build = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "Splash.png", "new.xml" })
                if (!File.Exists(Path.Combine(Application.StartupPath, file)))
                    File.Copy(Path.Combine(build, file), Path.Combine(Application.StartupPath, file));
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
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != main && open.Visible && open.Modal)
                    {
                        timer.Stop();
                        answer(open);
                        timer.Start();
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
        /// The text of a message box's form, whatever control holds it.
        /// </summary>
        public static string TextOf(Control form)
        {
            string text = form.Text;
            foreach (Control c in form.Controls)
                text += "\n" + TextOf(c);
            return text;
        }
    }
}
