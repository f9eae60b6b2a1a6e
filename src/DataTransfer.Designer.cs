namespace 钢筋检测分析软件
{
    partial class DataTransfer
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labTransInfo;
        private System.Windows.Forms.Button btnStartTrans;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTransfer));
            this.btnCancel = new System.Windows.Forms.Button();
            this.labTransInfo = new System.Windows.Forms.Label();
            this.btnStartTrans = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.Location = new System.Drawing.Point(163, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labTransInfo
            // 
            this.labTransInfo.AutoSize = true;
            this.labTransInfo.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTransInfo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.labTransInfo.Location = new System.Drawing.Point(40, 49);
            this.labTransInfo.Name = "labTransInfo";
            this.labTransInfo.Size = new System.Drawing.Size(175, 14);
            this.labTransInfo.TabIndex = 1;
            this.labTransInfo.Text = "请点击传输按钮开始传输！";
            // 
            // btnStartTrans
            // 
            this.btnStartTrans.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartTrans.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnStartTrans.Location = new System.Drawing.Point(43, 105);
            this.btnStartTrans.Name = "btnStartTrans";
            this.btnStartTrans.Size = new System.Drawing.Size(82, 30);
            this.btnStartTrans.TabIndex = 2;
            this.btnStartTrans.Text = "传 输";
            this.btnStartTrans.UseVisualStyleBackColor = true;
            this.btnStartTrans.Click += new System.EventHandler(this.btnStartTrans_Click);
            // 
            // DataTransfer
            // 
            this.AcceptButton = this.btnStartTrans;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(295, 170);
            this.Controls.Add(this.btnStartTrans);
            this.Controls.Add(this.labTransInfo);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动导入数据";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataTransfer_FormClosed);
            this.Load += new System.EventHandler(this.DataTransfer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
