/*
 * Shows a fixed notice in labInfo and closes when the button is clicked; that button is also the
 * Accept and Cancel button. urlDefault is the fallback address that URL.ReadSetUrl returns.
 */
using System;
using System.Windows.Forms;

namespace FlashUpdate
{
    /// <summary>
    /// 仪器升级窗口。固件经串口传给仪器，这台机器上没有仪器，固件传输部分没有重建，窗口只说明这一点。
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// 升级网站的默认地址（占位地址），可在“升级网址设置”中修改。
        /// </summary>
        public static string urlDefault = "http://update.example/update";

        public Form1()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
