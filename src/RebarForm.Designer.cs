namespace 钢筋检测分析软件
{
    partial class RebarForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.最近文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.清除历史记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改测点MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入测点上PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入测点下NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除测点DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.新增构件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除构件DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据传输ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.允许偏差ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.WordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仪器升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本软件升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.升级网址设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.打开OToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.保存SToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.另存ToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.修改测点ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.插入测点上ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.插入测点下ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.删除测点ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.新增构件ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.删除构件ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.数据传输ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.允许误差ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.WordToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExcelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.保存图片toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSoftUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Link = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.当前版本StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改选中测点MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入测点上PToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.插入测点下NToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除测点AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spContFull = new System.Windows.Forms.SplitContainer();
            this.treeViewMenu = new MyControl.MyTreeView();
            this.spContMain = new System.Windows.Forms.SplitContainer();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.msgDiv1 = new MyControl.MsgDiv();
            this.btnApplyInfo = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateCompletion = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.dateTest = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmboxRebarType = new System.Windows.Forms.ComboBox();
            this.labRebarType = new System.Windows.Forms.Label();
            this.txtParts = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmBoxType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtScanType = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpX = new System.Windows.Forms.GroupBox();
            this.msgDiv2 = new MyControl.MsgDiv();
            this.btnApplyX = new System.Windows.Forms.Button();
            this.txtAvgDistance = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAvgThick = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPercentOfPass = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPotsCnt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numUDJustValue = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSetSpace = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtThick = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmBoxDiam = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.grpY = new System.Windows.Forms.GroupBox();
            this.msgDiv3 = new MyControl.MsgDiv();
            this.btnApplyY = new System.Windows.Forms.Button();
            this.txtAvgDistanceY = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtAvgThickY = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtPercentOfPassY = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPositionY = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPotsCntY = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numUDJustValueY = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSetSpaceY = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtThickY = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmBoxDiamY = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.spContDown = new System.Windows.Forms.SplitContainer();
            this.tabControlData = new System.Windows.Forms.TabControl();
            this.tabPageXData = new System.Windows.Forms.TabPage();
            this.dataGridViewX = new System.Windows.Forms.DataGridView();
            this.ColumnNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDiam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnThick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnThick1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnThick2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQ = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabPageYData = new System.Windows.Forms.TabPage();
            this.dataGridViewY = new System.Windows.Forms.DataGridView();
            this.ColumnNumY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnThickY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPositionY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDistanceY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQY = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabControlImage = new System.Windows.Forms.TabControl();
            this.tabPageXImage = new System.Windows.Forms.TabPage();
            this.tabPageYImage = new System.Windows.Forms.TabPage();
            this.tabPageImage = new System.Windows.Forms.TabPage();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.spContFull.Panel1.SuspendLayout();
            this.spContFull.Panel2.SuspendLayout();
            this.spContFull.SuspendLayout();
            this.spContMain.Panel1.SuspendLayout();
            this.spContMain.Panel2.SuspendLayout();
            this.spContMain.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.grpX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDJustValue)).BeginInit();
            this.grpY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDJustValueY)).BeginInit();
            this.spContDown.Panel1.SuspendLayout();
            this.spContDown.Panel2.SuspendLayout();
            this.spContDown.SuspendLayout();
            this.tabControlData.SuspendLayout();
            this.tabPageXData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX)).BeginInit();
            this.tabPageYData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewY)).BeginInit();
            this.tabControlImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1200, 25);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.编辑EToolStripMenuItem,
            this.工具TToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开OToolStripMenuItem,
            this.保存SToolStripMenuItem,
            this.另存为AToolStripMenuItem,
            this.toolStripSeparator,
            this.最近文件ToolStripMenuItem,
            this.toolStripSeparator1,
            this.退出XToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.打开OToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)";
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 
            // 保存SToolStripMenuItem
            // 
            this.保存SToolStripMenuItem.Name = "保存SToolStripMenuItem";
            this.保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.保存SToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.保存SToolStripMenuItem.Text = "保存(&S)";
            this.保存SToolStripMenuItem.Click += new System.EventHandler(this.保存SToolStripMenuItem_Click);
            // 
            // 另存为AToolStripMenuItem
            // 
            this.另存为AToolStripMenuItem.Name = "另存为AToolStripMenuItem";
            this.另存为AToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.另存为AToolStripMenuItem.Text = "另存为(&A)";
            this.另存为AToolStripMenuItem.Click += new System.EventHandler(this.另存为AToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // 最近文件ToolStripMenuItem
            // 
            this.最近文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.清除历史记录ToolStripMenuItem});
            this.最近文件ToolStripMenuItem.Name = "最近文件ToolStripMenuItem";
            this.最近文件ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.最近文件ToolStripMenuItem.Text = "最近文件(&R)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // 清除历史记录ToolStripMenuItem
            // 
            this.清除历史记录ToolStripMenuItem.Name = "清除历史记录ToolStripMenuItem";
            this.清除历史记录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.清除历史记录ToolStripMenuItem.Text = "清除历史记录";
            this.清除历史记录ToolStripMenuItem.Click += new System.EventHandler(this.清除历史记录ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // 退出XToolStripMenuItem
            // 
            this.退出XToolStripMenuItem.Name = "退出XToolStripMenuItem";
            this.退出XToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.退出XToolStripMenuItem.Text = "退出(&X)";
            this.退出XToolStripMenuItem.Click += new System.EventHandler(this.退出XToolStripMenuItem_Click);
            // 
            // 编辑EToolStripMenuItem
            // 
            this.编辑EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改测点MToolStripMenuItem,
            this.插入测点上PToolStripMenuItem,
            this.插入测点下NToolStripMenuItem,
            this.删除测点DToolStripMenuItem,
            this.toolStripSeparator8,
            this.新增构件ToolStripMenuItem,
            this.删除构件DToolStripMenuItem});
            this.编辑EToolStripMenuItem.Name = "编辑EToolStripMenuItem";
            this.编辑EToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.编辑EToolStripMenuItem.Text = "编辑(&E)";
            // 
            // 修改测点MToolStripMenuItem
            // 
            this.修改测点MToolStripMenuItem.Name = "修改测点MToolStripMenuItem";
            this.修改测点MToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.修改测点MToolStripMenuItem.Text = "修改测点(&M)";
            this.修改测点MToolStripMenuItem.Click += new System.EventHandler(this.修改测点MToolStripMenuItem_Click);
            // 
            // 插入测点上PToolStripMenuItem
            // 
            this.插入测点上PToolStripMenuItem.Name = "插入测点上PToolStripMenuItem";
            this.插入测点上PToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入测点上PToolStripMenuItem.Text = "插入测点(上)(&P)";
            this.插入测点上PToolStripMenuItem.Click += new System.EventHandler(this.插入测点上PToolStripMenuItem_Click);
            // 
            // 插入测点下NToolStripMenuItem
            // 
            this.插入测点下NToolStripMenuItem.Name = "插入测点下NToolStripMenuItem";
            this.插入测点下NToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入测点下NToolStripMenuItem.Text = "插入测点(下)(&N)";
            this.插入测点下NToolStripMenuItem.Click += new System.EventHandler(this.插入测点下NToolStripMenuItem_Click);
            // 
            // 删除测点DToolStripMenuItem
            // 
            this.删除测点DToolStripMenuItem.Name = "删除测点DToolStripMenuItem";
            this.删除测点DToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除测点DToolStripMenuItem.Text = "删除测点(&D)";
            this.删除测点DToolStripMenuItem.Click += new System.EventHandler(this.删除测点DToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // 新增构件ToolStripMenuItem
            // 
            this.新增构件ToolStripMenuItem.Name = "新增构件ToolStripMenuItem";
            this.新增构件ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.新增构件ToolStripMenuItem.Text = "新增构件";
            this.新增构件ToolStripMenuItem.Click += new System.EventHandler(this.新增构件ToolStripMenuItem_Click);
            // 
            // 删除构件DToolStripMenuItem
            // 
            this.删除构件DToolStripMenuItem.Name = "删除构件DToolStripMenuItem";
            this.删除构件DToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除构件DToolStripMenuItem.Text = "删除构件";
            this.删除构件DToolStripMenuItem.Click += new System.EventHandler(this.删除构件DToolStripMenuItem_Click);
            // 
            // 工具TToolStripMenuItem
            // 
            this.工具TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据传输ToolStripMenuItem,
            this.允许偏差ToolStripMenuItem,
            this.toolStripSeparator3,
            this.WordToolStripMenuItem,
            this.ExcelToolStripMenuItem,
            this.仪器升级ToolStripMenuItem,
            this.本软件升级ToolStripMenuItem,
            this.升级网址设置ToolStripMenuItem});
            this.工具TToolStripMenuItem.Name = "工具TToolStripMenuItem";
            this.工具TToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.工具TToolStripMenuItem.Text = "工具(&T)";
            // 
            // 数据传输ToolStripMenuItem
            // 
            this.数据传输ToolStripMenuItem.Name = "数据传输ToolStripMenuItem";
            this.数据传输ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.数据传输ToolStripMenuItem.Text = "数据传输";
            this.数据传输ToolStripMenuItem.Click += new System.EventHandler(this.数据传输ToolStripMenuItem_Click);
            // 
            // 允许偏差ToolStripMenuItem
            // 
            this.允许偏差ToolStripMenuItem.Name = "允许偏差ToolStripMenuItem";
            this.允许偏差ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.允许偏差ToolStripMenuItem.Text = "允许偏差";
            this.允许偏差ToolStripMenuItem.Click += new System.EventHandler(this.允许偏差ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // WordToolStripMenuItem
            // 
            this.WordToolStripMenuItem.Name = "WordToolStripMenuItem";
            this.WordToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.WordToolStripMenuItem.Text = "生成Word报告";
            this.WordToolStripMenuItem.Click += new System.EventHandler(this.WordToolStripButton_Click);
            // 
            // ExcelToolStripMenuItem
            // 
            this.ExcelToolStripMenuItem.Name = "ExcelToolStripMenuItem";
            this.ExcelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ExcelToolStripMenuItem.Text = "生成Excel报告";
            this.ExcelToolStripMenuItem.Click += new System.EventHandler(this.ExcelToolStripButton_Click);
            // 
            // 仪器升级ToolStripMenuItem
            // 
            this.仪器升级ToolStripMenuItem.Name = "仪器升级ToolStripMenuItem";
            this.仪器升级ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.仪器升级ToolStripMenuItem.Text = "仪器升级";
            this.仪器升级ToolStripMenuItem.Click += new System.EventHandler(this.仪器升级ToolStripMenuItem_Click);
            // 
            // 本软件升级ToolStripMenuItem
            // 
            this.本软件升级ToolStripMenuItem.Name = "本软件升级ToolStripMenuItem";
            this.本软件升级ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.本软件升级ToolStripMenuItem.Text = "本软件升级";
            this.本软件升级ToolStripMenuItem.Click += new System.EventHandler(this.本软件升级ToolStripMenuItem_Click);
            // 
            // 升级网址设置ToolStripMenuItem
            // 
            this.升级网址设置ToolStripMenuItem.Name = "升级网址设置ToolStripMenuItem";
            this.升级网址设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.升级网址设置ToolStripMenuItem.Text = "升级网址设置";
            this.升级网址设置ToolStripMenuItem.Click += new System.EventHandler(this.升级网址设置ToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于AToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 关于AToolStripMenuItem
            // 
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.关于AToolStripMenuItem.Text = "关于(&A)...";
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Size = new System.Drawing.Size(1200, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开OToolStripButton,
            this.保存SToolStripButton,
            this.另存ToolStripBtn,
            this.toolStripSeparator5,
            this.修改测点ToolStripButton,
            this.插入测点上ToolStripButton,
            this.插入测点下ToolStripButton,
            this.删除测点ToolStripButton,
            this.toolStripSeparator6,
            this.新增构件ToolStripButton,
            this.删除构件ToolStripButton,
            this.toolStripSeparator9,
            this.数据传输ToolStripButton,
            this.允许误差ToolStripButton,
            this.WordToolStripButton,
            this.ExcelToolStripButton,
            this.保存图片toolStripButton,
            this.toolStripSeparator10,
            this.toolStripBtnUpdate,
            this.toolStripBtnSoftUpdate,
            this.toolStripSeparator11,
            this.关于ToolStripButton});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // 打开OToolStripButton
            // 
            this.打开OToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.打开OToolStripButton.Name = "打开OToolStripButton";
            this.打开OToolStripButton.Text = "打开";
            this.打开OToolStripButton.ToolTipText = "打开钢筋文件";
            this.打开OToolStripButton.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 
            // 保存SToolStripButton
            // 
            this.保存SToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.保存SToolStripButton.Name = "保存SToolStripButton";
            this.保存SToolStripButton.Text = "保存";
            this.保存SToolStripButton.Click += new System.EventHandler(this.保存SToolStripMenuItem_Click);
            // 
            // 另存ToolStripBtn
            // 
            this.另存ToolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.另存ToolStripBtn.Name = "另存ToolStripBtn";
            this.另存ToolStripBtn.Text = "另存为";
            this.另存ToolStripBtn.Click += new System.EventHandler(this.另存为AToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // 修改测点ToolStripButton
            // 
            this.修改测点ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.修改测点ToolStripButton.Name = "修改测点ToolStripButton";
            this.修改测点ToolStripButton.Text = "修改测点";
            this.修改测点ToolStripButton.Click += new System.EventHandler(this.修改测点MToolStripMenuItem_Click);
            // 
            // 插入测点上ToolStripButton
            // 
            this.插入测点上ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.插入测点上ToolStripButton.Name = "插入测点上ToolStripButton";
            this.插入测点上ToolStripButton.Text = "插入测点上";
            this.插入测点上ToolStripButton.Click += new System.EventHandler(this.插入测点上PToolStripMenuItem_Click);
            // 
            // 插入测点下ToolStripButton
            // 
            this.插入测点下ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.插入测点下ToolStripButton.Name = "插入测点下ToolStripButton";
            this.插入测点下ToolStripButton.Text = "插入测点下";
            this.插入测点下ToolStripButton.Click += new System.EventHandler(this.插入测点下NToolStripMenuItem_Click);
            // 
            // 删除测点ToolStripButton
            // 
            this.删除测点ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.删除测点ToolStripButton.Name = "删除测点ToolStripButton";
            this.删除测点ToolStripButton.Text = "删除测点";
            this.删除测点ToolStripButton.Click += new System.EventHandler(this.删除测点DToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // 新增构件ToolStripButton
            // 
            this.新增构件ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.新增构件ToolStripButton.Name = "新增构件ToolStripButton";
            this.新增构件ToolStripButton.Text = "新增构件";
            this.新增构件ToolStripButton.Click += new System.EventHandler(this.新增构件ToolStripMenuItem_Click);
            // 
            // 删除构件ToolStripButton
            // 
            this.删除构件ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.删除构件ToolStripButton.Name = "删除构件ToolStripButton";
            this.删除构件ToolStripButton.Text = "删除构件";
            this.删除构件ToolStripButton.Click += new System.EventHandler(this.删除构件DToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // 数据传输ToolStripButton
            // 
            this.数据传输ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.数据传输ToolStripButton.Name = "数据传输ToolStripButton";
            this.数据传输ToolStripButton.Text = "数据传输";
            this.数据传输ToolStripButton.Click += new System.EventHandler(this.数据传输ToolStripMenuItem_Click);
            // 
            // 允许误差ToolStripButton
            // 
            this.允许误差ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.允许误差ToolStripButton.Name = "允许误差ToolStripButton";
            this.允许误差ToolStripButton.Text = "允许偏差";
            this.允许误差ToolStripButton.Click += new System.EventHandler(this.允许偏差ToolStripMenuItem_Click);
            // 
            // WordToolStripButton
            // 
            this.WordToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.WordToolStripButton.Name = "WordToolStripButton";
            this.WordToolStripButton.Text = "Word";
            this.WordToolStripButton.ToolTipText = "生成Word报告";
            this.WordToolStripButton.Click += new System.EventHandler(this.WordToolStripButton_Click);
            // 
            // ExcelToolStripButton
            // 
            this.ExcelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExcelToolStripButton.Name = "ExcelToolStripButton";
            this.ExcelToolStripButton.Text = "Excel";
            this.ExcelToolStripButton.ToolTipText = "生成Excel报告";
            this.ExcelToolStripButton.Click += new System.EventHandler(this.ExcelToolStripButton_Click);
            // 
            // 保存图片toolStripButton
            // 
            this.保存图片toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.保存图片toolStripButton.Name = "保存图片toolStripButton";
            this.保存图片toolStripButton.Text = "保存图片";
            this.保存图片toolStripButton.ToolTipText = "保存当前图形";
            this.保存图片toolStripButton.Click += new System.EventHandler(this.保存图片toolStripButton_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // toolStripBtnUpdate
            // 
            this.toolStripBtnUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnUpdate.Name = "toolStripBtnUpdate";
            this.toolStripBtnUpdate.Text = "仪器升级";
            this.toolStripBtnUpdate.Click += new System.EventHandler(this.仪器升级ToolStripMenuItem_Click);
            // 
            // toolStripBtnSoftUpdate
            // 
            this.toolStripBtnSoftUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnSoftUpdate.Name = "toolStripBtnSoftUpdate";
            this.toolStripBtnSoftUpdate.Text = "软件升级";
            this.toolStripBtnSoftUpdate.ToolTipText = "本软件升级";
            this.toolStripBtnSoftUpdate.Click += new System.EventHandler(this.本软件升级ToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // 关于ToolStripButton
            // 
            this.关于ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.关于ToolStripButton.Name = "关于ToolStripButton";
            this.关于ToolStripButton.Text = "关于";
            this.关于ToolStripButton.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel_Link,
            this.toolStripStatusLabel3,
            this.当前版本StatusLabel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabel1.Text = "就绪";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabel2.Text = "软件更新：";
            // 
            // toolStripStatusLabel_Link
            // 
            this.toolStripStatusLabel_Link.IsLink = true;
            this.toolStripStatusLabel_Link.Name = "toolStripStatusLabel_Link";
            this.toolStripStatusLabel_Link.Size = new System.Drawing.Size(180, 17);
            this.toolStripStatusLabel_Link.Text = "http://update.example/update";
            this.toolStripStatusLabel_Link.Click += new System.EventHandler(this.toolStripStatusLabel_Link_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(20, 17);
            this.toolStripStatusLabel3.Text = "  ";
            // 
            // 当前版本StatusLabel
            // 
            this.当前版本StatusLabel.Name = "当前版本StatusLabel";
            this.当前版本StatusLabel.Size = new System.Drawing.Size(68, 17);
            this.当前版本StatusLabel.Text = "当前版本：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改选中测点MToolStripMenuItem,
            this.插入测点上PToolStripMenuItem1,
            this.插入测点下NToolStripMenuItem1,
            this.删除测点AToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 92);
            // 
            // 修改选中测点MToolStripMenuItem
            // 
            this.修改选中测点MToolStripMenuItem.Name = "修改选中测点MToolStripMenuItem";
            this.修改选中测点MToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.修改选中测点MToolStripMenuItem.Text = "修改选中测点(&M)";
            this.修改选中测点MToolStripMenuItem.Click += new System.EventHandler(this.修改测点MToolStripMenuItem_Click);
            // 
            // 插入测点上PToolStripMenuItem1
            // 
            this.插入测点上PToolStripMenuItem1.Name = "插入测点上PToolStripMenuItem1";
            this.插入测点上PToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.插入测点上PToolStripMenuItem1.Text = "插入测点(上)(&P)";
            this.插入测点上PToolStripMenuItem1.Click += new System.EventHandler(this.插入测点上PToolStripMenuItem_Click);
            // 
            // 插入测点下NToolStripMenuItem1
            // 
            this.插入测点下NToolStripMenuItem1.Name = "插入测点下NToolStripMenuItem1";
            this.插入测点下NToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.插入测点下NToolStripMenuItem1.Text = "插入测点(下)(&N)";
            this.插入测点下NToolStripMenuItem1.Click += new System.EventHandler(this.插入测点下NToolStripMenuItem_Click);
            // 
            // 删除测点AToolStripMenuItem
            // 
            this.删除测点AToolStripMenuItem.Name = "删除测点AToolStripMenuItem";
            this.删除测点AToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除测点AToolStripMenuItem.Text = "删除测点(&D)";
            this.删除测点AToolStripMenuItem.Click += new System.EventHandler(this.删除测点DToolStripMenuItem_Click);
            // 
            // spContFull
            // 
            this.spContFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spContFull.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spContFull.Location = new System.Drawing.Point(0, 50);
            this.spContFull.Name = "spContFull";
            // 
            // spContFull.Panel1
            // 
            this.spContFull.Panel1.Controls.Add(this.treeViewMenu);
            // 
            // spContFull.Panel2
            // 
            this.spContFull.Panel2.Controls.Add(this.spContMain);
            this.spContFull.Size = new System.Drawing.Size(1200, 688);
            this.spContFull.SplitterDistance = 200;
            this.spContFull.SplitterWidth = 4;
            this.spContFull.TabIndex = 2;
            // 
            // treeViewMenu
            // 
            this.treeViewMenu.CheckBoxes = true;
            this.treeViewMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMenu.HideSelection = false;
            this.treeViewMenu.Location = new System.Drawing.Point(0, 0);
            this.treeViewMenu.Name = "treeViewMenu";
            this.treeViewMenu.Size = new System.Drawing.Size(200, 688);
            this.treeViewMenu.TabIndex = 0;
            this.treeViewMenu.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMenu_AfterCheck);
            this.treeViewMenu.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMenu_BeforeSelect);
            this.treeViewMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMenu_AfterSelect);
            this.treeViewMenu.Leave += new System.EventHandler(this.treeViewMenu_Leave);
            // 
            // spContMain
            // 
            this.spContMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spContMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spContMain.Location = new System.Drawing.Point(0, 0);
            this.spContMain.Name = "spContMain";
            this.spContMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spContMain.Panel1
            // 
            this.spContMain.Panel1.Controls.Add(this.grpY);
            this.spContMain.Panel1.Controls.Add(this.grpX);
            this.spContMain.Panel1.Controls.Add(this.grpInfo);
            // 
            // spContMain.Panel2
            // 
            this.spContMain.Panel2.Controls.Add(this.spContDown);
            this.spContMain.Size = new System.Drawing.Size(996, 688);
            this.spContMain.SplitterDistance = 226;
            this.spContMain.SplitterWidth = 4;
            this.spContMain.TabIndex = 0;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.msgDiv1);
            this.grpInfo.Controls.Add(this.btnApplyInfo);
            this.grpInfo.Controls.Add(this.txtDescription);
            this.grpInfo.Controls.Add(this.label5);
            this.grpInfo.Controls.Add(this.dateCompletion);
            this.grpInfo.Controls.Add(this.label23);
            this.grpInfo.Controls.Add(this.dateTest);
            this.grpInfo.Controls.Add(this.label4);
            this.grpInfo.Controls.Add(this.cmboxRebarType);
            this.grpInfo.Controls.Add(this.labRebarType);
            this.grpInfo.Controls.Add(this.txtParts);
            this.grpInfo.Controls.Add(this.label2);
            this.grpInfo.Controls.Add(this.cmBoxType);
            this.grpInfo.Controls.Add(this.label3);
            this.grpInfo.Controls.Add(this.txtScanType);
            this.grpInfo.Controls.Add(this.label22);
            this.grpInfo.Controls.Add(this.txtName);
            this.grpInfo.Controls.Add(this.label1);
            this.grpInfo.Location = new System.Drawing.Point(3, 3);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(360, 218);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "构件信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "构件名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(66, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(105, 21);
            this.txtName.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "扫描类型";
            // 
            // txtScanType
            // 
            this.txtScanType.Location = new System.Drawing.Point(66, 48);
            this.txtScanType.Name = "txtScanType";
            this.txtScanType.ReadOnly = true;
            this.txtScanType.Size = new System.Drawing.Size(105, 21);
            this.txtScanType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "构件类型";
            // 
            // cmBoxType
            // 
            this.cmBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxType.FormattingEnabled = true;
            this.cmBoxType.Items.AddRange(new object[] {
            "板",
            "梁"});
            this.cmBoxType.Location = new System.Drawing.Point(66, 75);
            this.cmBoxType.Name = "cmBoxType";
            this.cmBoxType.Size = new System.Drawing.Size(105, 20);
            this.cmBoxType.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "构件部位";
            // 
            // txtParts
            // 
            this.txtParts.Location = new System.Drawing.Point(66, 102);
            this.txtParts.Name = "txtParts";
            this.txtParts.Size = new System.Drawing.Size(105, 21);
            this.txtParts.TabIndex = 7;
            // 
            // labRebarType
            // 
            this.labRebarType.AutoSize = true;
            this.labRebarType.Location = new System.Drawing.Point(182, 25);
            this.labRebarType.Name = "labRebarType";
            this.labRebarType.Size = new System.Drawing.Size(53, 12);
            this.labRebarType.TabIndex = 8;
            this.labRebarType.Text = "钢筋类型";
            // 
            // cmboxRebarType
            // 
            this.cmboxRebarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxRebarType.FormattingEnabled = true;
            this.cmboxRebarType.Items.AddRange(new object[] {
            "螺纹钢",
            "圆钢"});
            this.cmboxRebarType.Location = new System.Drawing.Point(240, 21);
            this.cmboxRebarType.Name = "cmboxRebarType";
            this.cmboxRebarType.Size = new System.Drawing.Size(110, 20);
            this.cmboxRebarType.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "检测日期";
            // 
            // dateTest
            // 
            this.dateTest.CustomFormat = "yyyy-MM-dd";
            this.dateTest.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTest.Location = new System.Drawing.Point(240, 48);
            this.dateTest.Name = "dateTest";
            this.dateTest.Size = new System.Drawing.Size(110, 21);
            this.dateTest.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(182, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 12;
            this.label23.Text = "完工日期";
            // 
            // dateCompletion
            // 
            this.dateCompletion.CustomFormat = " ";
            this.dateCompletion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCompletion.Location = new System.Drawing.Point(240, 75);
            this.dateCompletion.Name = "dateCompletion";
            this.dateCompletion.Size = new System.Drawing.Size(110, 21);
            this.dateCompletion.TabIndex = 13;
            this.dateCompletion.CloseUp += new System.EventHandler(this.dateCompletion_CloseUp);
            this.dateCompletion.ValueChanged += new System.EventHandler(this.dateCompletion_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "描述";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(66, 129);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(284, 48);
            this.txtDescription.TabIndex = 15;
            // 
            // btnApplyInfo
            // 
            this.btnApplyInfo.Location = new System.Drawing.Point(275, 185);
            this.btnApplyInfo.Name = "btnApplyInfo";
            this.btnApplyInfo.Size = new System.Drawing.Size(75, 25);
            this.btnApplyInfo.TabIndex = 16;
            this.btnApplyInfo.Text = "应  用";
            this.btnApplyInfo.UseVisualStyleBackColor = true;
            this.btnApplyInfo.Click += new System.EventHandler(this.btnApplyInfo_Click);
            // 
            // msgDiv1
            // 
            this.msgDiv1.ForeColor = System.Drawing.Color.Red;
            this.msgDiv1.Location = new System.Drawing.Point(182, 191);
            this.msgDiv1.Name = "msgDiv1";
            this.msgDiv1.Size = new System.Drawing.Size(65, 12);
            this.msgDiv1.TabIndex = 17;
            // 
            // grpX
            // 
            this.grpX.Controls.Add(this.msgDiv2);
            this.grpX.Controls.Add(this.btnApplyX);
            this.grpX.Controls.Add(this.txtAvgDistance);
            this.grpX.Controls.Add(this.label20);
            this.grpX.Controls.Add(this.txtAvgThick);
            this.grpX.Controls.Add(this.label21);
            this.grpX.Controls.Add(this.txtPercentOfPass);
            this.grpX.Controls.Add(this.label18);
            this.grpX.Controls.Add(this.txtPosition);
            this.grpX.Controls.Add(this.label12);
            this.grpX.Controls.Add(this.txtPotsCnt);
            this.grpX.Controls.Add(this.label11);
            this.grpX.Controls.Add(this.numUDJustValue);
            this.grpX.Controls.Add(this.label13);
            this.grpX.Controls.Add(this.txtSetSpace);
            this.grpX.Controls.Add(this.label6);
            this.grpX.Controls.Add(this.txtThick);
            this.grpX.Controls.Add(this.label10);
            this.grpX.Controls.Add(this.cmBoxDiam);
            this.grpX.Controls.Add(this.label9);
            this.grpX.Location = new System.Drawing.Point(367, 3);
            this.grpX.Name = "grpX";
            this.grpX.Size = new System.Drawing.Size(300, 218);
            this.grpX.TabIndex = 1;
            this.grpX.TabStop = false;
            this.grpX.Text = "X方向设置";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "设计直径";
            // 
            // cmBoxDiam
            // 
            this.cmBoxDiam.FormattingEnabled = true;
            this.cmBoxDiam.Items.AddRange(new object[] {
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "25",
            "28",
            "32",
            "36",
            "40",
            "50"});
            this.cmBoxDiam.Location = new System.Drawing.Point(66, 21);
            this.cmBoxDiam.Name = "cmBoxDiam";
            this.cmBoxDiam.Size = new System.Drawing.Size(70, 20);
            this.cmBoxDiam.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "设计厚度";
            // 
            // txtThick
            // 
            this.txtThick.Location = new System.Drawing.Point(66, 48);
            this.txtThick.Name = "txtThick";
            this.txtThick.Size = new System.Drawing.Size(70, 21);
            this.txtThick.TabIndex = 3;
            this.txtThick.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThick_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "设计间距";
            // 
            // txtSetSpace
            // 
            this.txtSetSpace.Location = new System.Drawing.Point(66, 75);
            this.txtSetSpace.Name = "txtSetSpace";
            this.txtSetSpace.Size = new System.Drawing.Size(70, 21);
            this.txtSetSpace.TabIndex = 5;
            this.txtSetSpace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetSpace_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "修正值";
            // 
            // numUDJustValue
            // 
            this.numUDJustValue.Location = new System.Drawing.Point(66, 102);
            this.numUDJustValue.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUDJustValue.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numUDJustValue.Name = "numUDJustValue";
            this.numUDJustValue.Size = new System.Drawing.Size(70, 21);
            this.numUDJustValue.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(150, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "测点数";
            // 
            // txtPotsCnt
            // 
            this.txtPotsCnt.Location = new System.Drawing.Point(208, 21);
            this.txtPotsCnt.Name = "txtPotsCnt";
            this.txtPotsCnt.ReadOnly = true;
            this.txtPotsCnt.Size = new System.Drawing.Size(80, 21);
            this.txtPotsCnt.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(150, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "终止位置";
            // 
            // txtPosition
            // 
            this.txtPosition.Location = new System.Drawing.Point(208, 48);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.ReadOnly = true;
            this.txtPosition.Size = new System.Drawing.Size(80, 21);
            this.txtPosition.TabIndex = 11;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(150, 79);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 12;
            this.label18.Text = "合格率";
            // 
            // txtPercentOfPass
            // 
            this.txtPercentOfPass.Location = new System.Drawing.Point(208, 75);
            this.txtPercentOfPass.Name = "txtPercentOfPass";
            this.txtPercentOfPass.ReadOnly = true;
            this.txtPercentOfPass.Size = new System.Drawing.Size(80, 21);
            this.txtPercentOfPass.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(150, 106);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "平均厚度";
            // 
            // txtAvgThick
            // 
            this.txtAvgThick.Location = new System.Drawing.Point(208, 102);
            this.txtAvgThick.Name = "txtAvgThick";
            this.txtAvgThick.ReadOnly = true;
            this.txtAvgThick.Size = new System.Drawing.Size(80, 21);
            this.txtAvgThick.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(150, 133);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 16;
            this.label20.Text = "平均间距";
            // 
            // txtAvgDistance
            // 
            this.txtAvgDistance.Location = new System.Drawing.Point(208, 129);
            this.txtAvgDistance.Name = "txtAvgDistance";
            this.txtAvgDistance.ReadOnly = true;
            this.txtAvgDistance.Size = new System.Drawing.Size(80, 21);
            this.txtAvgDistance.TabIndex = 17;
            // 
            // btnApplyX
            // 
            this.btnApplyX.Location = new System.Drawing.Point(213, 185);
            this.btnApplyX.Name = "btnApplyX";
            this.btnApplyX.Size = new System.Drawing.Size(75, 25);
            this.btnApplyX.TabIndex = 18;
            this.btnApplyX.Text = "应  用";
            this.btnApplyX.UseVisualStyleBackColor = true;
            this.btnApplyX.Click += new System.EventHandler(this.btnApplyX_Click);
            // 
            // msgDiv2
            // 
            this.msgDiv2.ForeColor = System.Drawing.Color.Red;
            this.msgDiv2.Location = new System.Drawing.Point(130, 191);
            this.msgDiv2.Name = "msgDiv2";
            this.msgDiv2.Size = new System.Drawing.Size(65, 12);
            this.msgDiv2.TabIndex = 19;
            // 
            // grpY
            // 
            this.grpY.Controls.Add(this.msgDiv3);
            this.grpY.Controls.Add(this.btnApplyY);
            this.grpY.Controls.Add(this.txtAvgDistanceY);
            this.grpY.Controls.Add(this.label25);
            this.grpY.Controls.Add(this.txtAvgThickY);
            this.grpY.Controls.Add(this.label24);
            this.grpY.Controls.Add(this.txtPercentOfPassY);
            this.grpY.Controls.Add(this.label19);
            this.grpY.Controls.Add(this.txtPositionY);
            this.grpY.Controls.Add(this.label16);
            this.grpY.Controls.Add(this.txtPotsCntY);
            this.grpY.Controls.Add(this.label15);
            this.grpY.Controls.Add(this.numUDJustValueY);
            this.grpY.Controls.Add(this.label17);
            this.grpY.Controls.Add(this.txtSetSpaceY);
            this.grpY.Controls.Add(this.label7);
            this.grpY.Controls.Add(this.txtThickY);
            this.grpY.Controls.Add(this.label14);
            this.grpY.Controls.Add(this.cmBoxDiamY);
            this.grpY.Controls.Add(this.label8);
            this.grpY.Location = new System.Drawing.Point(671, 3);
            this.grpY.Name = "grpY";
            this.grpY.Size = new System.Drawing.Size(300, 218);
            this.grpY.TabIndex = 2;
            this.grpY.TabStop = false;
            this.grpY.Text = "Y方向设置";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "设计直径";
            // 
            // cmBoxDiamY
            // 
            this.cmBoxDiamY.FormattingEnabled = true;
            this.cmBoxDiamY.Items.AddRange(new object[] {
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "25",
            "28",
            "32",
            "36",
            "40",
            "50"});
            this.cmBoxDiamY.Location = new System.Drawing.Point(66, 21);
            this.cmBoxDiamY.Name = "cmBoxDiamY";
            this.cmBoxDiamY.Size = new System.Drawing.Size(70, 20);
            this.cmBoxDiamY.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "设计厚度";
            // 
            // txtThickY
            // 
            this.txtThickY.Location = new System.Drawing.Point(66, 48);
            this.txtThickY.Name = "txtThickY";
            this.txtThickY.Size = new System.Drawing.Size(70, 21);
            this.txtThickY.TabIndex = 3;
            this.txtThickY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThick_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "设计间距";
            // 
            // txtSetSpaceY
            // 
            this.txtSetSpaceY.Location = new System.Drawing.Point(66, 75);
            this.txtSetSpaceY.Name = "txtSetSpaceY";
            this.txtSetSpaceY.Size = new System.Drawing.Size(70, 21);
            this.txtSetSpaceY.TabIndex = 5;
            this.txtSetSpaceY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetSpace_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 106);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 6;
            this.label17.Text = "修正值";
            // 
            // numUDJustValueY
            // 
            this.numUDJustValueY.Location = new System.Drawing.Point(66, 102);
            this.numUDJustValueY.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUDJustValueY.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numUDJustValueY.Name = "numUDJustValueY";
            this.numUDJustValueY.Size = new System.Drawing.Size(70, 21);
            this.numUDJustValueY.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(150, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "测点数";
            // 
            // txtPotsCntY
            // 
            this.txtPotsCntY.Location = new System.Drawing.Point(208, 21);
            this.txtPotsCntY.Name = "txtPotsCntY";
            this.txtPotsCntY.ReadOnly = true;
            this.txtPotsCntY.Size = new System.Drawing.Size(80, 21);
            this.txtPotsCntY.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(150, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "终止位置";
            // 
            // txtPositionY
            // 
            this.txtPositionY.Location = new System.Drawing.Point(208, 48);
            this.txtPositionY.Name = "txtPositionY";
            this.txtPositionY.ReadOnly = true;
            this.txtPositionY.Size = new System.Drawing.Size(80, 21);
            this.txtPositionY.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(150, 79);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 12;
            this.label19.Text = "合格率";
            // 
            // txtPercentOfPassY
            // 
            this.txtPercentOfPassY.Location = new System.Drawing.Point(208, 75);
            this.txtPercentOfPassY.Name = "txtPercentOfPassY";
            this.txtPercentOfPassY.ReadOnly = true;
            this.txtPercentOfPassY.Size = new System.Drawing.Size(80, 21);
            this.txtPercentOfPassY.TabIndex = 13;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(150, 106);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 14;
            this.label24.Text = "平均厚度";
            // 
            // txtAvgThickY
            // 
            this.txtAvgThickY.Location = new System.Drawing.Point(208, 102);
            this.txtAvgThickY.Name = "txtAvgThickY";
            this.txtAvgThickY.ReadOnly = true;
            this.txtAvgThickY.Size = new System.Drawing.Size(80, 21);
            this.txtAvgThickY.TabIndex = 15;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(150, 133);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 16;
            this.label25.Text = "平均间距";
            // 
            // txtAvgDistanceY
            // 
            this.txtAvgDistanceY.Location = new System.Drawing.Point(208, 129);
            this.txtAvgDistanceY.Name = "txtAvgDistanceY";
            this.txtAvgDistanceY.ReadOnly = true;
            this.txtAvgDistanceY.Size = new System.Drawing.Size(80, 21);
            this.txtAvgDistanceY.TabIndex = 17;
            // 
            // btnApplyY
            // 
            this.btnApplyY.Location = new System.Drawing.Point(213, 185);
            this.btnApplyY.Name = "btnApplyY";
            this.btnApplyY.Size = new System.Drawing.Size(75, 25);
            this.btnApplyY.TabIndex = 18;
            this.btnApplyY.Text = "应  用";
            this.btnApplyY.UseVisualStyleBackColor = true;
            this.btnApplyY.Click += new System.EventHandler(this.btnApplyY_Click);
            // 
            // msgDiv3
            // 
            this.msgDiv3.ForeColor = System.Drawing.Color.Red;
            this.msgDiv3.Location = new System.Drawing.Point(130, 191);
            this.msgDiv3.Name = "msgDiv3";
            this.msgDiv3.Size = new System.Drawing.Size(65, 12);
            this.msgDiv3.TabIndex = 19;
            // 
            // spContDown
            // 
            this.spContDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spContDown.Location = new System.Drawing.Point(0, 0);
            this.spContDown.Name = "spContDown";
            // 
            // spContDown.Panel1
            // 
            this.spContDown.Panel1.Controls.Add(this.tabControlData);
            // 
            // spContDown.Panel2
            // 
            this.spContDown.Panel2.Controls.Add(this.tabControlImage);
            this.spContDown.Size = new System.Drawing.Size(996, 458);
            this.spContDown.SplitterDistance = 480;
            this.spContDown.SplitterWidth = 4;
            this.spContDown.TabIndex = 0;
            // 
            // tabControlData
            // 
            this.tabControlData.Controls.Add(this.tabPageXData);
            this.tabControlData.Controls.Add(this.tabPageYData);
            this.tabControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlData.Location = new System.Drawing.Point(0, 0);
            this.tabControlData.Name = "tabControlData";
            this.tabControlData.SelectedIndex = 0;
            this.tabControlData.Size = new System.Drawing.Size(480, 458);
            this.tabControlData.TabIndex = 0;
            this.tabControlData.SelectedIndexChanged += new System.EventHandler(this.tabControlData_SelectedIndexChanged);
            // 
            // tabPageXData
            // 
            this.tabPageXData.Controls.Add(this.dataGridViewX);
            this.tabPageXData.Location = new System.Drawing.Point(4, 22);
            this.tabPageXData.Name = "tabPageXData";
            this.tabPageXData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXData.Size = new System.Drawing.Size(472, 432);
            this.tabPageXData.TabIndex = 0;
            this.tabPageXData.Text = "X方向数据";
            this.tabPageXData.UseVisualStyleBackColor = true;
            // 
            // dataGridViewX
            // 
            this.dataGridViewX.AllowUserToAddRows = false;
            this.dataGridViewX.AllowUserToDeleteRows = false;
            this.dataGridViewX.AllowUserToResizeRows = false;
            this.dataGridViewX.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNum,
            this.ColumnDiam,
            this.ColumnThick,
            this.ColumnThick1,
            this.ColumnThick2,
            this.ColumnPosition,
            this.ColumnDistance,
            this.ColumnQ});
            this.dataGridViewX.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewX.MultiSelect = false;
            this.dataGridViewX.Name = "dataGridViewX";
            this.dataGridViewX.ReadOnly = true;
            this.dataGridViewX.RowHeadersVisible = false;
            this.dataGridViewX.RowTemplate.Height = 23;
            this.dataGridViewX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX.Size = new System.Drawing.Size(466, 426);
            this.dataGridViewX.TabIndex = 0;
            this.dataGridViewX.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX_CellContentDoubleClick);
            this.dataGridViewX.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewX_CellMouseUp);
            // 
            // ColumnNum
            // 
            this.ColumnNum.FillWeight = 60F;
            this.ColumnNum.HeaderText = "测点";
            this.ColumnNum.Name = "ColumnNum";
            this.ColumnNum.ReadOnly = true;
            this.ColumnNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDiam
            // 
            this.ColumnDiam.HeaderText = "直径(mm)";
            this.ColumnDiam.Name = "ColumnDiam";
            this.ColumnDiam.ReadOnly = true;
            this.ColumnDiam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnThick
            // 
            this.ColumnThick.HeaderText = "厚度(mm)";
            this.ColumnThick.Name = "ColumnThick";
            this.ColumnThick.ReadOnly = true;
            this.ColumnThick.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnThick1
            // 
            this.ColumnThick1.HeaderText = "厚度1(mm)";
            this.ColumnThick1.Name = "ColumnThick1";
            this.ColumnThick1.ReadOnly = true;
            this.ColumnThick1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnThick2
            // 
            this.ColumnThick2.HeaderText = "厚度2(mm)";
            this.ColumnThick2.Name = "ColumnThick2";
            this.ColumnThick2.ReadOnly = true;
            this.ColumnThick2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnPosition
            // 
            this.ColumnPosition.HeaderText = "位置(mm)";
            this.ColumnPosition.Name = "ColumnPosition";
            this.ColumnPosition.ReadOnly = true;
            this.ColumnPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDistance
            // 
            this.ColumnDistance.HeaderText = "间距(mm)";
            this.ColumnDistance.Name = "ColumnDistance";
            this.ColumnDistance.ReadOnly = true;
            this.ColumnDistance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnQ
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.ColumnQ.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnQ.FillWeight = 45F;
            this.ColumnQ.HeaderText = "判定";
            this.ColumnQ.Name = "ColumnQ";
            this.ColumnQ.ReadOnly = true;
            // 
            // tabPageYData
            // 
            this.tabPageYData.Controls.Add(this.dataGridViewY);
            this.tabPageYData.Location = new System.Drawing.Point(4, 22);
            this.tabPageYData.Name = "tabPageYData";
            this.tabPageYData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageYData.Size = new System.Drawing.Size(472, 432);
            this.tabPageYData.TabIndex = 1;
            this.tabPageYData.Text = "Y方向数据";
            this.tabPageYData.UseVisualStyleBackColor = true;
            // 
            // dataGridViewY
            // 
            this.dataGridViewY.AllowUserToAddRows = false;
            this.dataGridViewY.AllowUserToDeleteRows = false;
            this.dataGridViewY.AllowUserToResizeRows = false;
            this.dataGridViewY.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewY.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNumY,
            this.ColumnThickY,
            this.ColumnPositionY,
            this.ColumnDistanceY,
            this.ColumnQY});
            this.dataGridViewY.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewY.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewY.MultiSelect = false;
            this.dataGridViewY.Name = "dataGridViewY";
            this.dataGridViewY.ReadOnly = true;
            this.dataGridViewY.RowHeadersVisible = false;
            this.dataGridViewY.RowTemplate.Height = 23;
            this.dataGridViewY.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewY.Size = new System.Drawing.Size(466, 426);
            this.dataGridViewY.TabIndex = 0;
            this.dataGridViewY.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewY_CellContentDoubleClick);
            this.dataGridViewY.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewY_CellMouseUp);
            // 
            // ColumnNumY
            // 
            this.ColumnNumY.FillWeight = 80F;
            this.ColumnNumY.HeaderText = "测点";
            this.ColumnNumY.Name = "ColumnNumY";
            this.ColumnNumY.ReadOnly = true;
            this.ColumnNumY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnThickY
            // 
            this.ColumnThickY.HeaderText = "厚度(mm)";
            this.ColumnThickY.Name = "ColumnThickY";
            this.ColumnThickY.ReadOnly = true;
            this.ColumnThickY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnPositionY
            // 
            this.ColumnPositionY.HeaderText = "位置(mm)";
            this.ColumnPositionY.Name = "ColumnPositionY";
            this.ColumnPositionY.ReadOnly = true;
            this.ColumnPositionY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDistanceY
            // 
            this.ColumnDistanceY.HeaderText = "间距(mm)";
            this.ColumnDistanceY.Name = "ColumnDistanceY";
            this.ColumnDistanceY.ReadOnly = true;
            this.ColumnDistanceY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnQY
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            this.ColumnQY.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnQY.FillWeight = 60F;
            this.ColumnQY.HeaderText = "判定";
            this.ColumnQY.Name = "ColumnQY";
            this.ColumnQY.ReadOnly = true;
            // 
            // tabControlImage
            // 
            this.tabControlImage.Controls.Add(this.tabPageXImage);
            this.tabControlImage.Controls.Add(this.tabPageYImage);
            this.tabControlImage.Controls.Add(this.tabPageImage);
            this.tabControlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlImage.Location = new System.Drawing.Point(0, 0);
            this.tabControlImage.Name = "tabControlImage";
            this.tabControlImage.SelectedIndex = 0;
            this.tabControlImage.Size = new System.Drawing.Size(512, 458);
            this.tabControlImage.TabIndex = 0;
            // 
            // tabPageXImage
            // 
            this.tabPageXImage.BackColor = System.Drawing.Color.White;
            this.tabPageXImage.Location = new System.Drawing.Point(4, 22);
            this.tabPageXImage.Name = "tabPageXImage";
            this.tabPageXImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXImage.Size = new System.Drawing.Size(504, 432);
            this.tabPageXImage.TabIndex = 0;
            this.tabPageXImage.Text = "X方向图";
            this.tabPageXImage.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageXImage_Paint);
            // 
            // tabPageYImage
            // 
            this.tabPageYImage.BackColor = System.Drawing.Color.White;
            this.tabPageYImage.Location = new System.Drawing.Point(4, 22);
            this.tabPageYImage.Name = "tabPageYImage";
            this.tabPageYImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageYImage.Size = new System.Drawing.Size(504, 432);
            this.tabPageYImage.TabIndex = 1;
            this.tabPageYImage.Text = "Y方向图";
            this.tabPageYImage.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageYImage_Paint);
            // 
            // tabPageImage
            // 
            this.tabPageImage.BackColor = System.Drawing.Color.White;
            this.tabPageImage.Location = new System.Drawing.Point(4, 22);
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImage.Size = new System.Drawing.Size(504, 432);
            this.tabPageImage.TabIndex = 2;
            this.tabPageImage.Text = "平面图";
            this.tabPageImage.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageImage_Paint);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // 
            // RebarForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.spContFull);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "RebarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钢筋检测分析软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RebarForm_FormClosing);
            this.Load += new System.EventHandler(this.RebarForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.RebarForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.RebarForm_DragEnter);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.spContFull.Panel1.ResumeLayout(false);
            this.spContFull.Panel2.ResumeLayout(false);
            this.spContFull.ResumeLayout(false);
            this.spContMain.Panel1.ResumeLayout(false);
            this.spContMain.Panel2.ResumeLayout(false);
            this.spContMain.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.grpX.ResumeLayout(false);
            this.grpX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDJustValue)).EndInit();
            this.grpY.ResumeLayout(false);
            this.grpY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDJustValueY)).EndInit();
            this.spContDown.Panel1.ResumeLayout(false);
            this.spContDown.Panel2.ResumeLayout(false);
            this.spContDown.ResumeLayout(false);
            this.tabControlData.ResumeLayout(false);
            this.tabPageXData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX)).EndInit();
            this.tabPageYData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewY)).EndInit();
            this.tabControlImage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
