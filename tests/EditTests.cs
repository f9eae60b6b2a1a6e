/*
 * Drives RebarForm's point and component editing handlers by name on a shown window, with the
 * static PublicData lists as the data each test seeds and then inspects. A test fills a list with
 * records built by the static helpers, rebuilds the tree and selects a record with Show, picks a
 * grid row with SelectRow, and invokes a menu handler while a scoped answerer fills the dialog
 * that handler opens. The asserts then read back the changed objects in PublicData and the
 * refreshed grids. The constructor and Dispose both empty the twelve lists, so each test starts
 * from empty data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace 钢筋检测分析软件.Tests
{
    /// <summary>
    /// Point and component editing through RebarForm's menu handlers, with ModifyValues,
    /// AddComponent and the delete prompts answered by the test.
    /// </summary>
    public class EditTests : IDisposable
    {
        /// <summary>
        /// The window under test; xUnit builds a new instance of this class for every test, so
        /// every test gets its own form from the constructor.
        /// </summary>
        readonly RebarForm form;

        /// <summary>
        /// Empties the lists before the form exists and sets the offset-file and file-to-open paths
        /// first, then sets autoCheckUrl and menuPath, so these values are in place when
        /// RebarForm_Load is invoked.
        /// </summary>
        public EditTests()
        {
            Reset();
            PublicData.DoubleClickFilePath = "";
            PublicData.offsetDataPath = Path.Combine(Path.GetTempPath(), "edit-no-offset.zdat");
            form = new RebarForm();
            form.autoCheckUrl = "http://127.0.0.1:1";
            // The history file is a temporary one of its own, so this class does not touch the
            // file MainWindowTests uses.
            form.menuPath = Path.Combine(Path.GetTempPath(), "edit-menuZGJY.ini");
            TestUtil.Call(form, "RebarForm_Load", null, EventArgs.Empty);
            form.Show();
        }

        /// <summary>
        /// Disposes the window and empties the lists again, so records added by this test do not
        /// stay in the static PublicData lists after it.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            Reset();
        }

        /// <summary>
        /// Clear empties the existing list objects in place rather than replacing them, so any
        /// reference already held to one of these lists sees it empty.
        /// </summary>
        static void Reset()
        {
            PublicData.listDataNormal.Clear();
            PublicData.listDataJGJ.Clear();
            PublicData.listDataGrid.Clear();
            PublicData.listDataProfile.Clear();
            PublicData.listDataSignal.Clear();
            PublicData.listDataImage.Clear();
            PublicData.listDataThick.Clear();
            PublicData.listDataDiam.Clear();
            PublicData.listDataLine.Clear();
            PublicData.listDataGridC.Clear();
            PublicData.listDataProfileC.Clear();
            PublicData.listDataPlane.Clear();
        }

        // ---- records -------------------------------------------------------------------------

        static List<PointInfo> Points(params int[] thickPos)
        {
            // Builds points from (thick, position) pairs numbered from "0": Points(30, 100, 31,
            // 200) gives point "0" with Thick 30 at Position 100 and point "1" with Thick 31 at
            // Position 200. An odd number of values throws IndexOutOfRangeException at the read of
            // thickPos[i + 1].
            List<PointInfo> list = new List<PointInfo>();
            for (int i = 0; i < thickPos.Length; i += 2)
            {
                PointInfo p = new PointInfo();
                p.PointNum = (i / 2).ToString();
                p.Thick = thickPos[i];
                p.Position = thickPos[i + 1];
                list.Add(p);
            }
            return list;
        }

        static T Record<T>(T d, string name, params int[] thickPos) where T : DataNormal
        {
            d.Name = name;
            d.ScanType = "";
            d.Type = "板";
            d.RebarType = "螺纹钢";
            d.SetThick = 30;
            d.SetDiam = 16;
            d.TestDate = "2024-05-01 10:00:00";
            d.PointList = Points(thickPos);
            return d;
        }

        static T Grid<T>(T grid) where T : DataGrid
        {
            // Serves both DataGrid and DataGridC: X points of Thick 30 and 31 at 100 and 200, Y
            // points of Thick 29 and 33 at 150 and 300, which the modify test expects to find
            // prefilled in the dialog.
            T d = Record(grid, "网格1", 30, 100, 31, 200);
            d.SetThickY = 30;
            d.SetDiamY = 16;
            d.PointListY = Points(29, 150, 33, 300);
            return d;
        }

        static DataJGJ JGJ()
        {
            // The record carries PointJGJList instead of PointList, with two points whose Thick is
            // the integer mean of the two readings: (30 + 32) / 2 = 31 and (28 + 30) / 2 = 29.
            // PointNum is left unset.
            DataJGJ d = Record(new DataJGJ(), "规程1");
            d.PointList = null;
            d.PointJGJList = new List<PointJGJ>();
            foreach (int[] t in new[] { new[] { 30, 32 }, new[] { 28, 30 } })
            {
                PointJGJ p = new PointJGJ();
                p.Thick1 = t[0];
                p.Thick2 = t[1];
                p.Thick = (t[0] + t[1]) / 2;
                d.PointJGJList.Add(p);
            }
            return d;
        }

        static PointsRowImage Row(int rowNum, params int[] thickPos)
        {
            // RowPointsCnt is taken from the built list, so it matches the number of pairs; Row(3)
            // with no values gives an empty row with a count of 0.
            PointsRowImage r = new PointsRowImage();
            r.RowNum = rowNum;
            r.PointList = Points(thickPos);
            r.RowPointsCnt = r.PointList.Count;
            return r;
        }

        /// <summary>Area_Id 1: X rows 0..2, Y rows 3..5, as DataTransfer numbers them.</summary>
        static DataImage Image()
        {
            // PointList stays the empty list Record builds and PointListY is set empty, so the
            // points live only in the row lists: X rows 0 and 1 hold two points each, Y row 3 one
            // and Y row 4 two, which the grids label X1-1 to X2-2 and Y1-1, Y2-1, Y2-2.
            DataImage d = Record(new DataImage(), "图像1");
            d.PointListY = new List<PointInfo>();
            d.SetThickY = 30;
            d.SetDiamY = 16;
            d.Area_Id = 1;
            d.RowsCnt = 6;
            d.PointsRowList = new List<PointsRowImage> { Row(0, 30, 100, 31, 300), Row(1, 32, 120, 33, 320) };
            d.PointsRowListY = new List<PointsRowImage> { Row(3, 29, 110), Row(4, 28, 130, 27, 330) };
            return d;
        }

        // ---- driving the window --------------------------------------------------------------

        void Show(string kind, int index)
        {
            // ShowTreeViewData rebuilds the tree from the lists the test has just filled, so
            // records added after the load get nodes to select.
            TestUtil.Call(form, "ShowTreeViewData");
            TreeView tree = TestUtil.Get<TreeView>(form, "treeViewMenu");
            // Folder nodes are found by key, the scan-kind name, and records by position; setting
            // SelectedNode is what moves the form's selectedTypeName and selectedIndex, which the
            // asserts confirm before any handler runs.
            tree.SelectedNode = tree.Nodes[kind].Nodes[index];
            Assert.Equal(kind, form.selectedTypeName);
            Assert.Equal(index, form.selectedIndex);
        }

        DataGridView SelectRow(int tab, int row)
        {
            // The tab is switched before the row is picked, and the grid follows it: tab 0 is
            // dataGridViewX, any other index dataGridViewY.
            TestUtil.Get<TabControl>(form, "tabControlData").SelectedIndex = tab;
            DataGridView grid = TestUtil.Get<DataGridView>(form, tab == 0 ? "dataGridViewX" : "dataGridViewY");
            // The old selection is cleared so only the wanted row is selected, and the current
            // cell is moved onto that same row, so a handler reading either the selected rows or
            // CurrentCell sees the same point.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            grid.CurrentCell = grid.Rows[row].Cells[0];
            return grid;
        }

        static string Cell(DataGridView grid, int row, string column)
        {
            // Value.ToString() throws NullReferenceException on a cell with no value; the callers
            // use it on cells the form has filled.
            return grid.Rows[row].Cells[column].Value.ToString();
        }

        /// <summary>Answers the next ModifyValues: records what it showed, fills both boxes, OK.</summary>
        static IDisposable Values(string first, string second, List<string> shown)
        {
            // The prefilled values are recorded as "label=value,label=value" before both boxes are
            // overwritten, for example "厚度(mm)=31,位置(mm)=200" for Grid's second X point;
            // btnOK_Click is then called so the handler that opened the dialog reads the new
            // texts.
            return TestUtil.Answer(f => f is ModifyValues, f =>
            {
                TextBox a = TestUtil.Get<TextBox>(f, "txtFirst");
                TextBox b = TestUtil.Get<TextBox>(f, "txtSecond");
                shown.Add(TestUtil.Get<Label>(f, "labFirst").Text + "=" + a.Text + "," + TestUtil.Get<Label>(f, "labSecond").Text + "=" + b.Text);
                a.Text = first;
                b.Text = second;
                TestUtil.Call(f, "btnOK_Click", f, EventArgs.Empty);
            });
        }

        void Menu(string handler)
        {
            // Invokes a menu handler by name with the form as sender and empty event arguments.
            TestUtil.Call(form, handler, form, EventArgs.Empty);
        }

        // ---- modify --------------------------------------------------------------------------

        [Fact]
        public void ModifyPointWritesCoverAndPositionOnTheXAndYGrids()
        {
            PublicData.listDataGrid.Add(Grid(new DataGrid()));
            Show("网格扫描", 0);
            List<string> shown = new List<string>();

            // X grid row 1 is the point with Thick 31 at 200; after the dialog the same PointInfo
            // object in PointList holds 35 and 210.
            SelectRow(0, 1);
            using (Values("35", "210", shown))
                Menu("修改测点MToolStripMenuItem_Click");
            // The Y tab is selected before the second edit, so the change goes to PointListY[0];
            // the returned grid is kept to check that it was refreshed and that its current cell
            // stayed on row 0.
            DataGridView y = SelectRow(1, 0);
            using (Values("41", "160", shown))
                Menu("修改测点MToolStripMenuItem_Click");

            Assert.Equal(new[] { "厚度(mm)=31,位置(mm)=200", "厚度(mm)=29,位置(mm)=150" }, shown);
            PointInfo px = PublicData.listDataGrid[0].PointList[1], py = PublicData.listDataGrid[0].PointListY[0];
            Assert.Equal(new[] { 35, 210, 41, 160 }, new[] { px.Thick, px.Position, py.Thick, py.Position });
            Assert.Equal("41", Cell(y, 0, "ColumnThickY"));
            Assert.Equal(0, y.CurrentCell.RowIndex);
        }

        [Fact]
        public void ModifyPointStoresTheJGJMeanAndSwapsTheDiameterBoxes()
        {
            PublicData.listDataJGJ.Add(JGJ());
            PublicData.listDataDiam.Add(Record(new DataDiam(), "直径1", 35, 16, 36, 18));
            List<string> shown = new List<string>();

            // The JGJ dialog shows Thick1 and Thick2 of the first point, 30 and 32; after 31 and
            // 34 Thick is stored as the integer mean, (31 + 34) / 2 = 32.
            Show("规程扫描", 0);
            SelectRow(0, 0);
            using (Values("31", "34", shown))
                Menu("修改测点MToolStripMenuItem_Click");
            Show("直径测试", 0);
            // For a diameter record the boxes swap: row 1 (Thick 36, Position 18) opens with
            // Position 18 first and Thick 36 second, so entering 20 and 38 stores Position 20 and
            // Thick 38.
            SelectRow(0, 1);
            using (Values("20", "38", shown))
                Menu("修改测点MToolStripMenuItem_Click");

            Assert.Equal(new[] { "厚度(1-1):=30,厚度(1-2):=32", "直径(mm)=18,厚度(mm)=36" }, shown);
            PointJGJ j = PublicData.listDataJGJ[0].PointJGJList[0];
            Assert.Equal(new[] { 31, 34, 32 }, new[] { j.Thick1, j.Thick2, j.Thick });
            PointInfo d = PublicData.listDataDiam[0].PointList[1];
            Assert.Equal(new[] { 38, 20 }, new[] { d.Thick, d.Position });
        }

        [Fact]
        public void ModifyValuesTakesDigitsOnlyAndRefusesOKWithAnEmptyBox()
        {
            PublicData.listDataNormal.Add(Record(new DataNormal(), "板0001", 30, 100, 32, 200));
            Show("常规扫描", 0);
            SelectRow(0, 0);
            List<string> seen = new List<string>();
            using (TestUtil.Answer(f => f is ModifyValues, f =>
            {
                TextBox a = TestUtil.Get<TextBox>(f, "txtFirst");
                // Each key goes through txtValue_KeyPress in turn; Handled true means the key is
                // swallowed, so the letter is refused while the digit and backspace, char 8, pass.
                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7'), back = new KeyPressEventArgs((char)8);
                foreach (KeyPressEventArgs k in new[] { letter, digit, back })
                    TestUtil.Call(f, "txtValue_KeyPress", a, k);
                seen.Add(letter.Handled + "," + digit.Handled + "," + back.Handled);
                // With the first box emptied, OK leaves DialogResult at None, so the answer sets
                // Cancel itself to close the modal dialog, and the point keeps its Thick of 30.
                a.Text = "";
                TestUtil.Call(f, "btnOK_Click", f, EventArgs.Empty);
                seen.Add(f.DialogResult.ToString());
                f.DialogResult = DialogResult.Cancel;
            }))
                Menu("修改测点MToolStripMenuItem_Click");

            Assert.Equal(new[] { "True,False,False", "None" }, seen);
            Assert.Equal(30, PublicData.listDataNormal[0].PointList[0].Thick);
        }

        // ---- insert --------------------------------------------------------------------------

        [Fact]
        public void InsertAboveAndBelowPutsTheNewPointAroundTheSelectedOne()
        {
            PublicData.listDataNormal.Add(Record(new DataNormal(), "板0001", 30, 100, 32, 200));
            PublicData.listDataJGJ.Add(JGJ());
            List<string> shown = new List<string>();

            Show("常规扫描", 0);
            // Inserting above row 1 (Thick 32 at 200) makes the new point index 1: covers [30, 40,
            // 32].
            SelectRow(0, 1);
            using (Values("40", "150", shown))
                Menu("插入测点上PToolStripMenuItem_Click");
            // Row 2 is the Thick 32 point again, moved down by the insert; below it the covers
            // become [30, 40, 32, 41] and the positions [100, 150, 200, 250].
            SelectRow(0, 2);
            using (Values("41", "250", shown))
                Menu("插入测点下NToolStripMenuItem_Click");
            Show("规程扫描", 0);
            // For the JGJ record the point goes after row 0 with Thick the integer mean (33 + 36)
            // / 2 = 34, giving [31, 34, 29], and dataGridViewX's current cell ends on row 1, the
            // new point.
            SelectRow(0, 0);
            using (Values("33", "36", shown))
                Menu("插入测点下NToolStripMenuItem_Click");

            List<PointInfo> n = PublicData.listDataNormal[0].PointList;
            Assert.Equal(new[] { 30, 40, 32, 41 }, n.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(new[] { 100, 150, 200, 250 }, n.ConvertAll(p => p.Position).ToArray());
            List<PointJGJ> j = PublicData.listDataJGJ[0].PointJGJList;
            Assert.Equal(new[] { 31, 34, 29 }, j.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(36, j[1].Thick2);
            Assert.Equal(1, TestUtil.Get<DataGridView>(form, "dataGridViewX").CurrentCell.RowIndex);
        }

        [Fact]
        public void InsertIntoAnImageRowGoesIntoTheRowOfTheSelectedLabel()
        {
            PublicData.listDataImage.Add(Image());
            Show("图像扫描", 0);
            List<string> shown = new List<string>();

            // X rows 0 and 1 hold two points each: grid row 3 is the second row's second point.
            DataGridView x = SelectRow(0, 3);
            // Substring(1) drops the X or Y prefix of the label, leaving the row and point
            // numbers.
            Assert.Equal("2-2", Cell(x, 3, "ColumnNum").Substring(1));
            // Above X2-2 (Thick 33) the point lands in PointsRowList[1] between 32 and 33 while
            // row 0 keeps its two points, and the X grid grows from 4 to 5 rows.
            using (Values("44", "200", shown))
                Menu("插入测点上PToolStripMenuItem_Click");
            // Y grid row 0 is the first Y row (RowNum 3 = 0 mod 3).
            DataGridView y = SelectRow(1, 0);
            Assert.Equal("1-1", Cell(y, 0, "ColumnNumY").Substring(1));
            // Below Y1-1 (Thick 29) the point is appended to PointsRowListY[0], giving [29, 45],
            // and shows on Y grid row 1.
            using (Values("45", "210", shown))
                Menu("插入测点下NToolStripMenuItem_Click");

            DataImage d = PublicData.listDataImage[0];
            Assert.Equal(new[] { 32, 44, 33 }, d.PointsRowList[1].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(2, d.PointsRowList[0].PointList.Count);
            Assert.Equal(new[] { 29, 45 }, d.PointsRowListY[0].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(5, x.Rows.Count);
            Assert.Equal("45", Cell(y, 1, "ColumnThickY"));
        }

        [Fact]
        public void InsertBelowIntoAnImageWithEmptyTablesAddsTheFirstPointOfEach()
        {
            DataImage d = Image();
            // Both directions keep two rows but no points, so neither grid has a row to select and
            // the test only switches tabs before each insert.
            d.PointsRowList = new List<PointsRowImage> { Row(0), Row(1) };
            d.PointsRowListY = new List<PointsRowImage> { Row(3), Row(4) };
            PublicData.listDataImage.Add(d);
            Show("图像扫描", 0);
            List<string> shown = new List<string>();
            TabControl tabs = TestUtil.Get<TabControl>(form, "tabControlData");

            tabs.SelectedIndex = 0;
            // With nothing selected, inserting below puts the point into the first row of the
            // current tab's direction, labelled X1-1 or Y1-1 on grid row 0, and the second row
            // stays empty.
            using (Values("26", "300", shown))
                Menu("插入测点下NToolStripMenuItem_Click");
            tabs.SelectedIndex = 1;
            using (Values("27", "400", shown))
                Menu("插入测点下NToolStripMenuItem_Click");

            Assert.Equal(new[] { 26 }, d.PointsRowList[0].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Empty(d.PointsRowList[1].PointList);
            Assert.Equal(new[] { 27 }, d.PointsRowListY[0].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal("X1-1", Cell(TestUtil.Get<DataGridView>(form, "dataGridViewX"), 0, "ColumnNum"));
            Assert.Equal("Y1-1", Cell(TestUtil.Get<DataGridView>(form, "dataGridViewY"), 0, "ColumnNumY"));
        }

        // ---- delete --------------------------------------------------------------------------

        [Fact]
        public void DeletePointRemovesTheSelectedRowAfterYes()
        {
            PublicData.listDataNormal.Add(Record(new DataNormal(), "板0001", 30, 100, 32, 200, 34, 300));
            Show("常规扫描", 0);
            // Row 1 is the middle point, Thick 32; after the Yes answer the list keeps 30 and 34
            // and the X grid shows two rows, and the one collected text shows a single
            // confirmation was asked.
            SelectRow(0, 1);
            List<string> texts = new List<string>();
            using (TestUtil.MessageBoxes(DialogResult.Yes, texts))
                Menu("删除测点DToolStripMenuItem_Click");

            Assert.Equal(new[] { "是否删除当前选中的测点？" }, texts);
            Assert.Equal(new[] { 30, 34 }, PublicData.listDataNormal[0].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(2, TestUtil.Get<DataGridView>(form, "dataGridViewX").Rows.Count);
        }

        [Fact]
        public void DeleteComponentRebuildsTheTreeAndShowsTheNextRecord()
        {
            PublicData.listDataNormal.Add(Record(new DataNormal(), "板0001", 30, 100));
            PublicData.listDataNormal.Add(Record(new DataNormal(), "板0002", 40, 100, 41, 200));
            // Record 0 is selected; once it is deleted the folder text shows a count of 1, the
            // remaining record moves to node 0, and its name and two points fill the panel and the
            // X grid.
            Show("常规扫描", 0);
            List<string> texts = new List<string>();
            using (TestUtil.MessageBoxes(DialogResult.Yes, texts))
                Menu("删除构件DToolStripMenuItem_Click");

            Assert.Equal(new[] { "是否删除当前选中的构件-板0001？" }, texts);
            TreeNode folder = TestUtil.Get<TreeView>(form, "treeViewMenu").Nodes["常规扫描"];
            Assert.Equal("常规扫描(1个构件)", folder.Text);
            Assert.Equal("板0002", folder.Nodes[0].Text);
            Assert.Equal("板0002", TestUtil.Get<TextBox>(form, "txtName").Text);
            Assert.Equal(2, TestUtil.Get<DataGridView>(form, "dataGridViewX").Rows.Count);
        }

        // ---- add component -------------------------------------------------------------------

        static IDisposable AddAs(string kind, string name)
        {
            // Fills every field of the AddComponent dialog: kind and name from the caller, then
            // type 梁, diameter 22, cover 25 and rebar type 圆钢, and presses OK; the save test finds
            // these values, with JustValue 0, on the new record.
            return TestUtil.Answer(f => f is AddComponent, f =>
            {
                TestUtil.Get<ComboBox>(f, "cmBoxKind").SelectedItem = kind;
                TestUtil.Get<TextBox>(f, "txtName").Text = name;
                TestUtil.Get<ComboBox>(f, "cmBoxType").SelectedItem = "梁";
                TestUtil.Get<ComboBox>(f, "cmBoxDiam").SelectedItem = "22";
                TestUtil.Get<TextBox>(f, "txtThick").Text = "25";
                TestUtil.Get<ComboBox>(f, "cmboxRebarType").SelectedItem = "圆钢";
                TestUtil.Call(f, "btnOK_Click", f, EventArgs.Empty);
            });
        }

        [Fact]
        public void AddComponentShowsTheNewRecordAndSaveWritesIt()
        {
            PublicData.listDataNormal.Add(Record(new DataNormal(), "板0001", 30, 100));
            // The tree is built from the one normal record before the add; afterwards the 网格扫描
            // folder holds the new record as node 0.
            TestUtil.Call(form, "ShowTreeViewData");
            using (AddAs("网格扫描", "新网格"))
                Menu("新增构件ToolStripMenuItem_Click");

            TreeNode folder = TestUtil.Get<TreeView>(form, "treeViewMenu").Nodes["网格扫描"];
            Assert.Equal("新网格", folder.Nodes[0].Text);
            // The new grid record shows one X and one Y point, each with the cover of 25 from the
            // dialog.
            Show("网格扫描", 0);
            Assert.Equal("新网格", TestUtil.Get<TextBox>(form, "txtName").Text);
            Assert.Equal("25", Cell(TestUtil.Get<DataGridView>(form, "dataGridViewX"), 0, "ColumnThick"));
            Assert.Equal("25", Cell(TestUtil.Get<DataGridView>(form, "dataGridViewY"), 0, "ColumnThickY"));

            string path = Path.Combine(Path.GetTempPath(), "edit-add.zgjy");
            // File.Delete does not throw when the file is missing, so the read below finds only
            // what this save writes.
            File.Delete(path);
            form.savePath = path;
            // Saving writes to savePath with no dialog answered; read back with BinaryFormatter,
            // the file holds both the added grid and the normal record that was already there.
            Menu("保存SToolStripMenuItem_Click");
            SaveData saved;
            using (FileStream fs = File.OpenRead(path))
                saved = (SaveData)new BinaryFormatter().Deserialize(fs);
            File.Delete(path);
            DataGrid g = saved.ListGrid[0];
            Assert.Equal(new object[] { "新网格", "网格扫描", "梁", "圆钢", 22, 25, 0 }, new object[] { g.Name, g.ScanType, g.Type, g.RebarType, g.SetDiam, g.SetThick, g.JustValue });
            Assert.Equal(new[] { 25, 25, 1, 1 }, new[] { g.PointList[0].Thick, g.PointListY[0].Thick, g.PointList.Count, g.PointListY.Count });
            Assert.Equal("板0001", saved.ListNor[0].Name);
        }

        [Fact]
        public void AddComponentGoesToTheListTheTreeReadsAndCancelAddsNothing()
        {
            // The grid folder is seeded from listDataGridC and the profile folder from
            // listDataProfile, one record each.
            PublicData.listDataGridC.Add(Grid(new DataGridC()));
            PublicData.listDataProfile.Add(Record(new DataProfile(), "剖面1", 30, 100));
            TestUtil.Call(form, "ShowTreeViewData");
            // Cancel is answered first and adds nothing, as the counts below show.
            using (TestUtil.Answer(f => f is AddComponent, f => f.DialogResult = DialogResult.Cancel))
                Menu("新增构件ToolStripMenuItem_Click");
            using (AddAs("网格扫描", "网格C2"))
                Menu("新增构件ToolStripMenuItem_Click");
            using (AddAs("剖面扫描", "剖面2"))
                Menu("新增构件ToolStripMenuItem_Click");

            // Counts 0, 2, 2, 0: the added grid joined the DataGridC in listDataGridC and the
            // added profile joined listDataProfile, so each new record lands in the list already
            // feeding its folder and appears as node 1 under it.
            Assert.Equal(new[] { 0, 2, 2, 0 }, new[] { PublicData.listDataGrid.Count, PublicData.listDataGridC.Count, PublicData.listDataProfile.Count, PublicData.listDataProfileC.Count });
            TreeView tree = TestUtil.Get<TreeView>(form, "treeViewMenu");
            Assert.Equal("网格C2", tree.Nodes["网格扫描"].Nodes[1].Text);
            Assert.Equal("剖面2", tree.Nodes["剖面扫描"].Nodes[1].Text);
        }

        [Fact]
        public void AnAddedImageComponentGrowsThroughThePointMenusInBothDirections()
        {
            // No list is seeded: the image record comes only from AddComponent.
            using (AddAs("图像扫描", "新图像"))
                Menu("新增构件ToolStripMenuItem_Click");
            Show("图像扫描", 0);
            List<string> shown = new List<string>();

            // Both inserts go below row 0 of the new record; the prefilled values show it starts
            // with one point, Thick 25 at Position 0, in its first X row and in its first Y row.
            SelectRow(0, 0);
            using (Values("26", "300", shown))
                Menu("插入测点下NToolStripMenuItem_Click");
            SelectRow(1, 0);
            using (Values("27", "400", shown))
                Menu("插入测点下NToolStripMenuItem_Click");

            Assert.Equal(new[] { "厚度(mm)=25,位置(mm)=0", "厚度(mm)=25,位置(mm)=0" }, shown);
            DataImage d = PublicData.listDataImage[0];
            Assert.Equal(new[] { 25, 26 }, d.PointsRowList[0].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(new[] { 25, 27 }, d.PointsRowListY[0].PointList.ConvertAll(p => p.Thick).ToArray());
            Assert.Equal(2, TestUtil.Get<DataGridView>(form, "dataGridViewY").Rows.Count);
            // the top view (tabPageImage) draws the first row across and the second one down
            List<PointsRowImage> rows = new List<PointsRowImage> { d.PointsRowList[0], d.PointsRowListY[0] };
            // DrawProfileMap is fetched by full name from the program's assembly, and
            // PointsToDrawPoints is invoked with the Type itself as target, given the X row then
            // the Y row and Area_Id + 2; the Direct values come back 1 and 2 in that order.
            Type draw = typeof(RebarForm).Assembly.GetType("钢筋检测分析软件.DrawProfileMap");
            List<DrawImagePointRow> drawn = (List<DrawImagePointRow>)TestUtil.Call(draw, "PointsToDrawPoints", rows, d.Area_Id + 2);
            Assert.Equal(new[] { 1, 2 }, drawn.ConvertAll(r => r.Direct).ToArray());
        }
    }
}
