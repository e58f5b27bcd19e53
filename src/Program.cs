/*
 * Entry point that runs Form1 as the main window on the Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApp_教えて_天気予報情報__20190228
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
