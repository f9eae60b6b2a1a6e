/*
 * Stores the update address in one text file under the user's ApplicationData folder. Reading
 * trims the content and falls back to Form1.urlDefault only when the file does not exist.
 */
using System;
using System.IO;

namespace FlashUpdate
{
    /// <summary>
    /// 升级网址的保存与读取：一行文本，存在当前用户的应用程序数据目录中。
    /// </summary>
    public class URL
    {
        private static string urlFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FlashUpdateUrl.txt");

        /// <summary>
        /// 读取保存的升级网址，没有保存过时返回默认网址。
        /// </summary>
        public static string ReadSetUrl()
        {
            string url = Form1.urlDefault;
            if (File.Exists(urlFile))
            {
                // An existing but empty file gives an empty string, not the default.
                url = File.ReadAllText(urlFile).Trim();
            }
            return url;
        }

        public static void SaveSetUrl(string url)
        {
            File.WriteAllText(urlFile, url);
        }
    }
}
