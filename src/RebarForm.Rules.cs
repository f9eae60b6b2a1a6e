/*
 * Returns 1 when a point's thickness deviation lies inside the tolerance band of its member type,
 * and 0 otherwise.
 */
using System.Windows.Forms;

namespace 钢筋检测分析软件
{
    public partial class RebarForm : Form
    {
        /// <summary>
        /// 判断测点是否合格：diff为实测厚度减设计厚度，在该构件类型的允许偏差内(含边界)返回1，否则返回0
        /// </summary>
        public static int IsOrNotQualified(string type, int diff)
        {
            int positive = PublicData.offsetPositiveBan;
            int negative = PublicData.offsetNegativeBan;
            if (type == "梁")
            {
                positive = PublicData.offsetPositiveLiang;
                negative = PublicData.offsetNegativeLiang;
            }
            // Both limits pass: for a band of -5 to 10, a diff of 10 gives 1 and 11 gives 0.
            if (diff <= positive && diff >= negative)
            {
                return 1;
            }
            return 0;
        }
    }
}
