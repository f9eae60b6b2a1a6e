/*
 * Checks how the rebar cover model judges points against the allowed deviations, and how the
 * deviation dialog changes those limits. The tests share the static PublicData state and the
 * offset file, so each test resets the limits to the 10/-7 (梁) and 8/-5 (板) values before and
 * after it runs. The dialog test uses a temporary offset file, and other tests clear
 * listDataNormal when they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zdOffset;

namespace 钢筋检测分析软件.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Reading from a path that does not exist leaves the limits at 梁 +10/-7 and 板 +8/-5, which
        /// is what the tests below expect.
        /// </summary>
        static void Defaults()
        {
            ModifyDeviation.ReadOffsetValueFromFile(Path.Combine(Path.GetTempPath(), "no-such-offset.zdat"));
        }

        [Fact]
        public void PassFailFollowsTheAllowedDeviationOfEachComponentType()
        {
            Defaults();
            // 梁 +10/-7, 板 +8/-5, bounds included
            Assert.Equal(1, RebarForm.IsOrNotQualified("梁", 10));
            Assert.Equal(0, RebarForm.IsOrNotQualified("梁", 11));
            Assert.Equal(1, RebarForm.IsOrNotQualified("梁", -7));
            Assert.Equal(0, RebarForm.IsOrNotQualified("梁", -8));
            Assert.Equal(1, RebarForm.IsOrNotQualified("板", 8));
            Assert.Equal(0, RebarForm.IsOrNotQualified("板", 9));
            Assert.Equal(1, RebarForm.IsOrNotQualified("板", -5));
            Assert.Equal(0, RebarForm.IsOrNotQualified("板", -6));
        }

        [Fact]
        public void DeviationDialogSavesWhatReadOffsetValueFromFileReadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "offset-test.zdat");
            File.Delete(path);
            // The path is set before the dialog opens, so that btnOK_Click saves to the temporary
            // file that is read back below.
            PublicData.offsetDataPath = path;
            Defaults();
            using (ModifyDeviation md = new ModifyDeviation())
            {
                // The Load handler must run before the edits, because the test expects the 梁
                // limits it did not touch to be saved as 10/-7.
                TestUtil.Call(md, "ModifyDeviation_Load", md, EventArgs.Empty);
                TestUtil.Get<NumericUpDown>(md, "numPositiveBan").Value = 3;
                TestUtil.Get<NumericUpDown>(md, "numNegativeBan").Value = -2;
                TestUtil.Call(md, "btnOK_Click", md, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, md.DialogResult);
            }
            // The limits are reset to 8/-5 first, so reading 3/-2 back shows that the values came
            // from the file.
            Defaults();
            ModifyDeviation.ReadOffsetValueFromFile(path);
            Assert.Equal(new[] { 10, -7, 3, -2 }, new[] { PublicData.offsetPositiveLiang, PublicData.offsetNegativeLiang, PublicData.offsetPositiveBan, PublicData.offsetNegativeBan });
            File.Delete(path);
            Defaults();
        }

        [Fact]
        public void DeviationDialogOkRejudgesTheShownRecord()
        {
            // Design 25 with covers 25 and 31 gives deviations 0 and +6. Both pass at 板 +8, so the
            // rate is 100.00%. Once the upper limit is cut to 3, only one point passes, so the
            // rate is 50.00% and NumPass is 1.
            string path = Path.Combine(Path.GetTempPath(), "offset-job.zdat");
            File.Delete(path);
            Defaults();
            PublicData.listDataNormal.Clear();
            DataNormal dn = new DataNormal();
            dn.Name = "板0001";
            dn.Type = "板";
            dn.TestDate = DateTime.Now.ToString();
            dn.SetThick = 25;
            dn.PointList = new List<PointInfo>();
            foreach (int thick in new[] { 25, 31 })
            {
                PointInfo pi = new PointInfo();
                pi.Thick = thick;
                dn.PointList.Add(pi);
            }
            PublicData.listDataNormal.Add(dn);
            using (RebarForm form = new RebarForm())
            {
                PublicData.offsetDataPath = path;
                PublicData.DoubleClickFilePath = "";
                form.Show();
                TestUtil.Call(form, "ShowTreeViewData");
                TextBox pass = TestUtil.Get<TextBox>(form, "txtPercentOfPass");
                Assert.Equal("100.00%", pass.Text);
                // The menu handler opens the dialog as a modal window, so the answerer's timer
                // fills it in from inside that modal loop.
                using (TestUtil.Answer(f => f is ModifyDeviation, f =>
                {
                    TestUtil.Get<NumericUpDown>(f, "numPositiveBan").Value = 3;
                    TestUtil.Call(f, "btnOK_Click", f, EventArgs.Empty);
                }))
                {
                    TestUtil.Call(form, "允许偏差ToolStripMenuItem_Click", form, EventArgs.Empty);
                }
                Assert.Equal("50.00%", pass.Text);
                Assert.Equal(1, dn.NumPass);
            }
            File.Delete(path);
            Defaults();
            PublicData.listDataNormal.Clear();
        }

        [Fact]
        public void BaselineComparesEqualUntilAPointChanges()
        {
            PublicData.listDataNormal.Clear();
            DataNormal dn = new DataNormal();
            dn.Name = "板0001";
            dn.PointList = new List<PointInfo>();
            PointInfo pi = new PointInfo();
            pi.Thick = 25;
            dn.PointList.Add(pi);
            PublicData.listDataNormal.Add(dn);
            using (RebarForm form = new RebarForm())
            {
                // CloneListData takes a baseline of the loaded records. IsDataChanged compares
                // against that baseline, so changing the shared PointInfo object afterwards shows
                // up as a change.
                form.sourceData.InitListData();
                form.sourceData.CloneListData();
                Assert.False((bool)TestUtil.Call(form, "IsDataChanged"));
                pi.Thick = 26;
                Assert.True((bool)TestUtil.Call(form, "IsDataChanged"));
            }
            PublicData.listDataNormal.Clear();
        }
    }
}
