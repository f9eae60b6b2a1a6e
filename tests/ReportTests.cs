/*
 * Runs the Word and Excel report handlers of RebarForm on records placed in PublicData, then
 * checks the text copies those handlers write. Each test adds records, builds the tree and ticks
 * folder nodes through the AfterCheck handler, which sets ImportWordData.reportMode. Next it runs
 * a report handler while capturing console output, finds the printed path of the text copy, and
 * parses it into sheets and cells or reads its lines. Console.Out and the static lists are shared,
 * and the test assembly turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace 钢筋检测分析软件.Tests
{
    /// <summary>
    /// The Word and Excel reports: records are put in PublicData, the tree is built and ticked as a
    /// user would, the report handler runs, and the Office stand-ins' text copies are read back.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh form, and the
        /// constructor resets the static lists beforehand.
        /// </summary>
        readonly RebarForm form;
        readonly TreeView tree;

        public ReportTests()
        {
            // New empty lists keep records from other tests out of the tree. The 板 limits are set
            // because Rec and Points grade every point as 板, and reportMode starts at 0 so the
            // mode assertions only reflect what was ticked.
            PublicData.listDataNormal = new List<DataNormal>();
            PublicData.listDataJGJ = new List<DataJGJ>();
            PublicData.listDataGrid = new List<DataGrid>();
            PublicData.listDataProfile = new List<DataProfile>();
            PublicData.listDataSignal = new List<DataSignal>();
            PublicData.listDataImage = new List<DataImage>();
            PublicData.listDataThick = new List<DataThick>();
            PublicData.listDataDiam = new List<DataDiam>();
            PublicData.listDataLine = new List<DataLine>();
            PublicData.listDataGridC = new List<DataGridC>();
            PublicData.listDataProfileC = new List<DataProfileC>();
            PublicData.listDataPlane = new List<DataPlane>();
            PublicData.offsetPositiveBan = 8;
            PublicData.offsetNegativeBan = -5;
            ImportWordData.reportMode = 0;
            form = new RebarForm();
            tree = TestUtil.Get<TreeView>(form, "treeViewMenu");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        // Design cover 25 on a slab: -5..+8 passes.
        static T Rec<T>(string name, int[] thicks, int[] positions) where T : DataNormal, new()
        {
            // With design 25, covers 20, 30 and 40 give deviations -5, +5 and +15, so they are
            // graded 是, 是, 否. That makes NumPass 2, which the reports show as 66.67%.
            T d = new T { Name = name, ScanType = typeof(T).Name, Type = "板", SetThick = 25, SetDiam = 16, TestDate = "2024-05-06", DateCompletion = "", Description = "说明" + name };
            d.PointList = Points(thicks, positions);
            d.NumPass = d.PointList.Count(p => p.Qualified == 1);
            return d;
        }

        static List<PointInfo> Points(int[] thicks, int[] positions)
        {
            // The positions array is read by the same index as the thicks, so it needs at least as
            // many entries.
            return thicks.Select((t, i) => new PointInfo { PointNum = (i + 1).ToString(), Thick = t, Position = positions[i], Qualified = RebarForm.IsOrNotQualified("板", t - 25) }).ToList();
        }

        static T Grid<T>(string name) where T : DataGrid, new()
        {
            // The X points 24 and 26 both pass. On Y, 22 (-3) passes and 35 (+10) fails, so the Y
            // rate is 50.00%.
            T g = Rec<T>(name, new[] { 24, 26 }, new[] { 0, 200 });
            g.PointListY = Points(new[] { 22, 35 }, new[] { 50, 150 });
            return g;
        }

        /// <summary>
        /// Folders are looked up by node key. The check handler is called directly with a ByMouse
        /// action, as a user's click would trigger it.
        /// </summary>
        void ShowAndTick(params string[] folders)
        {
            TestUtil.Call(form, "ShowTreeViewData");
            foreach (string folder in folders)
            {
                foreach (TreeNode node in tree.Nodes[folder].Nodes)
                {
                    node.Checked = true;
                    TestUtil.Call(form, "treeViewMenu_AfterCheck", tree, new TreeViewEventArgs(node, TreeViewAction.ByMouse));
                }
            }
        }

        /// <summary>
        /// The finally block restores the previous writer even when the handler throws, so later
        /// tests keep their console.
        /// </summary>
        static string Capture(Action act)
        {
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                act();
            }
            finally
            {
                Console.SetOut(old);
            }
            return sw.ToString();
        }

        /// <summary>
        /// Runs the Excel handler; sheet name → cell address → value (and "merged" → merged areas).
        /// </summary>
        Dictionary<string, Dictionary<string, string>> RunExcel()
        {
            // The handler is given a null sender. If no workbook line is printed, the book stays
            // empty, which the image-only test relies on.
            string output = Capture(() => TestUtil.Call(form, "ExcelToolStripButton_Click", null, EventArgs.Empty));
            Dictionary<string, Dictionary<string, string>> book = new Dictionary<string, Dictionary<string, string>>();
            Match m = Regex.Match(output, @"Excel \(stand-in\) workbook \S+: (.+)");
            if (!m.Success)
                return book;
            Dictionary<string, string> sheet = null;
            // A "Sheet: " line starts a new sheet, and the 7 and 8 passed to Substring are the
            // prefix lengths. Cell lines before the first sheet are skipped.
            foreach (string line in File.ReadAllLines(m.Groups[1].Value.Trim()))
            {
                if (line.StartsWith("Sheet: "))
                    book[line.Substring(7)] = sheet = new Dictionary<string, string>();
                else if (line.StartsWith("merged: "))
                    sheet["merged"] = line.Substring(8);
                else if (sheet != null && Regex.IsMatch(line, @"^[A-Z]+\d+\t"))
                    sheet[line.Split('\t')[0]] = line.Split('\t')[1];
            }
            return book;
        }

        static void AssertCells(Dictionary<string, string> sheet, params string[] addressValue)
        {
            // The arguments come in address/value pairs. A missing address fails with a message
            // naming it, before the value is compared.
            for (int i = 0; i < addressValue.Length; i += 2)
            {
                Assert.True(sheet.ContainsKey(addressValue[i]), addressValue[i] + " is empty");
                Assert.Equal(addressValue[i + 1], sheet[addressValue[i]]);
            }
        }

        [Fact]
        public void ExcelMode1_NormalAndGrid_OneSheetEach_WithAveragesAndPassRate()
        {
            // Positions 100, 250 and 420 give an average spacing of (420-100)/2 = 160 and a first
            // gap of 150. The average cover is 30.
            PublicData.listDataNormal.Add(Rec<DataNormal>("板1", new[] { 20, 30, 40 }, new[] { 100, 250, 420 }));
            PublicData.listDataGrid.Add(Grid<DataGrid>("网格1"));
            ShowAndTick(form.norNodeName, form.gridNodeName);
            Assert.Equal(1, ImportWordData.reportMode);

            var book = RunExcel();

            // Sheets are named by their 1-based order and the record name.
            Assert.Equal(new[] { "1-板1", "2-网格1" }, book.Keys.ToArray());   // Sheet1 deleted
            AssertCells(book["1-板1"], "A1", "构件名称", "A2", "板1", "B2", "25", "C2", "30", "D2", "160", "E2", "66.67%",
                "A4", "1", "B4", "20", "C4", "100", "D4", "", "E4", "是", "D5", "150", "B6", "40", "E6", "否");
            // The grid's sheet gets an X/Y title row on top, so its summary is on row 3.
            var grid = book["2-网格1"];
            // The grid's X average is (24+26)/2 = 25 and its spacing is 200. On Y the spacing is
            // 100 and the average of 22 and 35 shows as 28.
            AssertCells(grid, "A1", "X方向数据", "F1", "Y方向数据", "A3", "网格1", "B3", "25", "C3", "25", "D3", "200", "E3", "100.00%",
                "H3", "28", "I3", "100", "J3", "50.00%", "B5", "24", "G5", "22", "G6", "35", "J6", "否");
            Assert.Contains("A1:E1", grid["merged"]);
            Assert.Contains("F1:J1", grid["merged"]);
        }

        [Fact]
        public void ExcelMode2_JGJ_FourPointsARow_NameWithDescription()
        {
            DataJGJ j1 = Rec<DataJGJ>("规程1", new int[0], new int[0]);
            j1.PointJGJList = Enumerable.Range(1, 5).Select(i => new PointJGJ { PointNum = i, Thick1 = 20 + i, Thick2 = 22 + i, Thick = 21 + i }).ToList();
            DataJGJ j2 = Rec<DataJGJ>("规程2", new int[0], new int[0]);
            j2.PointJGJList = new List<PointJGJ> { new PointJGJ { PointNum = 1, Thick1 = 30, Thick2 = 34, Thick = 32 } };
            PublicData.listDataJGJ.AddRange(new[] { j1, j2 });
            ShowAndTick(form.jgjNodeName);
            Assert.Equal(2, ImportWordData.reportMode);

            var sheet = RunExcel()["保护层厚度记录表"];

            // Each point takes three columns (the two readings, then the average), so point 4
            // starts at L. Five points fill two rows, which is why the name cell spans A4:A5,
            // while the one-point record spans A6 only.
            AssertCells(sheet, "A1", "构件名称和描述", "C3", "1", "E3", "平均",
                "A4", "规程1(说明规程1)", "B4", "25", "C4", "21", "D4", "23", "E4", "22", "L4", "24", "C5", "25", "E5", "26",
                "A6", "规程2(说明规程2)", "C6", "30", "D6", "34", "E6", "32");
            Assert.Contains("A4:A5", sheet["merged"]);
            Assert.Contains("A6:A6", sheet["merged"]);
        }

        [Fact]
        public void ExcelMode7_LineGridProfileOfMeasurementBlock_OneSheetEach()
        {
            PublicData.listDataLine.Add(Rec<DataLine>("线1", new[] { 25, 27 }, new[] { 10, 110 }));
            PublicData.listDataGridC.Add(Grid<DataGridC>("网格C1"));
            PublicData.listDataProfileC.Add(Rec<DataProfileC>("剖面C1", new[] { 19, 31 }, new[] { 0, 90 }));
            ShowAndTick(form.lineNodeName, form.gridNodeName, form.profNodeName);
            Assert.Equal(7, ImportWordData.reportMode);

            var book = RunExcel();

            // In this mode the test expects the default Sheet1 to stay in front of the record
            // sheets.
            Assert.Equal(new[] { "Sheet1", "1-线1", "2-网格C1", "3-剖面C1" }, book.Keys.ToArray());
            AssertCells(book["1-线1"], "A2", "线1", "B2", "25", "C2", "26", "D2", "100", "E2", "100.00%");
            AssertCells(book["2-网格C1"], "F1", "Y方向数据", "A3", "网格C1", "C3", "25", "H3", "28");
            // Covers 19 (-6) and 31 (+6) average 25. The first fails and the second passes, so the
            // rate is 50.00%.
            AssertCells(book["3-剖面C1"], "A2", "剖面C1", "C2", "25", "D2", "90", "E2", "50.00%", "E4", "否", "E5", "是");
        }

        [Fact]
        public void ExcelMode8_Diam_DiameterAndCoverPairsFiveARow()
        {
            // Here the positions are used as diameters. Each diameter/cover pair takes two columns
            // and five pairs fill a row, so the fifth pair lands in K/L and the sixth wraps to row
            // 5.
            PublicData.listDataDiam.Add(Rec<DataDiam>("直径1", new[] { 30, 31, 32, 33, 34, 35 }, new[] { 16, 18, 20, 22, 25, 28 }));
            ShowAndTick(form.diamNodeName);
            Assert.Equal(8, ImportWordData.reportMode);

            var sheet = RunExcel()["保护层厚度记录表"];

            AssertCells(sheet, "B1", "设计直径(mm)", "C3", "直径", "D3", "厚度",
                "A4", "直径1(说明直径1)", "B4", "16", "C4", "16", "D4", "30", "K4", "25", "L4", "34", "C5", "28", "D5", "35");
            Assert.Contains("A4:A5", sheet["merged"]);
            Assert.Contains("K2:L2", sheet["merged"]);
        }

        [Fact]
        public void ExcelMode10_Thick_SixCoversARow()
        {
            // Seven covers at six per row leave 27 alone on row 4, so the next record starts on
            // row 5.
            PublicData.listDataThick.Add(Rec<DataThick>("厚度1", new[] { 21, 22, 23, 24, 25, 26, 27 }, new int[7]));
            PublicData.listDataThick.Add(Rec<DataThick>("厚度2", new[] { 40 }, new int[1]));
            ShowAndTick(form.thickNodeName);
            Assert.Equal(10, ImportWordData.reportMode);

            var sheet = RunExcel()["保护层厚度记录表"];

            AssertCells(sheet, "B1", "设计保护层厚度(mm)", "C2", "1", "H2", "6",
                "A3", "厚度1(说明厚度1)", "B3", "25", "C3", "21", "H3", "26", "C4", "27", "A5", "厚度2(说明厚度2)", "C5", "40");
            Assert.Contains("A3:A4", sheet["merged"]);
        }

        [Fact]
        public void Excel_ImageOnly_Mode3_WritesNoWorkbook()
        {
            DataImage di = Grid<DataImage>("图像1");
            di.PointsRowList = new List<PointsRowImage>();
            di.PointsRowListY = new List<PointsRowImage>();
            PublicData.listDataImage.Add(di);
            ShowAndTick(form.imageNodeName);
            Assert.Equal(3, ImportWordData.reportMode);

            // With only the image folder ticked (mode 3), no workbook path is printed and the
            // parsed book is empty.
            Assert.Empty(RunExcel());
        }

        [Fact]
        public void Word_NormalAndPlane_TablesPassRateAndTopView()
        {
            PublicData.listDataNormal.Add(Rec<DataNormal>("板1", new[] { 20, 30, 40 }, new[] { 100, 250, 420 }));
            DataPlane plane = Rec<DataPlane>("平面1", new int[0], new int[0]);
            plane.Area_Id = 1;
            // The X rows hold 24, 26 and 27, which all pass. The Y row holds 40, which fails.
            // NumPass is set to 3 by hand because Rec was given no points, and that gives the
            // 100.00% X rate.
            plane.PointsRowList = new List<PointsRowImage>
            {
                new PointsRowImage { RowNum = 0, PointList = Points(new[] { 24, 26 }, new[] { 100, 300 }) },
                new PointsRowImage { RowNum = 1, PointList = Points(new[] { 27 }, new[] { 120 }) }
            };
            plane.PointsRowListY = new List<PointsRowImage> { new PointsRowImage { RowNum = 3, PointList = Points(new[] { 40 }, new[] { 200 }) } };
            plane.NumPass = 3;
            PublicData.listDataPlane.Add(plane);
            ShowAndTick(form.norNodeName, form.planeNodeName);

            string output;
            // The answerer fills in the project name and clicks create on the report settings
            // dialog that the Word handler opens modally.
            using (TestUtil.Answer(f => f is wordReportSetForm, f =>
            {
                TestUtil.Get<TextBox>(f, "txtProjectName").Text = "测试工程";
                TestUtil.Get<Button>(f, "btnCreate").PerformClick();
            }))
            {
                output = Capture(() => TestUtil.Call(form, "WordToolStripButton_Click", null, EventArgs.Empty));
            }

            string[] lines = File.ReadAllLines(Regex.Match(output, @"Word \(stand-in\) document \S+: (.+)").Groups[1].Value.Trim());
            string text = string.Join("\n", lines);
            Assert.Contains("测试工程钢筋检测报告\t[size=16 bold]", lines);
            // The table has four rows: a header plus the three points.
            Assert.Contains("[table 1: 4 rows x 4 columns]\n序号 | 厚度 | 位置 | 合格\n1 | 20 | 100 | 是\n2 | 30 | 250 | 是\n3 | 40 | 420 | 否\n[end of table 1]\n合格率：66.67%", text);
            Assert.Contains("设计厚度(mm)：25    检测日期：2024-05-06", lines);
            Assert.Contains("X方向数据\n[table 2: 4 rows x 4 columns]\n序号 | 厚度 | 位置 | 合格\n1 | 24 | 100 | 是\n2 | 26 | 300 | 是\n3 | 27 | 120 | 是\n[end of table 2]", text);
            Assert.Contains("Y方向数据\n[table 3: 2 rows x 4 columns]\n序号 | 厚度 | 位置 | 合格\n1 | 40 | 200 | 否\n[end of table 3]\nX方向合格率：100.00%", text);
            Match picture = Regex.Match(text, @"俯视图\n\[picture 1: 923x545, (.+)\]");
            Assert.True(picture.Success, text);
            using (Bitmap bmp = new Bitmap(picture.Groups[1].Value))
            {
                Assert.Equal(new Size(923, 545), bmp.Size);
            }
            // The top-view picture must be embedded at 923x545 and must leave no topView.bmp in
            // the temp folder.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "topView.bmp")));
        }
    }
}
