/*
 * A small modal entry dialog for two whole numbers. The caller first sets the labels, the initial
 * texts and whether the second row shows, then calls ShowDialog. Only a successful OK copies the
 * two texts into ThickValue and PosValue. After Cancel or closing they keep their earlier values,
 * which is null on a new dialog.
 */
using System;
using System.Windows.Forms;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// 修改/插入测点的两个数值：第一行默认厚度，第二行默认位置；调用者设置图标、标题和位置后ShowDialog
    /// </summary>
    public partial class ModifyValues : Form
    {
        /// <summary>
        /// Written only by btnOK_Click, and only after both boxes are non-empty.
        /// </summary>
        private string _thickValue;
        private string _posValue;

        public ModifyValues()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定后第一个文本框的数值
        /// </summary>
        public string ThickValue
        {
            get
            {
                return _thickValue;
            }

            set
            {
                _thickValue = value;
            }
        }

        /// <summary>
        /// 确定后第二个文本框的数值
        /// </summary>
        public string PosValue
        {
            get
            {
                return _posValue;
            }

            set
            {
                _posValue = value;
            }
        }

        /// <summary>
        /// 填入两个文本框的初始值
        /// </summary>
        public void SetTextBoxValues(string first, string second)
        {
            this.txtFirst.Text = first;
            this.txtSecond.Text = second;
        }

        /// <summary>
        /// 更换两个文本框前的标签文字
        /// </summary>
        public void SetLabelText(string first, string second)
        {
            this.labFirst.Text = first;
            this.labSecond.Text = second;
        }

        /// <summary>
        /// 显示或隐藏第二行的标签和文本框
        /// </summary>
        public void VisibleSecondLineWidget(bool visible)
        {
            // Hiding the second row does not relax the OK check, because txtSecond must still hold
            // text. A caller who hides it should fill it through SetTextBoxValues, or OK will
            // never close the dialog.
            this.labSecond.Visible = visible;
            this.txtSecond.Visible = visible;
        }

        /// <summary>
        /// 只允许输入数字和退格
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 8 is backspace. Every other non-digit, including '-' and '.', is swallowed, so
            // with MaxLength 5 typing gives 0..99999. Pasting through the context menu does not
            // raise KeyPress, so the text can still hold other characters.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 两个文本框都有数值才返回OK，调用者随即转换为整数
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here, not whether the text parses. Focus moves to the
            // first empty box and the dialog stays open.
            if (this.txtFirst.Text == "")
            {
                this.txtFirst.Focus();
                return;
            }
            if (this.txtSecond.Text == "")
            {
                this.txtSecond.Focus();
                return;
            }
            // Both values are saved together as raw strings, and only once both checks pass.
            this.ThickValue = this.txtFirst.Text;
            this.PosValue = this.txtSecond.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
