using System;
using System.Windows.Forms;

namespace Lanrato
{
    static class Program
    {
        /// <summary>
        /// The main entry point: the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
