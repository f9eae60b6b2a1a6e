/*
 * Starts RebarForm with PublicData.DoubleClickFilePath holding the file to open and checks how the
 * main window handles .zgjy files written here with BinaryFormatter: opening by argument, dialog,
 * recent menu and drag-drop, showing records, applying edits, saving, the history kept in
 * menuZGJY.ini, tick rules in the tree and prompts on closing. Every window Start creates goes
 * into forms, and the latest into form, which the short helpers act on. The constructor deletes
 * the history file and, with Dispose, resets the static PublicData lists and
 * ImportWordData.reportMode, so each test starts with no data and no history. File dialogs and
 * message boxes are answered by scoped answerers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using zdOffset;

namespace 钢筋检测分析软件.Tests
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Folder under the temp path that holds this class's data files, history file, offset file
        /// name and chart copy.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mainwin-tests");
        /// <summary>
        /// GetTempPath ends with a directory separator, so the file name is joined by plain
        /// concatenation.
        /// </summary>
        static readonly string chart = Path.GetTempPath() + "截图temp.bmp";//DrawProfileMap.tempPath, the chart last drawn
        /// <summary>
        /// The history file, deleted in the constructor so a test has history only if it writes
        /// some.
        /// </summary>
        readonly string menu;
        /// <summary>
        /// Every window Start creates, so Dispose can dispose them all, including one a test
        /// replaced with a second Start.
        /// </summary>
        readonly List<RebarForm> forms = new List<RebarForm>();
        /// <summary>
        /// The most recently started window, the target of F, Call, Click and the other helpers.
        /// </summary>
        RebarForm form;

        public MainWindowTests()
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(dir);
            menu = Path.Combine(dir, "menuZGJY.ini");
            File.Delete(menu);
            Reset();
        }

        public void Dispose()
        {
            // Windows are disposed before the reset, so none of them is still open when the static
            // lists are replaced.
            foreach (RebarForm f in forms)
                f.Dispose();
            Reset();
        }

        static void Reset()
        {
            // The lists are replaced with fresh ones from an initialised SaveData rather than
            // cleared, so lists held by an earlier window are left as they were.
            SaveData empty = new SaveData();
            empty.InitListData();
            PublicData.listDataNormal = empty.ListNor;
            PublicData.listDataJGJ = empty.ListJGJ;
            PublicData.listDataGrid = empty.ListGrid;
            PublicData.listDataProfile = empty.ListProfile;
            PublicData.listDataSignal = empty.ListSignal;
            PublicData.listDataImage = empty.ListImage;
            PublicData.listDataThick = empty.ListThick;
            PublicData.listDataDiam = empty.ListDiam;
            PublicData.listDataLine = empty.ListLine;
            PublicData.listDataGridC = empty.ListGridC;
            PublicData.listDataProfileC = empty.ListProfileC;
            PublicData.listDataPlane = empty.ListPlane;
            // reportMode and DoubleClickFilePath are static as well; the tick tests change
            // reportMode, so both are put back here.
            ImportWordData.reportMode = 0;
            PublicData.DoubleClickFilePath = "";
        }

        // ---- the program as started by Main, and the files it opens ----

        RebarForm Start(string file)
        {
            // A null file is stored as an empty string.
            PublicData.DoubleClickFilePath = file ?? "";
            RebarForm f = new RebarForm();
            f.autoCheckUrl = "http://127.0.0.1:1";
            f.menuPath = menu;
            forms.Add(f);
            // Show raises the form's Load; DoEvents then handles the messages queued by showing it
            // before the test goes on.
            f.Show();
            Application.DoEvents();
            ModifyDeviation.ReadOffsetValueFromFile(Path.Combine(dir, "no-offset.zdat"));//板 +8/-5, 梁 +10/-7
            return form = f;
        }

        /// <summary>
        /// F reads a named field of the current window, Call invokes a named method on it, Click
        /// calls a handler with the form as sender and empty arguments, and Changed returns what
        /// IsDataChanged reports.
        /// </summary>
        T F<T>(string name) { return TestUtil.Get<T>(form, name); }
        object Call(string method, params object[] args) { return TestUtil.Call(form, method, args); }
        void Click(string handler) { Call(handler, form, EventArgs.Empty); }
        bool Changed() { return (bool)Call("IsDataChanged"); }
        TreeNodeCollection Tree { get { return F<TreeView>("treeViewMenu").Nodes; } }
        DataGridView GridX { get { return F<DataGridView>("dataGridViewX"); } }

        void Select(string folder, int index)
        {
            // Setting SelectedNode has to move selectedTypeName and selectedIndex to the folder
            // and position given; the asserts stop the test at once if the selection did not reach
            // the form.
            F<TreeView>("treeViewMenu").SelectedNode = Tree[folder].Nodes[index];
            Assert.Equal(folder, form.selectedTypeName);
            Assert.Equal(index, form.selectedIndex);
        }

        // a click on the box as Mono's TreeView makes it: the reason stays ByMouse until the check events are done
        static void Tick(TreeNode node)
        {
            // check_reason is a private field of Mono's TreeNode, set by reflection just before
            // the toggle so the check events carry ByMouse; where the field does not exist
            // GetField returns null and SetValue throws.
            typeof(TreeNode).GetField("check_reason", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(node, TreeViewAction.ByMouse);
            node.Checked = !node.Checked;
        }

        static List<PointInfo> Points(params int[] thickAndPosition)
        {
            List<PointInfo> list = new List<PointInfo>();
            // Points are numbered from "1" here: Points(30, 0, 31, 95) gives points "1" and "2".
            for (int i = 0; i < thickAndPosition.Length; i += 2)
                list.Add(new PointInfo { PointNum = (i / 2 + 1).ToString(), Thick = thickAndPosition[i], Position = thickAndPosition[i + 1] });
            return list;
        }

        static T Rec<T>(string name, params int[] thickAndPosition) where T : DataNormal, new()
        {
            // ScanType is the name's first two characters, so "常规0001" gives "常规", and a shorter
            // name throws. TestDate is the DateTime's ToString in the current culture, which the
            // selection test reads back through dateTest.
            T d = new T();
            d.Name = name;
            d.ScanType = name.Substring(0, 2);
            d.Type = "板";
            d.RebarType = "螺纹钢";
            d.TestDate = new DateTime(2024, 5, 6, 9, 30, 0).ToString();
            d.SetThick = 30;
            d.SetDiam = 16;
            d.SetSpace = 100;
            d.PointList = Points(thickAndPosition);
            return d;
        }

        static PointsRowImage Row(int rowNum, params int[] thickAndPosition)
        {
            // RowPointsCnt keeps its default here.
            return new PointsRowImage { RowNum = rowNum, PointList = Points(thickAndPosition) };
        }

        static string Write(string path, object sd)
        {
            // The object is written as object so a file holding something other than a SaveData
            // can be made, as the damaged-file test does; FileMode.Create replaces an existing
            // file.
            using (FileStream fs = new FileStream(path, FileMode.Create))
                new BinaryFormatter().Serialize(fs, sd);
            return path;
        }

        static SaveData Read(string path)
        {
            // The cast throws InvalidCastException when the file holds another type.
            using (FileStream fs = new FileStream(path, FileMode.Open))
                return (SaveData)new BinaryFormatter().Deserialize(fs);
        }

        // 常规扫描 ×2, 规程扫描, 网格扫描, 图像扫描 (the scanning family)
        string FileA(string name = "a.zgjy")
        {
            SaveData sd = new SaveData();
            sd.InitListData();
            // 常规0001 has covers 28, 33, 40, 24 at 0, 100, 210, 300, so its spacings are 100, 110,
            // 90 and its mean cover 125 / 4 = 31.25; the grid's Y covers 35, 20, 30 and the
            // image's X rows of two and one points and Y rows of one and two points feed the
            // selection test.
            sd.ListNor.Add(Rec<DataNormal>("常规0001", 28, 0, 33, 100, 40, 210, 24, 300));
            sd.ListNor.Add(Rec<DataNormal>("常规0002", 30, 0, 31, 95));
            DataJGJ jgj = Rec<DataJGJ>("规程0001");
            jgj.PointJGJList = new List<PointJGJ> { new PointJGJ { PointNum = 1, Thick1 = 28, Thick2 = 33, Thick = 30 }, new PointJGJ { PointNum = 2, Thick1 = 40, Thick2 = 44, Thick = 42 } };
            sd.ListJGJ.Add(jgj);
            DataGrid grid = Rec<DataGrid>("网格0001", 31, 0, 29, 150);
            grid.SetThickY = 30;
            grid.PointListY = Points(35, 0, 20, 120, 30, 250);
            sd.ListGrid.Add(grid);
            DataImage image = Rec<DataImage>("图像0001");
            image.Area_Id = 1;
            image.PointListY = new List<PointInfo>();
            image.PointsRowList = new List<PointsRowImage> { Row(0, 30, 0, 31, 100), Row(1, 50, 0) };
            image.PointsRowListY = new List<PointsRowImage> { Row(3, 30, 0), Row(4, 29, 0, 28, 90) };
            sd.ListImage.Add(image);
            return Write(Path.Combine(dir, name), sd);
        }

        // 厚度测试 ×2, 单线测试 (the measuring family)
        string FileB()
        {
            SaveData sd = new SaveData();
            sd.InitListData();
            // The tick test uses these to show a folder tick spreading to both thickness records
            // and a record of another kind being refused.
            sd.ListThick.Add(Rec<DataThick>("厚度0001", 120, 0));
            sd.ListThick.Add(Rec<DataThick>("厚度0002", 118, 0));
            sd.ListLine.Add(Rec<DataLine>("单线0001", 30, 0, 32, 100));
            return Write(Path.Combine(dir, "b.zgjy"), sd);
        }

        // Mono's file dialog opens in its last folder, or on the desktop, and warns when that folder is gone
        static IDisposable AnswerFileDialog(string path)
        {
            // once the file is chosen, later message boxes are the program's, left to the test's own answerer
            bool chosen = false;
            return TestUtil.Answer(f => f.GetType().Name == "DialogForm" || (f.GetType().Name == "MessageBoxForm" && !chosen), f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // Before a file is chosen, a message box is the dialog's warning about its
                    // folder, dismissed with OK.
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                // The FileDialog is reached through the dialog form's owner field; the path is
                // typed into its file-name box and chosen is set before the open/save button is
                // clicked, because that click can raise the program's own boxes, which must then
                // pass to the other answerer.
                FileDialog d = TestUtil.Get<FileDialog>(f, "owner");
                TestUtil.Get<ComboBox>(d, "fileNameComboBox").Text = path;
                chosen = true;
                TestUtil.Get<Button>(d, "openSaveButton").PerformClick();
            });
        }

        // ---- jobs ----

        [Fact]
        public void FirstStartWithoutFileOrHistory_DetachesYPagesAndBlanksCompletionDate()
        {
            Start(null);
            Assert.False(File.Exists(menu));
            // A null Parent means the tab page has been taken out of its tab control, not just
            // hidden.
            Assert.Null(F<TabPage>("tabPageYData").Parent);
            Assert.Null(F<TabPage>("tabPageYImage").Parent);
            Assert.Null(F<TabPage>("tabPageImage").Parent);
            Assert.Equal(" ", F<DateTimePicker>("dateCompletion").CustomFormat);
            Assert.Empty(Tree);
            Assert.Equal(form.softName, form.Text);
        }

        [Fact]
        public void StartWithFileArgument_OpensItEvenOnFirstStart()
        {
            string path = FileA();
            Start(path);
            // Only kinds with records get a folder here; each folder's text carries its record
            // count, and record nodes are named by kind plus a zero-based index. Opening selects
            // the first record of the first folder, writes the path to the history file and leaves
            // the data marked unchanged.
            Assert.Equal(new[] { "常规扫描", "规程扫描", "网格扫描", "图像扫描" }, Tree.Cast<TreeNode>().Select(n => n.Name));
            Assert.Equal("常规扫描(2个构件)", Tree[0].Text);
            Assert.Equal(new[] { "常规扫描0", "常规扫描1" }, Tree[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.Equal("常规0002", Tree[0].Nodes[1].Text);
            Assert.Equal(form.softName + "-a.zgjy", form.Text);
            Assert.Equal("常规扫描", form.selectedTypeName);
            Assert.Equal("常规0001", F<TextBox>("txtName").Text);
            Assert.Equal(4, GridX.Rows.Count);
            Assert.Equal(new[] { path }, File.ReadAllLines(menu));
            Assert.False(Changed());
        }

        [Theory]
        [InlineData("dialog")]
        [InlineData("recent")]
        [InlineData("drop")]
        public void OpenZgjy(string how)
        {
            string path = FileA();
            if (how == "recent")
                File.WriteAllLines(menu, new[] { path });
            Start(null);
            if (how == "dialog")
            {
                using (AnswerFileDialog(path))
                    Click("打开OToolStripMenuItem_Click");
            }
            else if (how == "recent")
            {
                F<ToolStripMenuItem>("最近文件ToolStripMenuItem").DropDownItems[0].PerformClick();
            }
            else
            {
                // The drop carries a file of another kind ahead of the .zgjy one; DragEnter
                // accepts it with Copy and DragDrop still opens the .zgjy file.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "x.txt"), path });
                DragEventArgs drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                Call("RebarForm_DragEnter", form, drag);
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                Call("RebarForm_DragDrop", form, drag);
            }
            // Whichever way the file is opened the resulting state is the same, and the history
            // holds its path once.
            Assert.Equal(path, form.savePath);
            Assert.Equal(4, Tree.Count);
            Assert.Equal("常规0001", F<TextBox>("txtName").Text);
            Assert.Equal(new[] { path }, File.ReadAllLines(menu));
            Assert.False(Changed());
        }

        [Fact]
        public void OpenDamagedFile_KeepsTheOpenFileAndDropsOnlyItsOwnHistory()
        {
            string good = FileA();
            string bad = Path.Combine(dir, "x.zgjy");
            File.WriteAllText(bad, "不是钢筋文件");
            File.WriteAllLines(menu, new[] { bad });
            Start(good);
            // The history already listed the damaged file; opening the good one adds it after it,
            // so newer entries go to the end.
            Assert.Equal(new[] { bad, good }, File.ReadAllLines(menu));
            List<string> texts = new List<string>();
            // The damaged file is chosen in the dialog: one box reports the failure, its path
            // leaves the history while the good one stays, and the open file, title, tree and
            // unchanged state are kept; selecting record 1 still shows the old data.
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
            using (AnswerFileDialog(bad))
                Click("打开OToolStripMenuItem_Click");
            Assert.Contains("文件打开失败，文件损坏或格式不对！", texts);
            Assert.Equal(new[] { good }, File.ReadAllLines(menu));
            Assert.Equal(good, form.savePath);
            Assert.Equal(form.softName + "-a.zgjy", form.Text);
            Assert.Equal(4, Tree.Count);
            Assert.False(Changed());
            Select("常规扫描", 1);
            Assert.Equal("常规0002", F<TextBox>("txtName").Text);

            // no history yet, and a file that holds something else than a SaveData
            File.Delete(menu);
            texts.Clear();
            // An array of strings deserializes but is not a SaveData, so opening it fails like the
            // text file; Reset drops the data the first window loaded before the second start.
            Write(bad, new[] { "常规0001" });
            Reset();
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
                Start(bad);
            Assert.Equal(new[] { "文件打开失败，文件损坏或格式不对！" }, texts);
            Assert.True(form.Visible);
            Assert.Equal(form.softName, form.Text);
            Assert.Empty(Tree);
            Assert.False(File.Exists(menu));
        }

        [Fact]
        public void SelectRecord_FillsPanelsGridsAndCharts()
        {
            Start(FileA());
            Select("常规扫描", 0);
            Assert.Equal("30", F<TextBox>("txtThick").Text);
            Assert.Equal(new DateTime(2024, 5, 6).Date, F<DateTimePicker>("dateTest").Value.Date);
            Assert.Equal(" ", F<DateTimePicker>("dateCompletion").CustomFormat);
            // The Qualified flags 1, 1, 0, 0 fit a pass band of 25 to 38 around SetThick 30 with
            // the 板 margins noted in Start: 28 and 33 pass, 40 and 24 do not, so NumPass is 2 and
            // the rate 50.00%.
            Assert.Equal(new[] { "28", "33", "40", "24" }, GridX.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColumnThick"].Value.ToString()));
            // ColumnDistance holds the gap to the previous point, so row 0 has none and row 2
            // shows 210 − 100 = 110; txtAvgDistance is (100 + 110 + 90) / 3 = 100 and txtAvgThick
            // 31.25 shown as 31.
            Assert.Null(GridX.Rows[0].Cells["ColumnDistance"].Value);
            Assert.Equal("110", GridX.Rows[2].Cells["ColumnDistance"].Value.ToString());
            Assert.NotNull(GridX.Rows[3].Cells["ColumnQ"].Value);
            Assert.Equal(new[] { 1, 1, 0, 0 }, PublicData.listDataNormal[0].PointList.Select(p => p.Qualified));
            Assert.Equal(2, PublicData.listDataNormal[0].NumPass);
            Assert.Equal("50.00%", F<TextBox>("txtPercentOfPass").Text);
            Assert.Equal("31", F<TextBox>("txtAvgThick").Text);
            Assert.Equal("100", F<TextBox>("txtAvgDistance").Text);
            Assert.Null(F<TabPage>("tabPageYData").Parent);

            // The chart file is deleted first, so its presence after the X image tab repaints
            // shows that the paint wrote it.
            File.Delete(chart);
            F<TabPage>("tabPageXImage").Refresh();
            Application.DoEvents();
            Assert.True(File.Exists(chart));

            // A JGJ record makes the Thick1 column visible, and each row shows PointNum, both
            // readings and their stored mean.
            Select("规程扫描", 0);
            Assert.True(F<DataGridViewColumn>("ColumnThick1").Visible);
            Assert.Equal(new object[] { "2", 40, 44, 42 }, new[] { "ColumnNum", "ColumnThick1", "ColumnThick2", "ColumnThick" }.Select(c => GridX.Rows[1].Cells[c].Value));

            // A grid record brings back the Y data and image tabs; its Y covers 35, 20, 30 give
            // two passes of three, 66.67%.
            Select("网格扫描", 0);
            Assert.NotNull(F<TabPage>("tabPageYData").Parent);
            Assert.NotNull(F<TabPage>("tabPageImage").Parent);
            Assert.Equal(3, F<DataGridView>("dataGridViewY").Rows.Count);
            Assert.Equal("66.67%", F<TextBox>("txtPercentOfPassY").Text);

            // Image labels number rows from 1 within each direction and points from 1 within each
            // row; Assert.Same shows the flat PointList and PointListY hold the very point objects
            // of the row lists, in row order.
            Select("图像扫描", 0);
            DataImage image = PublicData.listDataImage[0];
            Assert.Equal(new[] { "X1-1", "X1-2", "X2-1" }, GridX.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColumnNum"].Value.ToString()));
            Assert.Equal(new[] { "Y1-1", "Y2-1", "Y2-2" }, F<DataGridView>("dataGridViewY").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColumnNumY"].Value.ToString()));
            Assert.Same(image.PointsRowList[1].PointList[0], image.PointList[2]);
            Assert.Same(image.PointsRowListY[1].PointList[1], image.PointListY[2]);
        }

        [Fact]
        public void ApplyInfoXY_OffsetMovesEveryCoverAndThePassRateFollows()
        {
            Start(FileA());
            Select("常规扫描", 0);
            // btnApplyInfo_Click copies the panel's name into the record and into the tree node's
            // text.
            F<TextBox>("txtName").Text = "常规A";
            Click("btnApplyInfo_Click");
            Assert.Equal("常规A", PublicData.listDataNormal[0].Name);
            Assert.Equal("常规A", Tree[0].Nodes[0].Text);

            // With JustValue 3, btnApplyX_Click adds 3 to every X cover, so 28, 33, 40, 24 become
            // 31, 36, 43, 27; against the band above three now pass, 75.00%.
            F<NumericUpDown>("numUDJustValue").Value = 3;
            Click("btnApplyX_Click");
            Assert.Equal(new[] { 31, 36, 43, 27 }, PublicData.listDataNormal[0].PointList.Select(p => p.Thick));
            Assert.Equal("31", GridX.Rows[0].Cells["ColumnThick"].Value.ToString());
            Assert.Equal("75.00%", F<TextBox>("txtPercentOfPass").Text);

            Select("网格扫描", 0);
            // A Y offset of −2 moves 35, 20, 30 to 33, 18, 28; two of three still pass, so the
            // rate stays 66.67%, and the data is now marked changed.
            F<NumericUpDown>("numUDJustValueY").Value = -2;
            Click("btnApplyY_Click");
            Assert.Equal(new[] { 33, 18, 28 }, PublicData.listDataGrid[0].PointListY.Select(p => p.Thick));
            Assert.Equal("66.67%", F<TextBox>("txtPercentOfPassY").Text);
            Assert.True(Changed());
        }

        [Fact]
        public void ApplyWithAnEmptyOrNonNumericBox_IsRefusedAndAppliesNothing()
        {
            Start(FileA());
            Select("常规扫描", 0);
            // An empty set-cover box makes btnApplyX_Click warn and change nothing, neither the
            // covers nor SetThick nor the offset.
            F<TextBox>("txtThick").Text = "";
            F<NumericUpDown>("numUDJustValue").Value = 3;
            List<string> texts = new List<string>();
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
                Click("btnApplyX_Click");
            Select("网格扫描", 0);
            F<TextBox>("txtSetSpaceY").Text = "１２";//pasted full-width digits
            F<NumericUpDown>("numUDJustValueY").Value = -2;
            // Full-width digits are refused like the empty box, and the Y offset of −2 is not
            // applied either.
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
                Click("btnApplyY_Click");

            Assert.Equal(new[] { "请输入正确的数值！", "请输入正确的数值！" }, texts);
            Assert.Equal(new[] { 28, 33, 40, 24 }, PublicData.listDataNormal[0].PointList.Select(p => p.Thick));
            Assert.Equal(new[] { 30, 0 }, new[] { PublicData.listDataNormal[0].SetThick, PublicData.listDataNormal[0].JustValue });
            Assert.Equal(new[] { 35, 20, 30 }, PublicData.listDataGrid[0].PointListY.Select(p => p.Thick));
        }

        [Fact]
        public void SaveAndSaveAs_RoundTrip()
        {
            string path = FileA();
            string other = Path.Combine(dir, "saved-as.zgjy");
            File.Delete(other);
            Start(path);
            // The point is changed straight in PublicData with no handler called, and
            // IsDataChanged still reports it; the save clears that state and writes 55 to the open
            // file.
            PublicData.listDataNormal[0].PointList[0].Thick = 55;
            Assert.True(Changed());
            Click("保存SToolStripMenuItem_Click");
            Assert.False(Changed());
            Assert.Equal(55, Read(path).ListNor[0].PointList[0].Thick);

            PublicData.listDataNormal[1].Name = "另存";
            // Save as moves savePath and the title to the new file and adds it to the history
            // after the first one.
            using (AnswerFileDialog(other))
                Click("另存为AToolStripMenuItem_Click");
            Assert.Equal(other, form.savePath);
            Assert.Equal(form.softName + "-saved-as.zgjy", form.Text);
            Assert.False(Changed());
            Assert.Equal(new[] { path, other }, File.ReadAllLines(menu));

            // After Reset, ShowAllDataBin loads the saved-as file straight into the PublicData
            // lists, showing that both edits and the image's two Y rows came through the round
            // trip.
            Reset();
            Call("ShowAllDataBin", other);
            Assert.Equal("另存", PublicData.listDataNormal[1].Name);
            Assert.Equal(55, PublicData.listDataNormal[0].PointList[0].Thick);
            Assert.Equal(2, PublicData.listDataImage[0].PointsRowListY.Count);
        }

        [Fact]
        public void UnsavedChanges_PromptOnOpenAndClose()
        {
            string path = FileA();
            string other = FileA("other.zgjy");
            Start(path);
            PublicData.listDataNormal[0].PointList[0].Thick = 60;
            string temp = Path.GetTempPath() + "verSoft.cfg";//a temp file of the updater, removed when the program closes
            File.WriteAllText(temp, "");
            List<string> texts = new List<string>();
            // Every box is answered Cancel: the drop asks to save, then keeps the open file; Close
            // asks the same, and Cancel keeps the window and the updater's file.
            using (TestUtil.MessageBoxes(DialogResult.Cancel, texts))
            {
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { other });
                Call("RebarForm_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(path, form.savePath);
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.True(File.Exists(temp));
            }
            Assert.Equal(new[] { "a.zgjy文件已修改\r\n是否保存文件？", "a.zgjy文件已修改\r\n是否保存文件？" }, texts);

            // Exit with Yes asks a third time, saves the cover of 60 to the open file, closes the
            // window and removes the updater's file.
            using (TestUtil.MessageBoxes(DialogResult.Yes, texts))
                Click("退出XToolStripMenuItem_Click");
            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(temp));
            Assert.Equal(3, texts.Count);
            Assert.Equal(60, Read(path).ListNor[0].PointList[0].Thick);
        }

        [Fact]
        public void History_KeptInMenuIniAndCleared()
        {
            string a = FileA();
            string b = FileA("other.zgjy");
            Start(null);
            // Dropping a, b, a keeps one entry per path with the latest at the end, giving [b, a].
            foreach (string p in new[] { a, b, a })
                Call("RebarForm_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { p }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new[] { b, a }, File.ReadAllLines(menu));

            // A second window reads the history file and lists the newest first, followed by two
            // other menu items.
            Start(null);
            ToolStripItemCollection items = F<ToolStripMenuItem>("最近文件ToolStripMenuItem").DropDownItems;
            Assert.Equal(new[] { a, b }, items.Cast<ToolStripItem>().Take(2).Select(i => i.Text));
            Assert.Equal(4, items.Count);

            // Clicking the entry of a file that is gone reports it missing and drops it from the
            // history.
            File.Delete(b);
            List<string> texts = new List<string>();
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
                items[1].PerformClick();
            Assert.Equal(new[] { b + "文件不存在" }, texts);
            Assert.Equal(new[] { a }, File.ReadAllLines(menu));

            // Clearing leaves only the two other menu items and deletes the history file.
            Click("清除历史记录ToolStripMenuItem_Click");
            Assert.Equal(2, items.Count);
            Assert.False(File.Exists(menu));
        }

        [Fact]
        public void RefusedTickIsNotCountedInTheReportMode()
        {
            Start(FileA());
            // Ticking the JGJ record sets reportMode to 2.
            Tick(Tree["规程扫描"].Nodes[0]);
            Assert.Equal(2, ImportWordData.reportMode);

            List<string> texts = new List<string>();
            // A normal record cannot join a report with the JGJ one: the tick is undone with a
            // warning and neither norCheckedNum nor reportMode moves; ticking the normal folder is
            // refused the same way for its records, so two warnings are collected.
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
            {
                Tick(Tree["常规扫描"].Nodes[0]);
                Assert.False(Tree["常规扫描"].Nodes[0].Checked);
                Assert.Equal(0, form.norCheckedNum);
                Assert.Equal(2, ImportWordData.reportMode);

                Tick(Tree["常规扫描"]);
                Assert.False(Tree["常规扫描"].Nodes[1].Checked);
                Assert.Equal(2, ImportWordData.reportMode);
            }
            Assert.Equal(2, texts.Count);
            Assert.All(texts, t => Assert.Contains("不能做到同一个报告中", t));
        }

        [Fact]
        public void TickingTheThickFolder_TicksItsRecordsAndExcludesOthers()
        {
            Start(FileB());
            List<string> texts = new List<string>();
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
            {
                // A folder tick spreads to both thickness records with no warning, counts them and
                // sets reportMode to 10.
                Tick(Tree["厚度测试"]);
                Assert.Empty(texts);
                Assert.True(Tree["厚度测试"].Nodes.Cast<TreeNode>().All(n => n.Checked));
                Assert.Equal(2, form.thickCheckedNum);
                Assert.Equal(10, ImportWordData.reportMode);

                // The single-line record is then refused with one warning, leaving lineCheckedNum
                // at 0 and reportMode at 10.
                Tick(Tree["单线测试"].Nodes[0]);
                Assert.Single(texts);
                Assert.Equal(0, form.lineCheckedNum);
                Assert.Equal(10, ImportWordData.reportMode);
            }
        }

        [Fact]
        public void SaveChartPicture_CopiesTheShownChart()
        {
            string bmp = Path.Combine(dir, "chart.bmp");
            File.Delete(bmp);
            Start(FileA());
            // Repainting the X image tab writes the chart to the temp file; saving the picture
            // through the dialog yields a byte-for-byte copy of it.
            F<TabPage>("tabPageXImage").Refresh();
            Application.DoEvents();
            using (AnswerFileDialog(bmp))
                Click("保存图片toolStripButton_Click");
            Assert.Equal(File.ReadAllBytes(chart), File.ReadAllBytes(bmp));
        }

        [Fact]
        public void AboutShowsNameAndVersion_ExitClosesUnchangedWithoutPrompt()
        {
            Start(FileA());
            List<string> texts = new List<string>();
            // Both boxes would be answered OK, but only the about box is raised, so exiting with
            // unchanged data asks nothing and disposes the window.
            using (TestUtil.MessageBoxes(DialogResult.OK, texts))
            {
                Click("关于AToolStripMenuItem_Click");
                Click("退出XToolStripMenuItem_Click");
            }
            Assert.Single(texts);
            Assert.Contains("v3.2.3", texts[0]);
            Assert.True(form.IsDisposed);
        }
    }
}
