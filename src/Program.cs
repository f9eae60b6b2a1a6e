/*
 * Starts the application. It joins the command-line arguments into one string and records it as a
 * file to open if such a file exists, or otherwise as the executable name, then runs RebarForm.
 */
using System;
using System.Windows.Forms;
using System.IO;
using 钢筋检测分析软件.Properties;

namespace 钢筋检测分析软件
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string commandLine = string.Empty;

            // Reset to empty so the value is never null, even when no argument is given.
            PublicData.DoubleClickFilePath = "";
            if (args != null && args.Length > 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    commandLine = commandLine + " " + args[i];
                }
                // Each argument is prefixed with a space, so for two arguments "a" and "b" the
                // loop builds " a b" and Trim leaves "a b".
                commandLine = commandLine.Trim();
                var fi = new FileInfo(commandLine);
                if (fi.Exists)
                {
                    PublicData.DoubleClickFilePath = fi.FullName;
                }
                else
                {
                    PublicData.exeName = commandLine.Trim();
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RebarForm());
        }
    }
}
