/*
 * Edits the update address. The box is filled from URL.ReadSetUrl on construction, and OK saves
 * the trimmed text before returning DialogResult.OK; Cancel saves nothing.
 */
using System;
using System.Windows.Forms;

namespace FlashUpdate
{
    /// <summary>
    /// 升级网址设置
    /// </summary>
    public partial class Server : Form
    {
        public Server()
        {
            InitializeComponent();
            txtUrl.Text = URL.ReadSetUrl();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            URL.SaveSetUrl(txtUrl.Text.Trim());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
