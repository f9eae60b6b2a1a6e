namespace 钢筋检测分析软件
{
    partial class ModifyValues
    {
        private System.Windows.Forms.Label labFirst;
        private System.Windows.Forms.TextBox txtFirst;
        private System.Windows.Forms.Label labSecond;
        private System.Windows.Forms.TextBox txtSecond;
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
            this.labFirst = new System.Windows.Forms.Label();
            this.txtFirst = new System.Windows.Forms.TextBox();
            this.labSecond = new System.Windows.Forms.Label();
            this.txtSecond = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labFirst
            // 
            this.labFirst.AutoSize = true;
            this.labFirst.Location = new System.Drawing.Point(25, 28);
            this.labFirst.Name = "labFirst";
            this.labFirst.Size = new System.Drawing.Size(63, 14);
            this.labFirst.TabIndex = 0;
            this.labFirst.Text = "厚度(mm)";
            // 
            // txtFirst
            // 
            this.txtFirst.Location = new System.Drawing.Point(125, 25);
            this.txtFirst.MaxLength = 5;
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Size = new System.Drawing.Size(110, 23);
            this.txtFirst.TabIndex = 1;
            this.txtFirst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // labSecond
            // 
            this.labSecond.AutoSize = true;
            this.labSecond.Location = new System.Drawing.Point(25, 68);
            this.labSecond.Name = "labSecond";
            this.labSecond.Size = new System.Drawing.Size(63, 14);
            this.labSecond.TabIndex = 2;
            this.labSecond.Text = "位置(mm)";
            // 
            // txtSecond
            // 
            this.txtSecond.Location = new System.Drawing.Point(125, 65);
            this.txtSecond.MaxLength = 5;
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.Size = new System.Drawing.Size(110, 23);
            this.txtSecond.TabIndex = 3;
            this.txtSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(30, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(150, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ModifyValues
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(265, 160);
            this.Controls.Add(this.labFirst);
            this.Controls.Add(this.txtFirst);
            this.Controls.Add(this.labSecond);
            this.Controls.Add(this.txtSecond);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyValues";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "插入数据(上)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
