/*
 * Tests the update features: the version comparison, where the update-site address is stored, and
 * the 本软件升级 menu command against a local HTTP site. Serve publishes a temp folder under /update/
 * on a free loopback port, and SaveThroughServer stores that address by pressing OK in the Server
 * dialog. NewForm names the program the way the site's files are named before the menu is run. The
 * saved address lives in one shared file under ApplicationData, so each test keeps its old content
 * and Restore writes it back or deletes it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FlashUpdate;
using Xunit;

namespace 钢筋检测分析软件.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// The address file written by the Server dialog; tests delete or overwrite it, then
        /// restore it.
        /// </summary>
        static readonly string UrlFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FlashUpdateUrl.txt");
        /// <summary>
        /// Name of the program on the update site; verSoft.cfg lines pair it with a version as
        /// name:version.
        /// </summary>
        const string ExeName = "钢筋扫描仪分析软件-melvavo.exe";

        [Fact]
        public void IsCompareVer_OnlyNewerVersionCounts()
        {
            RebarForm form = new RebarForm();
            Assert.True((bool)TestUtil.Call(form, "IsNewerVersion", "v3.2.4", "v3.2.3"));
            // A capital V still parses, and 4.0.0 is newer than 3.2.3 on the first number.
            Assert.True((bool)TestUtil.Call(form, "IsNewerVersion", "V4.0.0", "v3.2.3"));
            // 3.1.9 is older although its last number is higher, so the parts count from left to
            // right.
            Assert.False((bool)TestUtil.Call(form, "IsNewerVersion", "v3.1.9", "v3.2.3"));
            Assert.False((bool)TestUtil.Call(form, "IsNewerVersion", "v3.2.3", "v3.2.3"));
        }

        [Fact]
        public void ReadSetUrl_SavedByServerOrDefault()
        {
            string old = File.Exists(UrlFile) ? File.ReadAllText(UrlFile) : null;
            try
            {
                // With the file deleted, both readers fall back to Form1.urlDefault.
                File.Delete(UrlFile);
                Assert.Equal(Form1.urlDefault, URL.ReadSetUrl());
                Assert.Equal(Form1.urlDefault, RebarForm.ReadConfigUrl());

                // The address must round-trip from the dialog's save to URL.ReadSetUrl.
                SaveThroughServer("http://127.0.0.1:8123/update");
                Assert.Equal("http://127.0.0.1:8123/update", URL.ReadSetUrl());
            }
            finally
            {
                Restore(old);
            }
        }

        [Fact]
        public void 本软件升级_OffersAndDownloadsNewerVersion()
        {
            string old = File.Exists(UrlFile) ? File.ReadAllText(UrlFile) : null;
            string site = Path.Combine(Path.GetTempPath(), "updsite" + Guid.NewGuid().ToString("N"));
            // Where the download is expected to land; it is deleted first so an earlier file
            // cannot pass the byte comparison.
            string downloaded = Path.GetTempPath() + PublicData.exeName;
            Directory.CreateDirectory(Path.Combine(site, "soft"));
            File.WriteAllText(Path.Combine(site, "soft", "verSoft.cfg"), ExeName + ":v3.2.4\r\n");
            // not a program: starting it after the download fails harmlessly
            byte[] body = Encoding.ASCII.GetBytes(new string('x', 100000));
            File.WriteAllBytes(Path.Combine(site, "soft", ExeName), body);
            File.Delete(downloaded);
            int port;
            HttpListener server = Serve(site, out port);
            try
            {
                SaveThroughServer("http://127.0.0.1:" + port + "/update");
                RebarForm form = NewForm();
                List<string> texts = new List<string>();
                using (TestUtil.MessageBoxes(DialogResult.Yes, texts))
                {
                    // Yes accepts the offer, and the byte check right after shows the download is
                    // complete when this call returns.
                    TestUtil.Call(form, "本软件升级ToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                Assert.Equal("发现新版本软件v3.2.4，是否更新软件！", texts[0]);
                Assert.Equal(body, File.ReadAllBytes(downloaded));
                // Mono refuses to start a plain file: DownLoadForm reports it
                Assert.Equal(2, texts.Count);
                Assert.StartsWith("无法运行下载的程序：", texts[1]);
            }
            finally
            {
                server.Stop();
                Directory.Delete(site, true);
                File.Delete(downloaded);
                Restore(old);
            }
        }

        [Fact]
        public void 本软件升级_UpToDateOrSiteDown()
        {
            string old = File.Exists(UrlFile) ? File.ReadAllText(UrlFile) : null;
            string site = Path.Combine(Path.GetTempPath(), "updsite" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "soft"));
            File.WriteAllText(Path.Combine(site, "soft", "verSoft.cfg"), ExeName + ":v3.2.3\r\n");
            int port;
            HttpListener server = Serve(site, out port);
            try
            {
                SaveThroughServer("http://127.0.0.1:" + port + "/update");
                RebarForm form = NewForm();
                List<string> texts = new List<string>();
                using (TestUtil.MessageBoxes(DialogResult.Yes, texts))
                {
                    TestUtil.Call(form, "本软件升级ToolStripMenuItem_Click", null, EventArgs.Empty);
                    // Stopping the listener between the two checks makes the second request fail.
                    server.Stop();
                    TestUtil.Call(form, "本软件升级ToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                // The up-to-date check gives one message and the failed check gives the other.
                Assert.Equal(2, texts.Count);
                Assert.Equal("软件已经是最新版本！", texts[0]);
                Assert.StartsWith("检查更新失败：", texts[1]);
            }
            finally
            {
                // Close releases the listener that Stop already stopped.
                server.Close();
                Directory.Delete(site, true);
                Restore(old);
            }
        }

        static RebarForm NewForm()
        {
            RebarForm form = new RebarForm();
            // as RebarForm_Load names this program's file on the update site
            form.exeName = PublicData.exeName.Substring(0, PublicData.exeName.LastIndexOf(".")) + "-" + form.companyName + ".exe";
            return form;
        }

        static void SaveThroughServer(string url)
        {
            // The save happens in btnOK_Click, and the dialog is disposed right after.
            using (Server dlg = new Server())
            {
                TestUtil.Get<TextBox>(dlg, "txtUrl").Text = url;
                TestUtil.Call(dlg, "btnOK_Click", null, EventArgs.Empty);
            }
        }

        static void Restore(string old)
        {
            // null means no file existed before, so the test's file is removed rather than left
            // behind.
            if (old == null)
                File.Delete(UrlFile);
            else
                File.WriteAllText(UrlFile, old);
        }

        // the update site: folder served on a free loopback port
        static HttpListener Serve(string folder, out int port)
        {
            // Port 0 lets the system pick a free port, which is read back and released so
            // HttpListener can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/update/");
            listener.Start();
            // Requests are handled one at a time on a background thread, which does not keep the
            // test process alive.
            Thread t = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    // GetContext throws once the listener is stopped, which ends the loop.
                    try { c = listener.GetContext(); }
                    catch (Exception) { return; }
                    // The part after /update/ is unescaped so non-ASCII names such as ExeName
                    // match the files on disk; /update/soft/verSoft.cfg maps to soft/verSoft.cfg
                    // under folder.
                    string rel = Uri.UnescapeDataString(c.Request.Url.AbsolutePath).Substring("/update/".Length);
                    string file = Path.Combine(folder, rel.Replace('/', Path.DirectorySeparatorChar));
                    if (File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        // The length is set before writing so the client knows the size of the
                        // 100000-byte body.
                        c.Response.ContentLength64 = data.Length;
                        c.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                        c.Response.StatusCode = 404;
                    // Closing the response sends it, and the loop then waits for the next request.
                    c.Response.Close();
                }
            });
            t.IsBackground = true;
            t.Start();
            return listener;
        }
    }
}
