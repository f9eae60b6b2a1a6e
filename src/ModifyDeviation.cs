/*
 * Edits the four allowed deviations in mm for beams (梁) and slabs (板), positive and negative, held
 * in static PublicData fields. ReadOffsetValueFromFile fills those fields. The Load handler copies
 * them into the four spinners, and OK copies the spinners back and rewrites the file. Reader and
 * writer must keep the same line order: beam +, beam −, slab +, slab −.
 */
using System;
using System.IO;
using System.Windows.Forms;
using 钢筋检测分析软件;

namespace zdOffset
{
    /// <summary>
    /// 允许偏差设置：梁和板的保护层厚度正负允许偏差(mm)，保存在PublicData.offsetDataPath
    /// </summary>
    public partial class ModifyDeviation : Form
    {
        public ModifyDeviation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取偏差值：文件每行一个值，依次为梁正偏差、梁负偏差、板正偏差、板负偏差；没有文件时取国家标准的允许偏差
        /// </summary>
        public static void ReadOffsetValueFromFile(string path)
        {
            // Defaults are written first, so a missing file leaves 10, −7, 8 and −5.
            PublicData.offsetPositiveLiang = 10;
            PublicData.offsetNegativeLiang = -7;
            PublicData.offsetPositiveBan = 8;
            PublicData.offsetNegativeBan = -5;
            if (!File.Exists(path))
            {
                return;
            }
            // Fewer than four lines throws IndexOutOfRangeException, and a blank or non-numeric
            // line throws FormatException. Any lines parsed before the failure stay assigned.
            string[] lines = File.ReadAllLines(path);
            PublicData.offsetPositiveLiang = Convert.ToInt32(lines[0]);
            PublicData.offsetNegativeLiang = Convert.ToInt32(lines[1]);
            PublicData.offsetPositiveBan = Convert.ToInt32(lines[2]);
            PublicData.offsetNegativeBan = Convert.ToInt32(lines[3]);
        }

        private void ModifyDeviation_Load(object sender, EventArgs e)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the spinner's range
            // (0..20 for positive, −20..0 for negative). A file value such as 25 fails here.
            numPositiveLiang.Value = PublicData.offsetPositiveLiang;
            numNegativeLiang.Value = PublicData.offsetNegativeLiang;
            numPositiveBan.Value = PublicData.offsetPositiveBan;
            numNegativeBan.Value = PublicData.offsetNegativeBan;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PublicData.offsetPositiveLiang = (int)numPositiveLiang.Value;
            PublicData.offsetNegativeLiang = (int)numNegativeLiang.Value;
            PublicData.offsetPositiveBan = (int)numPositiveBan.Value;
            PublicData.offsetNegativeBan = (int)numNegativeBan.Value;
            File.WriteAllLines(PublicData.offsetDataPath, new string[] {
                PublicData.offsetPositiveLiang.ToString(), PublicData.offsetNegativeLiang.ToString(),
                PublicData.offsetPositiveBan.ToString(), PublicData.offsetNegativeBan.ToString() });
            // Setting DialogResult closes the modal dialog, and ShowDialog then returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
