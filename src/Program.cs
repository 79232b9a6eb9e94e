/*
 * Starts the program: turns on visual styles and the default text rendering, then runs Form1 on a
 * single-threaded message loop.
 */
using System;
using System.Windows.Forms;

namespace Project
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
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
