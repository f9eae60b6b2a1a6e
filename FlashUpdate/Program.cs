/*
 * Entry point: enables visual styles and sets the text rendering default, which must happen before
 * any window exists, then runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace FlashUpdate
{
    static class Program
    {
        /// <summary>
        /// 仪器升级程序，由主程序的“仪器升级”菜单启动。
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
