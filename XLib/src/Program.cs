using System;
using System.Windows.Forms;

namespace XLib {
    static class Program {
        /// <summary>
        /// A .xlb path given on the command line (the file association passes %1) is opened once
        /// the window is shown.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
