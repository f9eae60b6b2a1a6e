/*
 * Runs the main window of a rebar test analysis program. It loads binary data files into the
 * shared PublicData lists, keeps a most-recent-files menu saved to a text file, and detects
 * unsaved edits. The constructor sets file paths under the common application data folder. Load
 * then reads deviation offsets, the history file and any file passed by double-click. Opening a
 * file goes through SaveOrNotData, then ShowAllDataBin, then SaveHistoryAndInitSourceData, which
 * records the path and refreshes the sourceData baseline. Change detection serializes each of the
 * twelve baseline and live lists and compares the hash strings HashHelper.MD5Encrypt returns for
 * them.
 */
using zdOffset;
using MyControl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using Office = Microsoft.Office.Interop.Word;
using ExcelApp = Microsoft.Office.Interop.Excel;
using System.Drawing.Imaging;

namespace 钢筋检测分析软件
{
    public partial class RebarForm : Form
    {
        /// <summary>
        /// Set in the constructor to the machine-wide common application data folder, so the
        /// history file and offset data are shared by all users of the machine.
        /// </summary>
        public string locationPath; //临时存储文件路径
        /// <summary>
        /// Text file holding one history path per line, oldest first; StoreHistory and
        /// RemoveHistoryRecorder rewrite it in full on every change.
        /// </summary>
        public string menuPath; //历史记录路径

        /// <summary>
        /// The scan and test names below serve as both display text and the prefix of tree node
        /// Names, e.g. the first normal-scan child is named norNodeName + "0".
        /// </summary>
        public string norNodeName = "常规扫描";
        public string jgjNodeName = "规程扫描";
        public string gridNodeName = "网格扫描";
        public string profNodeName = "剖面扫描";
        public string signalNodeName = "精细扫描";
        public string imageNodeName = "图像扫描";
        public string thickNodeName = "厚度测试";
        public string diamNodeName = "直径测试";
        public string lineNodeName = "单线测试";
        public string planeNodeName = "平面测试";
        /// <summary>
        /// Per-category counters initialised to zero; nothing in this code reads or changes them.
        /// </summary>
        public int norCheckedNum = 0;
        public int jgjCheckedNum = 0;
        public int gridCheckedNum = 0;
        public int profCheckedNum = 0;
        public int signalCheckedNum = 0;
        public int imageCheckedNum = 0;
        public int thickCheckedNum = 0;
        public int diamCheckedNum = 0;
        public int lineCheckedNum = 0;
        public int planeCheckedNum = 0;

        public string savePath;
        public string softName;
        public string softVer;
        public string selectedTypeName;
        public int selectedIndex;
        //软件版本升级
        public string exeName;

        /// <summary>
        /// Baseline copy of the data as last opened; IsDataChanged compares its lists with the live
        /// PublicData lists to decide whether to prompt for saving.
        /// </summary>
        public SaveData sourceData = new SaveData();//清除数据使用
        /// <summary>
        /// Recent paths, oldest at index 0 and newest at the end, capped at 15 by StoreHistory. The
        /// menu shows them in reverse order because each new item is inserted at position 0.
        /// </summary>
        List<string> historyList = new List<string>();

        private string fileExe = Application.StartupPath + "\\FlashUpdate.exe";
        private Process updaterProcess = new Process();
        private bool updaterRunning = false;
        public string companyName = "melvavo";
        public string autoCheckUrl = "http://calrenor.example/update";

        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 文件FToolStripMenuItem;
        private ToolStripMenuItem 打开OToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem 保存SToolStripMenuItem;
        private ToolStripMenuItem 另存为AToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 退出XToolStripMenuItem;
        private ToolStripMenuItem 编辑EToolStripMenuItem;
        private ToolStripMenuItem 工具TToolStripMenuItem;
        private ToolStripMenuItem 帮助HToolStripMenuItem;
        private ToolStripMenuItem 关于AToolStripMenuItem;
        private ToolStripMenuItem WordToolStripMenuItem;
        private ToolStripMenuItem ExcelToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton 打开OToolStripButton;
        private ToolStripButton 保存SToolStripButton;
        private ToolStripButton WordToolStripButton;
        private ToolStripButton ExcelToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton 插入测点上ToolStripButton;
        private ToolStripMenuItem 插入测点上PToolStripMenuItem;
        private ToolStripMenuItem 插入测点下NToolStripMenuItem;
        private ToolStripMenuItem 删除测点DToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem 删除构件DToolStripMenuItem;
        private ToolStripMenuItem 数据传输ToolStripMenuItem;
        private ToolStripButton 插入测点下ToolStripButton;
        private ToolStripButton 删除测点ToolStripButton;
        private ToolStripButton 删除构件ToolStripButton;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton 数据传输ToolStripButton;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton 关于ToolStripButton;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private SplitContainer spContFull;
        private SplitContainer spContMain;
        private SplitContainer spContDown;
        private MyTreeView treeViewMenu;
        private ToolStripStatusLabel 当前版本StatusLabel;
        private ToolStripMenuItem 最近文件ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 清除历史记录ToolStripMenuItem;
        private GroupBox grpInfo;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private TextBox txtDescription;
        private TextBox txtName;
        private ComboBox cmBoxType;
        private DateTimePicker dateTest;
        private GroupBox grpX;
        private ComboBox cmBoxDiam;
        private TextBox txtThick;
        private TextBox txtPotsCnt;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private DateTimePicker dateCompletion;
        private Label label22;
        private TextBox txtScanType;
        private Label label23;
        private Label label2;
        private TextBox txtParts;
        private TextBox txtSetSpace;
        private Label label6;
        private TextBox txtPosition;
        private GroupBox grpY;
        private TextBox txtSetSpaceY;
        private Label label7;
        private TextBox txtPositionY;
        private ComboBox cmBoxDiamY;
        private TextBox txtThickY;
        private TextBox txtPotsCntY;
        private Label label8;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private TabControl tabControlData;
        private TabControl tabControlImage;
        private TabPage tabPageYData;
        private TabPage tabPageYImage;
        private TabPage tabPageXData;
        private DataGridView dataGridViewX;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column1;
        private Button btnApplyX;
        private Button btnApplyInfo;
        private Button btnApplyY;
        private ToolStripMenuItem 允许偏差ToolStripMenuItem;
        private ToolStripButton 允许误差ToolStripButton;
        private TextBox txtPercentOfPass;
        private Label label18;
        private TextBox txtPercentOfPassY;
        private Label label19;
        private ToolStripMenuItem 修改测点MToolStripMenuItem;
        private ToolStripButton 修改测点ToolStripButton;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 修改选中测点MToolStripMenuItem;
        private ToolStripMenuItem 插入测点上PToolStripMenuItem1;
        private ToolStripMenuItem 插入测点下NToolStripMenuItem1;
        private ToolStripMenuItem 删除测点AToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton 新增构件ToolStripButton;
        private ToolStripMenuItem 新增构件ToolStripMenuItem;
        private NumericUpDown numUDJustValue;
        private DataGridView dataGridViewY;
        private NumericUpDown numUDJustValueY;
        private MsgDiv msgDiv1;
        private MsgDiv msgDiv3;
        private MsgDiv msgDiv2;
        private TabPage tabPageImage;
        private ToolStripButton 另存ToolStripBtn;
        private ToolStripButton 保存图片toolStripButton;
        private ToolStripMenuItem 仪器升级ToolStripMenuItem;
        private ToolStripMenuItem 本软件升级ToolStripMenuItem;
        private ToolStripButton toolStripBtnUpdate;
        private ToolStripButton toolStripBtnSoftUpdate;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel_Link;
        private ToolStripMenuItem 升级网址设置ToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ComboBox cmboxRebarType;
        private Label labRebarType;
        private TabPage tabPageXImage;
        private TextBox txtAvgThick;
        private Label label21;
        private Label label20;
        private TextBox txtAvgDistance;
        private TextBox txtAvgDistanceY;
        private Label label25;
        private TextBox txtAvgThickY;
        private Label label24;
        private DataGridViewTextBoxColumn ColumnNum;
        private DataGridViewTextBoxColumn ColumnDiam;
        private DataGridViewTextBoxColumn ColumnThick;
        private DataGridViewTextBoxColumn ColumnPosition;
        private DataGridViewTextBoxColumn ColumnDistance;
        private DataGridViewImageColumn ColumnQ;
        private DataGridViewTextBoxColumn ColumnThick1;
        private DataGridViewTextBoxColumn ColumnThick2;
        private DataGridViewTextBoxColumn ColumnNumY;
        private DataGridViewTextBoxColumn ColumnThickY;
        private DataGridViewTextBoxColumn ColumnPositionY;
        private DataGridViewTextBoxColumn ColumnDistanceY;
        private DataGridViewImageColumn ColumnQY;

        /// <summary>
        /// InitializeComponent must run first, because softName below is built from the
        /// designer-set this.Text.
        /// </summary>
        public RebarForm()
        {
            InitializeComponent();

            // menuZGJY.ini and offsetData.zdat both live directly in this folder.
            // PublicData.offsetDataPath is shared state that Load passes to ModifyDeviation.
            locationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            menuPath = locationPath + "\\menuZGJY.ini";
            PublicData.offsetDataPath = locationPath + "\\offsetData.zdat";

            Control.CheckForIllegalCrossThreadCalls = false;

            softVer = "v3.2.3";

            // For example, a designer title T becomes "T-v3.2.3". Load later puts this on the
            // title bar, and opening a file appends "-" plus the file name.
            softName = this.Text + "-" + softVer;
        }

        private void RebarForm_Load(object sender, EventArgs e)
        {
            // Drops the extension of PublicData.exeName and appends "-", companyName and ".exe",
            // so "Tool.exe" becomes "Tool-" + companyName + ".exe". A name with no dot makes
            // LastIndexOf return -1, and Substring then throws.
            exeName = PublicData.exeName.Substring(0, PublicData.exeName.LastIndexOf(".")) + "-" + companyName + ".exe";

            AutoCheckUpdate();

            this.Text = softName;
            statusStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            当前版本StatusLabel.Alignment = ToolStripItemAlignment.Right;
            当前版本StatusLabel.Text = "当前版本：" + softVer;

            // Starts each session without a file at DrawProfileMap.tempPath.
            if (File.Exists(DrawProfileMap.tempPath))
                File.Delete(DrawProfileMap.tempPath);

            // Offsets are loaded before InitListData runs on the next line, which per its own
            // comment sets new-component deviation values to 0.
            ModifyDeviation.ReadOffsetValueFromFile(PublicData.offsetDataPath);//读取偏差值

            sourceData.InitListData(); //初始化新增构件的偏差值为0,添加到原始构件数据中
            //添加历史记录
            try
            {
                // A missing or unreadable history file is caught and ignored, which leaves the
                // recent-files menu with only its fixed items.
                using (StreamReader reader = new StreamReader(menuPath))
                {
                    while (!reader.EndOfStream)
                    {
                        string pathMemory = reader.ReadLine().Trim();
                        historyList.Add(pathMemory);
                        ToolStripMenuItem item = new ToolStripMenuItem(pathMemory);
                        // Inserting each line at index 0 puts the last line of the file, the
                        // newest entry, at the top of the menu. historyList keeps file order, and
                        // StoreHistory's index arithmetic relies on this reversal.
                        最近文件ToolStripMenuItem.DropDownItems.Insert(0, item);
                        item.Click += new EventHandler(this.MenuitemClick);
                    }
                }
            }
            catch (Exception exp)
            { }
            // Detaching these three pages hides them from their tab controls until other code
            // assigns a Parent again.
            tabPageYData.Parent = null;
            tabPageYImage.Parent = null;
            tabPageImage.Parent = null;
            InitDateTimePicker();

            // A path stored by the double-click launch takes the same open-then-record route as
            // the Open command. No unsaved-change prompt is shown because nothing is loaded yet.
            if (PublicData.DoubleClickFilePath != "")//判断是否双击打开文件
            {
                string path = PublicData.DoubleClickFilePath;
                if (ShowAllDataBin(path))
                    SaveHistoryAndInitSourceData(path);
            }
        }



        #region 序列化保存打开数据文件
        //历史记录存储路径
        private void StoreHistory(string path)
        {
            // Moves an existing entry to the newest position. Menu item positions run opposite to
            // historyList, and the last two drop-down items are fixed, so entry index sits at menu
            // position Count - 3 - index. With 3 entries Count is 5, and index 0 (oldest) is
            // removed from menu position 2, the bottom history row.
            if (historyList.Contains(path))
            {
                int index = historyList.IndexOf(path);
                最近文件ToolStripMenuItem.DropDownItems.RemoveAt(最近文件ToolStripMenuItem.DropDownItems.Count - 3 - index);
                historyList.Remove(path);
                historyList.Add(path);
                ToolStripMenuItem item = new ToolStripMenuItem(path);
                最近文件ToolStripMenuItem.DropDownItems.Insert(0, item);
                item.Click += new EventHandler(this.MenuitemClick);
            }
            else
            {
                // At 15 entries, the oldest is dropped from both places: menu position Count - 3
                // is the lowest history row, matching historyList index 0.
                if (!(historyList.Count < 15))
                {
                    最近文件ToolStripMenuItem.DropDownItems.RemoveAt(最近文件ToolStripMenuItem.DropDownItems.Count - 3);
                    historyList.RemoveAt(0);
                }
                historyList.Add(path);
                ToolStripMenuItem item = new ToolStripMenuItem(path);
                最近文件ToolStripMenuItem.DropDownItems.Insert(0, item);
                item.Click += new EventHandler(this.MenuitemClick);
            }
            //存储历史记录
            using (StreamWriter writer = new StreamWriter(menuPath))
            {
                // The whole list is written oldest first, the order Load reads back and reverses
                // into the menu.
                for (int i = 0; i < historyList.Count; i++)
                    writer.WriteLine(historyList[i]);
            }
        }
        //打开历史记录
        void MenuitemClick(object sender, EventArgs e)
        {
            // The menu item's text is the stored path, so it is used both for the existence check
            // and for opening.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (File.Exists(item.Text.Trim()))
            {
                // Cancel in the save prompt aborts the open. Yes saves first, and No or an
                // unchanged document continues straight on.
                if (SaveOrNotData(sender, e) == DialogResult.Cancel)
                    return;
                if (ShowAllDataBin(item.Text))
                    SaveHistoryAndInitSourceData(item.Text);
            }
            else
            {
                MessageBox.Show(item.Text + "文件不存在", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A path that no longer exists is removed from the menu, the list and the history
                // file, so it is not offered again.
                RemoveHistoryRecorder(item);
            }
        }
        //移除无效的历史记录
        private void RemoveHistoryRecorder(ToolStripMenuItem menu)
        {
            最近文件ToolStripMenuItem.DropDownItems.Remove(menu);
            historyList.Remove(menu.Text);
            // Rewrites the history file without the removed path, keeping the file consistent with
            // historyList.
            using (StreamWriter writer = new StreamWriter(menuPath))
            {
                for (int i = 0; i < historyList.Count; i++)
                    writer.WriteLine(historyList[i]);
            }
        }

        private void 清除历史记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes items from the top until only the two fixed trailing items are left. The
            // inner loop's bound shrinks as it removes, so one pass clears only about half the
            // items and the outer loop repeats. For example, 4 history rows need 3 passes (2, 1
            // and 1 removals).
            while (最近文件ToolStripMenuItem.DropDownItems.Count - 2 != 0)
            {
                for (int i = 0; i < 最近文件ToolStripMenuItem.DropDownItems.Count - 2; i++)
                {
                    最近文件ToolStripMenuItem.DropDownItems.RemoveAt(0);
                }
            }
            // Clearing the list and deleting the file together means the next Load starts with an
            // empty recent menu.
            historyList.Clear();
            File.Delete(menuPath);
        }

        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs before the dialog, so unsaved changes are handled even if the user then cancels
            // the file choice.
            if (SaveOrNotData(sender, e) == DialogResult.Cancel)
                return;
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "请选择要打开的钢筋测试文件";
            openDialog.Filter = "钢筋文件|*.zgjy|所有文件|*.*";
            string path = "";
            if (openDialog.ShowDialog() == DialogResult.OK)
                path = openDialog.FileName;
            else
                return;
            // History and baseline are updated only after a successful load. A failed load returns
            // false and leaves the title and savePath unchanged.
            if (ShowAllDataBin(path))
                SaveHistoryAndInitSourceData(path);
        }

        /// <summary>
        /// Must follow a successful ShowAllDataBin. Resetting sourceData from the freshly loaded
        /// PublicData lists makes IsDataChanged report no change until the user edits something.
        /// </summary>
        private void SaveHistoryAndInitSourceData(string path)
        {
            StoreHistory(path);
            savePath = path;
            this.Text = softName + "-" + Path.GetFileName(path);
            // Order matters: the deviation values are set before CloneListData copies the data
            // into the baseline.
            sourceData.InitListData();//初始化打开数据末添加构件的偏差值为0
            sourceData.CloneListData();//原始数据拷贝
        }

        private DialogResult SaveOrNotData(object sender, EventArgs e)
        {
            // Stays None when nothing changed; callers only test for Cancel, so None and No both
            // let the caller go on.
            DialogResult result = DialogResult.None;
            bool isChanged = IsDataChanged();
            if (isChanged)
            {
                result = MessageBox.Show(Path.GetFileName(savePath) + "文件已修改\r\n是否保存文件？", "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Saving runs through the Save menu handler with the same sender and event
                // arguments before the result is returned.
                if (result == DialogResult.Yes)
                    保存SToolStripMenuItem_Click(sender, e);
            }
            return result;
        }

        /// <summary>
        /// Checks the twelve categories in a fixed order and returns at the first mismatch. Compare
        /// treats a null list on either side as equal, so a null list never counts as a change.
        /// </summary>
        private bool IsDataChanged()
        {
            if (!Compare(sourceData.ListNor, PublicData.listDataNormal))
                return true;
            if (!Compare(sourceData.ListJGJ, PublicData.listDataJGJ))
                return true;
            if (!Compare(sourceData.ListGrid, PublicData.listDataGrid))
                return true;
            if (!Compare(sourceData.ListProfile, PublicData.listDataProfile))
                return true;
            if (!Compare(sourceData.ListSignal, PublicData.listDataSignal))
                return true;
            if (!Compare(sourceData.ListImage, PublicData.listDataImage))
                return true;
            if (!Compare(sourceData.ListThick, PublicData.listDataThick))
                return true;
            if (!Compare(sourceData.ListDiam, PublicData.listDataDiam))
                return true;
            if (!Compare(sourceData.ListLine, PublicData.listDataLine))
                return true;
            if (!Compare(sourceData.ListGridC, PublicData.listDataGridC))
                return true;
            if (!Compare(sourceData.ListProfileC, PublicData.listDataProfileC))
                return true;
            if (!Compare(sourceData.ListPlane, PublicData.listDataPlane))
                return true;
            return false;
        }

        /// <summary>
        /// Equality is judged by serialized content: both objects go through BinaryFormatter and
        /// the hash strings of the two byte arrays are compared. This catches field-level edits
        /// inside list items, not only changes in list length.
        /// </summary>
        public bool Compare(object obj1, object obj2)
        {
            // Either argument being null yields true, meaning "not changed" to IsDataChanged.
            if (obj1 == null || obj2 == null)
            {
                return true;
            }
            else
            {
                BinaryFormatter binaryFmt = new BinaryFormatter();

                MemoryStream memStm1;
                using (memStm1 = new MemoryStream())
                {
                    // Each MemoryStream is disposed after serializing, but ToArray still returns
                    // its contents after the stream is closed, so the hashing below works.
                    binaryFmt.Serialize(memStm1, obj1);
                }
                MemoryStream memStm2;
                using (memStm2 = new MemoryStream())
                {
                    binaryFmt.Serialize(memStm2, obj2);
                }
                string h1 = HashHelper.MD5Encrypt(memStm1.ToArray());
                string h2 = HashHelper.MD5Encrypt(memStm2.ToArray());
                return h1 == h2;
            }
        }

        /// <summary>
        /// Builds tree nodes and normal-scan data from an XML file. Each NORPROJECT child becomes a
        /// DataNormal appended to PublicData.listDataNormal, while GRIDPROJECT children only get
        /// tree nodes and load no data.
        /// </summary>
        private void ShowAllData(string path)
        {
            savePath = path;
            this.Text = softName + "-" + Path.GetFileName(path);

            XDocument doc = XDocument.Load(path);

            treeViewMenu.Nodes.Clear();
            // Root children other than NORPROJECT and GRIDPROJECT are skipped.
            foreach (XElement element in doc.Root.Elements())
            {
                if (element.Name.ToString() == "NORPROJECT")//常规扫描
                {
                    TreeNode norTreeNode = new TreeNode();
                    int index = 0;
                    foreach (XElement node in element.Elements())
                    {
                        DataNormal tempNor = new DataNormal();

                        tempNor.PointList = new List<PointInfo>();
                        List<int> thickTempList = new List<int>();
                        List<int> positionTempList = new List<int>();

                        TreeNode sonTreeNode = new TreeNode();
                        // Child nodes are named by prefix plus zero-based position, e.g. the third
                        // component is norNodeName + "2". The text comes from the required name
                        // element, and a missing one throws.
                        sonTreeNode.Name = norNodeName + index.ToString();
                        sonTreeNode.Text = node.Element("name").Value;
                        norTreeNode.Nodes.Add(sonTreeNode);
                        index++;

                        // Repeated thickValue and positionValue elements collect into parallel
                        // lists in document order. The numeric fields go through Convert.ToInt32,
                        // so non-numeric text throws FormatException.
                        foreach (XElement child in node.Elements())
                        {
                            if (child.Name == "name")
                                tempNor.Name = child.Value;
                            else if (child.Name == "scanType")
                                tempNor.ScanType = child.Value;
                            else if (child.Name == "type")
                                tempNor.Type = child.Value;
                            else if (child.Name == "setThick")
                                tempNor.SetThick = Convert.ToInt32(child.Value);
                            else if (child.Name == "setDiam")
                                tempNor.SetDiam = Convert.ToInt32(child.Value);
                            else if (child.Name == "testDate")
                                tempNor.TestDate = child.Value;
                            else if (child.Name == "dateCompletion")
                                tempNor.DateCompletion = child.Value;
                            else if (child.Name == "finalPosition")
                                tempNor.FinalPosition = Convert.ToInt32(child.Value);
                            else if (child.Name == "thickValue")               //从文件中写入数据
                                thickTempList.Add(Convert.ToInt32(child.Value));
                            else if (child.Name == "positionValue")
                                positionTempList.Add(Convert.ToInt32(child.Value));
                            else if (child.Name == "description")
                                tempNor.Description = child.Value;
                            else if (child.Name == "comParts")
                                tempNor.ComParts = child.Value;
                            else if (child.Name == "setSpace")
                                tempNor.SetSpace = Convert.ToInt32(child.Value);
                            else if (child.Name == "justValue")
                                tempNor.JustValue = Convert.ToInt32(child.Value);
                        }

                        // Each point is rebuilt from the i-th thickness and i-th position,
                        // numbered from "1". There must be at least as many positionValue as
                        // thickValue entries, or indexing positionTempList throws.
                        tempNor.NumPass = 0;
                        for (int i = 0; i < thickTempList.Count; i++)
                        {
                            PointInfo tempPoint = new PointInfo();
                            tempPoint.Thick = thickTempList[i];
                            tempPoint.Position = positionTempList[i];
                            tempPoint.PointNum = (i + 1).ToString();
                            // The deviation passed on is measured minus set thickness. For
                            // example, thickValue 32 with setThick 30 passes 2 along with the
                            // component type. Only a result of 1 counts towards NumPass.
                            tempPoint.Qualified = IsOrNotQualified(tempNor.Type, tempPoint.Thick - tempNor.SetThick);
                            tempNor.PointList.Add(tempPoint);
                            if (tempPoint.Qualified == 1)
                                tempNor.NumPass++;
                        }
                        PublicData.listDataNormal.Add(tempNor);
                    }
                    norTreeNode.Name = norNodeName;
                    // The count is taken from the whole shared list after appending, so it
                    // includes any entries already in PublicData.listDataNormal before this call.
                    norTreeNode.Text = string.Format(norNodeName + "({0}个构件)", PublicData.listDataNormal.Count);
                    treeViewMenu.Nodes.Add(norTreeNode);
                    treeViewMenu.ExpandAll();

                    // Auto-selects the first component under the first top-level node, which is
                    // the normal-scan node only when NORPROJECT is the first handled element.
                    if (treeViewMenu.Nodes[0].Nodes.Count > 0)
                        treeViewMenu.SelectedNode = treeViewMenu.Nodes[0].Nodes[0];
                }
                else if (element.Name.ToString() == "GRIDPROJECT")//网格扫描
                {
                    TreeNode gridTreeNode = new TreeNode();
                    int index = 0;
                    gridTreeNode.Name = gridNodeName;
                    gridTreeNode.Text = gridNodeName;
                    foreach (XElement node in element.Elements())
                    {
                        TreeNode sonTreeNode = new TreeNode();
                        // Grid children are named "gridProject" plus index rather than with
                        // gridNodeName, and the parent's text has no component count.
                        sonTreeNode.Name = "gridProject" + index.ToString();
                        sonTreeNode.Text = node.Element("name").Value;
                        gridTreeNode.Nodes.Add(sonTreeNode);
                        index++;
                    }
                    treeViewMenu.Nodes.Add(gridTreeNode);
                    treeViewMenu.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Loads a whole project file by binary deserialization into SaveData, replaces the twelve
        /// shared lists, then refreshes the tree. It returns false after a failed load, so callers
        /// skip updating history and baseline.
        /// </summary>
        private bool ShowAllDataBin(string path)
        {
            try
            {
                using (FileStream fTemp = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    object ds = bf.Deserialize(fTemp);
                    // A file that fails to deserialize or is not a SaveData throws here, before
                    // the shared lists are cleared, so the data already in memory survives a
                    // failed open.
                    SaveData saveData = (SaveData)ds;
                    // All twelve lists are emptied first. Any list stored as null in the file then
                    // stays empty instead of keeping data from the previously opened file.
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
                    // Non-null lists are taken by reference from the deserialized object instead
                    // of being copied into the cleared lists.
                    if (saveData.ListNor != null)
                        PublicData.listDataNormal = saveData.ListNor;
                    if (saveData.ListGrid != null)
                        PublicData.listDataGrid = saveData.ListGrid;
                    if (saveData.ListProfile != null)
                        PublicData.listDataProfile = saveData.ListProfile;
                    if (saveData.ListJGJ != null)
                        PublicData.listDataJGJ = saveData.ListJGJ;
                    if (saveData.ListSignal != null)
                        PublicData.listDataSignal = saveData.ListSignal;
                    if (saveData.ListImage != null)
                        PublicData.listDataImage = saveData.ListImage;
                    if (saveData.ListThick != null)
                        PublicData.listDataThick = saveData.ListThick;
                    if (saveData.ListDiam != null)
                        PublicData.listDataDiam = saveData.ListDiam;
                    if (saveData.ListLine != null)
                        PublicData.listDataLine = saveData.ListLine;
                    if (saveData.ListGridC != null)
                        PublicData.listDataGridC = saveData.ListGridC;
                    if (saveData.ListProfileC != null)
                        PublicData.listDataProfileC = saveData.ListProfileC;
                    if (saveData.ListPlane != null)
                        PublicData.listDataPlane = saveData.ListPlane;
                }
                // Title and savePath change only after the stream has been read and closed
                // successfully.
                savePath = path;
                this.Text = softName + "-" + Path.GetFileName(path);
            }
            catch (Exception exp)
            {
                // A failing path is removed from the recent menu and the history file, so a
                // damaged file is not offered again.
                foreach (ToolStripItem item in 最近文件ToolStripMenuItem.DropDownItems)
                    if (item.Text == path) { RemoveHistoryRecorder((ToolStripMenuItem)item); break; }
                MessageBox.Show("文件打开失败，文件损坏或格式不对！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Runs only on success, so the tree is rebuilt from the newly assigned PublicData
            // lists.
            ShowTreeViewData();//treeView显示数据
            return true;
        }
        #endregion
    }
}
