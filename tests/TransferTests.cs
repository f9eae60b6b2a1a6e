/*
 * Runs the 数据传输 menu command end to end against a Python instrument process, then checks the
 * records decoded into PublicData's static lists, the form's tree and its save prompt. The process
 * serves a prepared byte dump over a port whose path is passed through REBAR_INSTRUMENT_PORT. Dump
 * assembles the byte layouts and FullDump chains one record of every kind. StartInstrument writes
 * the dump to a temp folder and launches the process. Transfer opens the dialog through the menu
 * and clicks its start button, answering and capturing every message box. PublicData and the
 * environment variable are process-wide, so the constructor and Dispose reset them around each
 * test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace 钢筋检测分析软件.Tests
{
    /// <summary>
    /// 数据传输 against the instrument stand-in (stubs/Instrument/instrument.py) on a pseudo-terminal,
    /// found through REBAR_INSTRUMENT_PORT by the device-list stand-in.
    /// </summary>
    public class TransferTests : IDisposable
    {
        /// <summary>
        /// Timestamp written into every record as seconds since 1970; the main test expects each
        /// TestDate to be this value converted to local time.
        /// </summary>
        const uint T = 1700000000;
        /// <summary>
        /// A fresh folder for each test instance, so dumps and port paths of different tests do not
        /// collide; Dispose deletes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "rebar-transfer-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by StartInstrument and null in tests that never start a process, which Dispose
        /// allows for.
        /// </summary>
        Process instrument;

        public TransferTests()
        {
            Directory.CreateDirectory(dir);
            // Cleared first so a port left from an earlier test cannot be found by the menu
            // command; EmptyOrMissingInstrumentChangesNothing relies on no port being set.
            Environment.SetEnvironmentVariable("REBAR_INSTRUMENT_PORT", null);
            // Each public PublicData field holding a list is emptied so the Single() checks see
            // only this test's records; null or non-list values are skipped by the as-cast.
            foreach (var f in typeof(PublicData).GetFields())
                (f.GetValue(null) as IList)?.Clear();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("REBAR_INSTRUMENT_PORT", null);
            // HasExited is checked because killing a process that has already ended throws.
            if (instrument != null && !instrument.HasExited)
                instrument.Kill();
            // The recursive delete removes the dump and the port file together.
            Directory.Delete(dir, true);
        }

        /// <summary>Bytes in the layout ConvertData reads (little-endian words).</summary>
        class Dump
        {
            readonly List<byte> bytes = new List<byte>();
            /// <summary>
            /// Each value is cut to its low byte by the cast, so B(0x88, 0xA0) appends exactly two
            /// bytes.
            /// </summary>
            public Dump B(params int[] v) { bytes.AddRange(v.Select(x => (byte)x)); return this; }
            /// <summary>
            /// Each value becomes two bytes through BitConverter, low byte first on a little-endian
            /// host; for example, W(300) appends 0x2C then 0x01.
            /// </summary>
            public Dump W(params int[] v) { foreach (int x in v) bytes.AddRange(BitConverter.GetBytes((ushort)x)); return this; }
            /// <summary>
            /// Four bytes for a uint, in the same host byte order.
            /// </summary>
            public Dump D(uint v) { bytes.AddRange(BitConverter.GetBytes(v)); return this; }
            /// <summary>
            /// One byte per character, so the four-character test names take four bytes each.
            /// </summary>
            public Dump S(string s) { bytes.AddRange(Encoding.ASCII.GetBytes(s)); return this; }
            public byte[] ToArray() { return bytes.ToArray(); }

            // 常规/规程/剖面/精细: mark, tag, time, name, index, via, end, scan time, count, scan type,
            // 板/梁, diameter index, spare, cover, frequency, range, gain, rebar type.
            public Dump Line(int mark, string name, int index, int end, int count, int type, int diam, int thick, int rebar)
            {
                // Only the parameters vary and the rest are fixed zeros or T, so with a
                // four-character name every call appends the same number of bytes.
                return B(0x88, mark).W(1).D(T).S(name).W(index, 0, end, 0, count).B(0, type, diam, 0, thick, 0).W(0).B(0, rebar);
            }

            // 网格/图像: mark, tag, time, name, index, via, end, end Y, count, scan type, 板/梁,
            // diameter indexes, covers, count Y, frequency (网格) or area (图像), rebar type.
            public Dump Area(int mark, string name, int index, int end, int endY, int count, int type, int diam, int diamY, int thick, int thickY, int countY, int extra)
            {
                // Unlike Line, endY, diamY and thickY fill slots that Line leaves zero, and countY
                // takes the word Line writes as 0. The last two bytes are extra and then a zero
                // rebar type.
                return B(0x88, mark).W(1).D(T).S(name).W(index, 0, end, endY, count).B(0, type, diam, diamY, thick, thickY).W(countY).B(extra, 0);
            }

            // Measurement record types 0-4: count, spare end, type, 板/梁, 楼号 3, 楼层 12, name,
            // diameter index, second index (Y for 网格), test time, time, index, depth, cover index,
            // cover, fourth (via, cover Y or range), end, last (scan time or end Y).
            public Dump Test(int count, int kind, int type, string name, int index, int diam, int diamY, int thick, int fourth, int end, int last)
            {
                // In FullDump each call is followed by exactly count words of point data, for
                // example Test(3, ...) then W(24, 27, 31).
                return W(count, 0).B(kind, type, 3, 12).S(name).B(diam, diamY).W(0).D(T).W(index).B(0, 0, thick, fourth).W(end, last);
            }
        }

        /// <summary>One record of each kind ConvertData decodes.</summary>
        static byte[] FullDump()
        {
            // The chain is a header, a 0xB0 block with two 32-bit values, five measurement
            // records, the 平面 record, six scan records and a 0x99 0xAA trailer. The 精细 record is
            // followed by a 0xB1 block of ten wave words, and the 图像 record by two 0xB1 row blocks
            // split by 0xC5 0xC5.
            return new Dump().B(0x88, 0xA0)
                .B(0xB0, 0x01).D(1).D(6).B(0xB0, 0x02)
                .Test(3, 0, 0, "THCK", 15, 4, 0, 25, 0, 300, 0).W(24, 27, 31)
                .Test(4, 1, 1, "DIAM", 16, 7, 0, 30, 0, 400, 0).W(120, 16, 250, 18)
                .Test(6, 2, 0, "LINE", 17, 5, 0, 20, 0, 500, 0).W(99, 21, 22, 99, 100, 200)
                .Test(12, 3, 0, "GRDC", 18, 3, 6, 25, 30, 600, 700).W(9, 9, 26, 100, 27, 200, 0, 0, 31, 150, 33, 300)
                .Test(6, 4, 1, "PRFC", 19, 2, 0, 15, 0, 800, 0).W(9, 14, 17, 9, 80, 160)
                // 平面: area byte 2 (Area_Id 0), cover index, covers, ends, scan time, count Y; 3 rows of one pair
                .W(11, 0).B(5, 1, 3, 12).S("PLAN").B(8, 9).W(0).D(T).W(20).B(2, 0, 35, 40).W(900, 950, 0, 60).W(1, 50, 36, 1, 70, 38, 1, 90, 41)
                .Line(0xA1, "CG__", 7, 1000, 6, 0, 9, 28, 0).W(30, 26, 29, 100, 200, 300)
                .Line(0xA2, "GC__", 8, 1100, 4, 1, 10, 30, 1).W(24, 28, 30, 32)
                .Area(0xA3, "WG__", 9, 1200, 1300, 4, 0, 4, 5, 25, 30, 4, 0).W(27, 29, 100, 200, 31, 33, 150, 300)
                .Line(0xA4, "PM__", 10, 1400, 4, 0, 3, 20, 0).W(20, 22, 50, 90)
                .Line(0xA5, "JX__", 11, 20, 4, 1, 6, 35, 1).W(36, 38, 40, 80).B(0x88, 0xB1).W(Enumerable.Range(10, 10).ToArray())
                .Area(0xA6, "TX__", 12, 1500, 1600, 0, 0, 9, 9, 25, 25, 0, 0)
                .B(0xB1, 0xB1).W(0, 500, 2, 25, 27, 100, 200).B(0xC5, 0xC5).B(0xB1, 0xB1).W(2, 600, 1, 30, 150)
                .B(0x99, 0xAA).ToArray();
        }

        void StartInstrument(byte[] dump)
        {
            // Walks up from the test binaries' folder until the script path resolves; TrimEnd('/')
            // makes GetDirectoryName drop a whole folder rather than only a trailing slash.
            string script = "stubs/Instrument/instrument.py", root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, script)))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // The dump reaches the process as a file, and the port path names the file the process
            // is expected to create.
            string dumpPath = Path.Combine(dir, "dump.bin"), port = Path.Combine(dir, "port");
            File.WriteAllBytes(dumpPath, dump);
            // Standard output is redirected so the main test can read what the process printed
            // once it is killed.
            instrument = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, script) + " " + dumpPath + " " + port)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls up to 50 times at 100 ms, about five seconds, for the port file to appear; the
            // variable is set whether or not it did.
            for (int i = 0; i < 50 && !File.Exists(port); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("REBAR_INSTRUMENT_PORT", port);
        }

        /// <summary>Threads on which the dialog's progress text was changed.</summary>
        readonly List<Thread> labelThreads = new List<Thread>();

        /// <summary>数据传输 as the menu runs it, 传输 clicked; returns the dialog.</summary>
        DataTransfer Transfer(RebarForm form, List<string> messages)
        {
            // Assigned inside the Answer callback, so it stays null if the dialog never appeared.
            DataTransfer shown = null;
            // Every message box is answered OK and its text appended to messages for the caller to
            // assert on.
            using (TestUtil.MessageBoxes(DialogResult.OK, messages))
            using (TestUtil.Answer(f => f is DataTransfer, f =>
            {
                shown = (DataTransfer)f;
                // Records the thread of each progress text change; the list is locked because a
                // change could come from any thread the transfer uses.
                TestUtil.Get<Label>(f, "labTransInfo").TextChanged += delegate { lock (labelThreads) labelThreads.Add(Thread.CurrentThread); };
                // Closes the dialog after 20 seconds if the transfer has not finished, so a
                // stalled exchange fails the test instead of hanging it; a Forms timer ticks on
                // the UI thread that owns the dialog.
                var guard = new System.Windows.Forms.Timer { Interval = 20000 };
                guard.Tick += delegate { guard.Stop(); f.Close(); };
                guard.Start();
                // Starts the transfer as the 传输 button would, once the dialog is up.
                TestUtil.Call(f, "btnStartTrans_Click", f, EventArgs.Empty);
            }))
                TestUtil.Call(form, "数据传输ToolStripMenuItem_Click", form, EventArgs.Empty);
            return shown;
        }

        static string Head(DataNormal d)
        {
            // Joins the fields with "|" so a whole header is checked in one assertion; empty
            // fields show as adjacent bars, for example 板||14 when RebarType is empty.
            return string.Join("|", d.Name, d.ScanType, d.Type, d.RebarType, d.SetDiam, d.SetThick, d.FinalPosition, d.Description);
        }

        static string Pts(IEnumerable<PointInfo> points)
        {
            // Each point is written as number:thick@position; for example, the 厚度 record's first
            // point is 0:24@0.
            return string.Join(" ", points.Select(p => p.PointNum + ":" + p.Thick + "@" + p.Position));
        }

        static IEnumerable<string> Texts(TreeNodeCollection nodes)
        {
            // Flattens the tree depth-first, each node's text before its children's, so a record
            // name at any depth is found.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n.Nodes)));
        }

        [Fact]
        public void TransferDecodesEveryRecordKindShowsThemAndAsksToSave()
        {
            StartInstrument(FullDump());
            var form = new RebarForm();
            var messages = new List<string>();

            DataTransfer dt = Transfer(form, messages);

            // OK with no message boxes means the whole dump was accepted.
            Assert.Equal(DialogResult.OK, dt.DialogResult);
            Assert.Empty(messages);
            // The data arrives on the port's own thread; the progress text changes on the UI thread only.
            Assert.Equal("正在传输数据，请稍后...", TestUtil.Get<Label>(dt, "labTransInfo").Text);
            // Every recorded change must have happened on this test thread, which runs the dialog.
            Assert.All(labelThreads, t => Assert.Same(Thread.CurrentThread, t));
            // Killing the process first ends its output stream so ReadToEnd returns; the output
            // must include today's date after "time ".
            instrument.Kill();
            Assert.Contains("time " + DateTime.Now.ToString("yyyy-MM-dd"), instrument.StandardOutput.ReadToEnd());

            var thick = PublicData.listDataThick.Single();
            // The name is the four ASCII characters plus the index in four digits, so THCK and 15
            // give THCK0015. Measurement records have no rebar type and take 楼号 3 and 楼层 12 as
            // their description.
            Assert.Equal("THCK0015|厚度测试|板||14|25|300|楼号:3 楼层:12", Head(thick));
            Assert.Equal("0:24@0 1:27@0 2:31@0", Pts(thick.PointList));
            var diam = PublicData.listDataDiam.Single();
            Assert.Equal("DIAM0016|直径测试|梁||20|30|400|楼号:3 楼层:12", Head(diam));
            // Diameter data is read as position and value pairs, so W(120, 16, 250, 18) gives
            // 0:16@120 1:18@250.
            Assert.Equal("0:16@120 1:18@250", Pts(diam.PointList));
            var line = PublicData.listDataLine.Single();
            Assert.Equal("LINE0017|单线测试|板||16|20|500|楼号:3 楼层:12", Head(line));
            // The six words form a block of values and a block of positions, each led by one word
            // that is not a point; 21 and 22 pair with 100 and 200 and are numbered from 1.
            Assert.Equal("1:21@100 2:22@200", Pts(line.PointList));
            var gridC = PublicData.listDataGridC.Single();
            Assert.Equal("GRDC0018|网格扫描|板||12|25|600|楼号:3 楼层:12", Head(gridC));
            Assert.Equal("18 30 700", gridC.SetDiamY + " " + gridC.SetThickY + " " + gridC.FinalPositionY);
            // In the twelve words, the (0, 0) pair separates the X points before it from the Y
            // points after it; the leading (9, 9) pair is not a point.
            Assert.Equal("1:26@100 2:27@200", Pts(gridC.PointList));
            Assert.Equal("1:31@150 2:33@300", Pts(gridC.PointListY));
            var profC = PublicData.listDataProfileC.Single();
            Assert.Equal("PRFC0019|剖面扫描|梁||10|15|800|楼号:3 楼层:12", Head(profC));
            Assert.Equal("1:14@80 2:17@160", Pts(profC.PointList));
            var plane = PublicData.listDataPlane.Single();
            Assert.Equal("PLAN0020|平面测试|梁||22|35|900|楼号:3 楼层:12", Head(plane));
            Assert.Equal("25 40 950 4", plane.SetDiamY + " " + plane.SetThickY + " " + plane.FinalPositionY + " " + plane.RowsCnt);
            // Each triple (1, position, value) becomes a one-point row at RowfinalPos 60: the
            // first two go to PointsRowList and the third to PointsRowListY.
            Assert.Equal(new[] { "60 0:36@50", "60 0:38@70" }, plane.PointsRowList.Select(r => r.RowfinalPos + " " + Pts(r.PointList)));
            Assert.Equal(new[] { "60 0:41@90" }, plane.PointsRowListY.Select(r => r.RowfinalPos + " " + Pts(r.PointList)));

            var nor = PublicData.listDataNormal.Single();
            // Scan names drop the trailing underscores before the index, so CG__ and 7 give
            // CG0007; these records carry a rebar type and an empty description.
            Assert.Equal("CG0007|常规扫描|板|螺纹钢|25|28|1000|", Head(nor));
            Assert.Equal("0:30@100 1:26@200 2:29@300", Pts(nor.PointList));
            var jgj = PublicData.listDataJGJ.Single();
            Assert.Equal("GC0008|规程扫描|梁|圆钢|28|30|1100|", Head(jgj));
            // Each 规程 point holds two readings and their average: (24, 28) gives 26 and (30, 32)
            // gives 31.
            Assert.Equal(new[] { "24 28 26", "30 32 31" }, jgj.PointJGJList.Select(p => p.Thick1 + " " + p.Thick2 + " " + p.Thick));
            var grid = PublicData.listDataGrid.Single();
            Assert.Equal("WG0009|网格扫描|板|螺纹钢|14|25|1200|", Head(grid));
            Assert.Equal("16 30 1300", grid.SetDiamY + " " + grid.SetThickY + " " + grid.FinalPositionY);
            Assert.Equal("0:27@100 1:29@200", Pts(grid.PointList));
            Assert.Equal("0:31@150 1:33@300", Pts(grid.PointListY));
            var prof = PublicData.listDataProfile.Single();
            Assert.Equal("PM0010|剖面扫描|板|螺纹钢|12|20|1400|", Head(prof));
            Assert.Equal("0:20@50 1:22@90", Pts(prof.PointList));
            var signal = PublicData.listDataSignal.Single();
            Assert.Equal("JX0011|精细扫描|梁|圆钢|18|35|20|", Head(signal));
            Assert.Equal("0:36@40 1:38@80", Pts(signal.PointList));
            // The ten words after the 0xB1 block following the 精细 record become its wave, 10
            // through 19.
            Assert.Equal(Enumerable.Range(10, 10), signal.WaveList);
            var image = PublicData.listDataImage.Single();
            Assert.Equal("TX0012|图像扫描|板|螺纹钢|25|25|1500|", Head(image));
            Assert.Equal("25 25 1600 4", image.SetDiamY + " " + image.SetThickY + " " + image.FinalPositionY + " " + image.RowsCnt);
            // 图像 rows come from the 0xB1 blocks after the record; W(2, 600, 1, 30, 150) gives row
            // position 600 with one point of 30 at 150.
            Assert.Equal(new[] { "500 0:25@100 1:27@200" }, image.PointsRowList.Select(r => r.RowfinalPos + " " + Pts(r.PointList)));
            Assert.Equal(new[] { "600 0:30@150" }, image.PointsRowListY.Select(r => r.RowfinalPos + " " + Pts(r.PointList)));

            var all = new DataNormal[] { thick, diam, line, gridC, profC, plane, nor, jgj, grid, prof, signal, image };
            // The expected text is T seconds after the epoch in local time, formatted with the
            // default DateTime.ToString format that TestDate is compared with.
            string date = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(T).ToString();
            Assert.All(all, d => Assert.Equal(date, d.TestDate));
            // The tree has one 网格 and one 剖面 folder, each showing the list the panels show (C).
            var tree = Texts(TestUtil.Get<TreeView>(form, "treeViewMenu").Nodes).ToList();
            // Every decoded name except grid's and prof's must appear among the node texts.
            Assert.All(all.Except(new DataNormal[] { grid, prof }), d => Assert.Contains(d.Name, tree));
            TreeView view = TestUtil.Get<TreeView>(form, "treeViewMenu");
            // The first child of the folder named form.gridNodeName is selected through the
            // AfterSelect handler.
            TreeNode gridNode = view.Nodes[form.gridNodeName].Nodes[0];
            TestUtil.Call(form, "treeViewMenu_AfterSelect", view, new TreeViewEventArgs(gridNode));
            Assert.Equal(gridNode.Text, TestUtil.Get<TextBox>(form, "txtName").Text);
            // The title stays the bare software name, since a transfer gives the form no file.
            Assert.Equal(form.softName, form.Text);

            // Answering No to the save question means nothing is written; the prompt text shows
            // that the transfer marked the data as modified.
            using (TestUtil.MessageBoxes(DialogResult.No, messages))
                TestUtil.Call(form, "RebarForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Contains("文件已修改\r\n是否保存文件？", messages);
        }

        [Fact]
        public void GridMeasurementWithoutAZeroPairHasXPointsOnly()
        {
            // A single 网格 measurement of six words with no (0, 0) pair after the leading (9, 9).
            StartInstrument(new Dump().B(0x88, 0xA0).B(0xB0, 0x01).D(1).D(1).B(0xB0, 0x02)
                .Test(6, 3, 0, "GRDC", 18, 3, 6, 25, 30, 600, 700).W(9, 9, 26, 100, 27, 200)
                .B(0x99, 0xAA).ToArray());
            var messages = new List<string>();

            Assert.Equal(DialogResult.OK, Transfer(new RebarForm(), messages).DialogResult);

            var gridC = PublicData.listDataGridC.Single();
            Assert.Equal("1:26@100 2:27@200", Pts(gridC.PointList));
            // Without the separator, every pair stays in PointList.
            Assert.Empty(gridC.PointListY);
        }

        [Fact]
        public void AFirstChunkOfFourBytesWaitsForTheRestOfTheTransfer()
        {
            byte[] dump = FullDump();
            var messages = new List<string>();
            using (var dt = new DataTransfer())
            using (TestUtil.MessageBoxes(DialogResult.OK, messages))
            {
                // This first chunk has the same four-byte length as the empty-instrument answer in
                // EmptyOrMissingInstrumentChangesNothing; DialogResult None shows it was not
                // treated as a complete reply.
                PublicData.listByteData.AddRange(dump.Take(4));
                TestUtil.Call(dt, "ReceiveAndProcessingDataFromCOM");
                Assert.Equal(DialogResult.None, dt.DialogResult);
                // The rest completes the dump; the second call decodes everything and closes the
                // dialog with OK.
                PublicData.listByteData.AddRange(dump.Skip(4));
                TestUtil.Call(dt, "ReceiveAndProcessingDataFromCOM");
                Assert.Equal(DialogResult.OK, dt.DialogResult);
            }
            Assert.Empty(messages);
            // Only FullDump's CG record is checked, as proof that the whole dump was decoded.
            Assert.Equal("CG0007", PublicData.listDataNormal.Single().Name);
        }

        [Fact]
        public void EmptyOrMissingInstrumentChangesNothing()
        {
            var form = new RebarForm();
            form.Text = "old.zgjy";
            PublicData.listDataNormal.Add(new DataNormal { Name = "OLD" });
            // This is taken after OLD is added; the end of the test expects IsDataChanged to be
            // false against this state.
            form.sourceData.CloneListData();
            var messages = new List<string>();

            // No instrument configured (and none plugged in): the dialog closes on loading.
            using (TestUtil.MessageBoxes(DialogResult.OK, messages))
                TestUtil.Call(form, "数据传输ToolStripMenuItem_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "没有发现仪器，请检查数据线连接！" }, messages);

            // An instrument with nothing stored answers 4 bytes.
            messages.Clear();
            // The header bytes followed directly by the trailer, with no records between them.
            StartInstrument(new Dump().B(0x88, 0xA0, 0x99, 0xAA).ToArray());
            // Cancel comes with the 仪器中没有数据 message; the old list, title and changed flag must be
            // untouched afterwards.
            Assert.Equal(DialogResult.Cancel, Transfer(form, messages).DialogResult);
            Assert.Equal(new[] { "仪器中没有数据！" }, messages);

            Assert.Equal("OLD", PublicData.listDataNormal.Single().Name);
            Assert.Equal("old.zgjy", form.Text);
            Assert.False((bool)TestUtil.Call(form, "IsDataChanged"));
        }
    }
}
