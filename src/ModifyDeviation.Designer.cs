namespace zdOffset
{
    partial class ModifyDeviation
    {
        private System.Windows.Forms.Label labPositiveLiang;
        private System.Windows.Forms.NumericUpDown numPositiveLiang;
        private System.Windows.Forms.Label labNegativeLiang;
        private System.Windows.Forms.NumericUpDown numNegativeLiang;
        private System.Windows.Forms.Label labPositiveBan;
        private System.Windows.Forms.NumericUpDown numPositiveBan;
        private System.Windows.Forms.Label labNegativeBan;
        private System.Windows.Forms.NumericUpDown numNegativeBan;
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
            this.labPositiveLiang = new System.Windows.Forms.Label();
            this.numPositiveLiang = new System.Windows.Forms.NumericUpDown();
            this.labNegativeLiang = new System.Windows.Forms.Label();
            this.numNegativeLiang = new System.Windows.Forms.NumericUpDown();
            this.labPositiveBan = new System.Windows.Forms.Label();
            this.numPositiveBan = new System.Windows.Forms.NumericUpDown();
            this.labNegativeBan = new System.Windows.Forms.Label();
            this.numNegativeBan = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPositiveLiang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegativeLiang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPositiveBan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegativeBan)).BeginInit();
            this.SuspendLayout();
            // 
            // labPositiveLiang
            // 
            this.labPositiveLiang.AutoSize = true;
            this.labPositiveLiang.Location = new System.Drawing.Point(30, 28);
            this.labPositiveLiang.Name = "labPositiveLiang";
            this.labPositiveLiang.Size = new System.Drawing.Size(91, 14);
            this.labPositiveLiang.TabIndex = 0;
            this.labPositiveLiang.Text = "梁正偏差(mm)";
            // 
            // numPositiveLiang
            // 
            this.numPositiveLiang.Location = new System.Drawing.Point(140, 25);
            this.numPositiveLiang.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numPositiveLiang.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPositiveLiang.Name = "numPositiveLiang";
            this.numPositiveLiang.Size = new System.Drawing.Size(100, 23);
            this.numPositiveLiang.TabIndex = 1;
            // 
            // labNegativeLiang
            // 
            this.labNegativeLiang.AutoSize = true;
            this.labNegativeLiang.Location = new System.Drawing.Point(30, 63);
            this.labNegativeLiang.Name = "labNegativeLiang";
            this.labNegativeLiang.Size = new System.Drawing.Size(91, 14);
            this.labNegativeLiang.TabIndex = 2;
            this.labNegativeLiang.Text = "梁负偏差(mm)";
            // 
            // numNegativeLiang
            // 
            this.numNegativeLiang.Location = new System.Drawing.Point(140, 60);
            this.numNegativeLiang.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numNegativeLiang.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            this.numNegativeLiang.Name = "numNegativeLiang";
            this.numNegativeLiang.Size = new System.Drawing.Size(100, 23);
            this.numNegativeLiang.TabIndex = 3;
            // 
            // labPositiveBan
            // 
            this.labPositiveBan.AutoSize = true;
            this.labPositiveBan.Location = new System.Drawing.Point(30, 98);
            this.labPositiveBan.Name = "labPositiveBan";
            this.labPositiveBan.Size = new System.Drawing.Size(91, 14);
            this.labPositiveBan.TabIndex = 4;
            this.labPositiveBan.Text = "板正偏差(mm)";
            // 
            // numPositiveBan
            // 
            this.numPositiveBan.Location = new System.Drawing.Point(140, 95);
            this.numPositiveBan.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numPositiveBan.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPositiveBan.Name = "numPositiveBan";
            this.numPositiveBan.Size = new System.Drawing.Size(100, 23);
            this.numPositiveBan.TabIndex = 5;
            // 
            // labNegativeBan
            // 
            this.labNegativeBan.AutoSize = true;
            this.labNegativeBan.Location = new System.Drawing.Point(30, 133);
            this.labNegativeBan.Name = "labNegativeBan";
            this.labNegativeBan.Size = new System.Drawing.Size(91, 14);
            this.labNegativeBan.TabIndex = 6;
            this.labNegativeBan.Text = "板负偏差(mm)";
            // 
            // numNegativeBan
            // 
            this.numNegativeBan.Location = new System.Drawing.Point(140, 130);
            this.numNegativeBan.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numNegativeBan.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            this.numNegativeBan.Name = "numNegativeBan";
            this.numNegativeBan.Size = new System.Drawing.Size(100, 23);
            this.numNegativeBan.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(40, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ModifyDeviation
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(285, 220);
            this.Controls.Add(this.labPositiveLiang);
            this.Controls.Add(this.numPositiveLiang);
            this.Controls.Add(this.labNegativeLiang);
            this.Controls.Add(this.numNegativeLiang);
            this.Controls.Add(this.labPositiveBan);
            this.Controls.Add(this.numPositiveBan);
            this.Controls.Add(this.labNegativeBan);
            this.Controls.Add(this.numNegativeBan);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyDeviation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "允许偏差";
            this.Load += new System.EventHandler(this.ModifyDeviation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPositiveLiang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegativeLiang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPositiveBan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegativeBan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
