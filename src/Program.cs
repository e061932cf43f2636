namespace PlistForensicsAnalyzer_Winform
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The program's start: runs the main window on a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
