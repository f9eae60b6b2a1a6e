namespace 钢筋检测分析软件
{
    partial class AddComponent
    {
        private System.Windows.Forms.Label labKind;
        private System.Windows.Forms.ComboBox cmBoxKind;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.ComboBox cmBoxType;
        private System.Windows.Forms.Label labDiam;
        private System.Windows.Forms.ComboBox cmBoxDiam;
        private System.Windows.Forms.Label labThick;
        private System.Windows.Forms.TextBox txtThick;
        private System.Windows.Forms.Label labRebarType;
        private System.Windows.Forms.ComboBox cmboxRebarType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labKind = new System.Windows.Forms.Label();
            this.cmBoxKind = new System.Windows.Forms.ComboBox();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labType = new System.Windows.Forms.Label();
            this.cmBoxType = new System.Windows.Forms.ComboBox();
            this.labDiam = new System.Windows.Forms.Label();
            this.cmBoxDiam = new System.Windows.Forms.ComboBox();
            this.labThick = new System.Windows.Forms.Label();
            this.txtThick = new System.Windows.Forms.TextBox();
            this.labRebarType = new System.Windows.Forms.Label();
            this.cmboxRebarType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labKind
            // 
            this.labKind.AutoSize = true;
            this.labKind.Location = new System.Drawing.Point(25, 28);
            this.labKind.Name = "labKind";
            this.labKind.Size = new System.Drawing.Size(56, 14);
            this.labKind.TabIndex = 0;
            this.labKind.Text = "检测类型";
            // 
            // cmBoxKind
            // 
            this.cmBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxKind.FormattingEnabled = true;
            this.cmBoxKind.Items.AddRange(new object[] {
            "常规扫描",
            "规程扫描",
            "网格扫描",
            "剖面扫描",
            "精细扫描",
            "图像扫描",
            "厚度测试",
            "直径测试",
            "单线测试",
            "平面测试"});
            this.cmBoxKind.Location = new System.Drawing.Point(135, 25);
            this.cmBoxKind.Name = "cmBoxKind";
            this.cmBoxKind.Size = new System.Drawing.Size(140, 22);
            this.cmBoxKind.TabIndex = 1;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(25, 66);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(56, 14);
            this.labName.TabIndex = 2;
            this.labName.Text = "构件名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(135, 63);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(140, 23);
            this.txtName.TabIndex = 3;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new System.Drawing.Point(25, 104);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(56, 14);
            this.labType.TabIndex = 4;
            this.labType.Text = "构件类型";
            // 
            // cmBoxType
            // 
            this.cmBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxType.FormattingEnabled = true;
            this.cmBoxType.Items.AddRange(new object[] {
            "板",
            "梁"});
            this.cmBoxType.Location = new System.Drawing.Point(135, 101);
            this.cmBoxType.Name = "cmBoxType";
            this.cmBoxType.Size = new System.Drawing.Size(140, 22);
            this.cmBoxType.TabIndex = 5;
            // 
            // labDiam
            // 
            this.labDiam.AutoSize = true;
            this.labDiam.Location = new System.Drawing.Point(25, 142);
            this.labDiam.Name = "labDiam";
            this.labDiam.Size = new System.Drawing.Size(91, 14);
            this.labDiam.TabIndex = 6;
            this.labDiam.Text = "设定直径(mm)";
            // 
            // cmBoxDiam
            // 
            this.cmBoxDiam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cmBoxDiam.Location = new System.Drawing.Point(135, 139);
            this.cmBoxDiam.Name = "cmBoxDiam";
            this.cmBoxDiam.Size = new System.Drawing.Size(140, 22);
            this.cmBoxDiam.TabIndex = 7;
            // 
            // labThick
            // 
            this.labThick.AutoSize = true;
            this.labThick.Location = new System.Drawing.Point(25, 180);
            this.labThick.Name = "labThick";
            this.labThick.Size = new System.Drawing.Size(91, 14);
            this.labThick.TabIndex = 8;
            this.labThick.Text = "设定厚度(mm)";
            // 
            // txtThick
            // 
            this.txtThick.Location = new System.Drawing.Point(135, 177);
            this.txtThick.MaxLength = 3;
            this.txtThick.Name = "txtThick";
            this.txtThick.Size = new System.Drawing.Size(140, 23);
            this.txtThick.TabIndex = 9;
            this.txtThick.Text = "30";
            this.txtThick.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThick_KeyPress);
            // 
            // labRebarType
            // 
            this.labRebarType.AutoSize = true;
            this.labRebarType.Location = new System.Drawing.Point(25, 218);
            this.labRebarType.Name = "labRebarType";
            this.labRebarType.Size = new System.Drawing.Size(56, 14);
            this.labRebarType.TabIndex = 10;
            this.labRebarType.Text = "钢筋型号";
            // 
            // cmboxRebarType
            // 
            this.cmboxRebarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxRebarType.FormattingEnabled = true;
            this.cmboxRebarType.Items.AddRange(new object[] {
            "螺纹钢",
            "圆钢"});
            this.cmboxRebarType.Location = new System.Drawing.Point(135, 215);
            this.cmboxRebarType.Name = "cmboxRebarType";
            this.cmboxRebarType.Size = new System.Drawing.Size(140, 22);
            this.cmboxRebarType.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(50, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 30);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 30);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AddComponent
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 313);
            this.Controls.Add(this.labKind);
            this.Controls.Add(this.cmBoxKind);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labType);
            this.Controls.Add(this.cmBoxType);
            this.Controls.Add(this.labDiam);
            this.Controls.Add(this.cmBoxDiam);
            this.Controls.Add(this.labThick);
            this.Controls.Add(this.txtThick);
            this.Controls.Add(this.labRebarType);
            this.Controls.Add(this.cmboxRebarType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddComponent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增构件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
