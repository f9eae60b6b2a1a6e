/*
 * Downloads url to path, then runs the file. Load starts an asynchronous WebClient download kept
 * in wc. Progress events update the bar and the label. The completion handler disposes wc, closes
 * the window, and starts the file only when no error was reported.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;

namespace FlashUpdate
{
    /// <summary>
    /// 下载新版本软件：显示下载进度，下载完成后关闭窗口并运行下载的程序。
    /// </summary>
    public partial class DownLoadForm : Form
    {
        private string url;
        private string path;
        private WebClient wc;

        public DownLoadForm(string url, string path)
        {
            InitializeComponent();
            this.url = url;
            this.path = path;
        }

        private void DownLoadForm_Load(object sender, EventArgs e)
        {
            wc = new WebClient();
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
            // The call returns at once. Because it is started on the UI thread, both handlers are
            // raised back on that thread, so they can set the controls directly.
            wc.DownloadFileAsync(new Uri(url), path);
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            labProgress.Text = "已下载 " + e.ProgressPercentage + "%";
        }

        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            wc.Dispose();
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "下载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            progressBar1.Value = 100;
            this.Close();
            try
            {
                // This runs after Close, so the window is already gone. A failure to start the
                // file only shows a message.
                Process.Start(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法运行下载的程序：" + ex.Message, "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
