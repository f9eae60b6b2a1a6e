/*
 * Collects a component's settings and appends one new record to the PublicData list that matches
 * the chosen scan kind. btnOK_Click checks the two text boxes and then picks the list. NewRecord
 * fills the shared DataNormal fields and one point, NewGridRecord builds on it for the Y side, and
 * NewImageRecord builds on that for rows. Each new point sits at the set thickness, so the
 * deviation passed to RebarForm.IsOrNotQualified is always 0. Setting DialogResult to OK is what
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// 新增构件：按选定的检测类型新建一条记录(含一个设定厚度的测点)，加入树形菜单所显示的PublicData列表
    /// </summary>
    public partial class AddComponent : Form
    {
        public AddComponent()
        {
            InitializeComponent();
            // Every list starts with an item selected, so the Text values read in NewRecord are
            // never empty; Convert.ToInt32 on cmBoxDiam.Text relies on this.
            this.cmBoxKind.SelectedIndex = 0;
            this.cmBoxType.SelectedIndex = 0;
            this.cmBoxDiam.SelectedIndex = 0;
            this.cmboxRebarType.SelectedIndex = 0;
        }

        /// <summary>
        /// 只允许输入数字和退格
        /// </summary>
        private void txtThick_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 8 is backspace. Together with MaxLength 3, this limits typed input to 0–999.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the name or thickness is missing, the handler returns without setting
            // DialogResult, so the dialog stays open with focus on the empty box.
            if (this.txtName.Text == "")
            {
                this.txtName.Focus();
                return;
            }
            if (this.txtThick.Text == "")
            {
                this.txtThick.Focus();
                return;
            }

            // The case labels must match the cmBoxKind items exactly. A text with no matching case
            // adds nothing but still returns OK.
            switch (this.cmBoxKind.Text)
            {
                case "常规扫描":
                    PublicData.listDataNormal.Add(NewRecord(new DataNormal()));
                    break;
                case "规程扫描":
                    DataJGJ dataJGJ = NewRecord(new DataJGJ());
                    // 规程扫描的测点只在PointJGJList中，两次读数都取设定厚度
                    PointJGJ pointJGJ = new PointJGJ();
                    pointJGJ.PointNum = 0;
                    pointJGJ.Thick1 = dataJGJ.SetThick;
                    pointJGJ.Thick2 = dataJGJ.SetThick;
                    // Both readings equal SetThick, so SetThick 30 gives Thick (30 + 30) / 2 = 30
                    // and a deviation of 0.
                    pointJGJ.Thick = (pointJGJ.Thick1 + pointJGJ.Thick2) / 2;
                    pointJGJ.Qualified = RebarForm.IsOrNotQualified(dataJGJ.Type, pointJGJ.Thick - dataJGJ.SetThick);
                    dataJGJ.PointJGJList = new List<PointJGJ>();
                    dataJGJ.PointJGJList.Add(pointJGJ);
                    // The PointList built by NewRecord is dropped, so only PointJGJList holds
                    // points.
                    dataJGJ.PointList = null;
                    PublicData.listDataJGJ.Add(dataJGJ);
                    break;
                case "网格扫描":
                    // 树形菜单在listDataGridC有构件时读listDataGridC
                    if (PublicData.listDataGridC.Count > 0)
                    {
                        PublicData.listDataGridC.Add(NewGridRecord(new DataGridC()));
                    }
                    else
                    {
                        PublicData.listDataGrid.Add(NewGridRecord(new DataGrid()));
                    }
                    break;
                case "剖面扫描":
                    if (PublicData.listDataProfileC.Count > 0)
                    {
                        PublicData.listDataProfileC.Add(NewRecord(new DataProfileC()));
                    }
                    else
                    {
                        PublicData.listDataProfile.Add(NewRecord(new DataProfile()));
                    }
                    break;
                case "精细扫描":
                    DataSignal dataSignal = NewRecord(new DataSignal());
                    dataSignal.WaveList = new List<int>();
                    PublicData.listDataSignal.Add(dataSignal);
                    break;
                case "图像扫描":
                    PublicData.listDataImage.Add(NewImageRecord(new DataImage()));
                    break;
                case "厚度测试":
                    PublicData.listDataThick.Add(NewRecord(new DataThick()));
                    break;
                case "直径测试":
                    DataDiam dataDiam = NewRecord(new DataDiam());
                    // 直径测试的Position保存直径
                    dataDiam.PointList[0].Position = dataDiam.SetDiam;
                    PublicData.listDataDiam.Add(dataDiam);
                    break;
                case "单线测试":
                    PublicData.listDataLine.Add(NewRecord(new DataLine()));
                    break;
                case "平面测试":
                    PublicData.listDataPlane.Add(NewImageRecord(new DataPlane()));
                    break;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 填写构件信息和设定值，PointList中放一个设定厚度的测点
        /// </summary>
        private T NewRecord<T>(T data) where T : DataNormal
        {
            // Fields are copied from the controls; TestDate uses the current culture's default
            // DateTime text.
            data.Name = this.txtName.Text;
            data.ScanType = this.cmBoxKind.Text;
            data.Type = this.cmBoxType.Text;
            data.RebarType = this.cmboxRebarType.Text;
            data.SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
            data.SetThick = Convert.ToInt32(this.txtThick.Text);
            data.TestDate = DateTime.Now.ToString();
            data.JustValue = 0;
            data.PointList = new List<PointInfo>();
            data.PointList.Add(NewPoint(data));
            // NumPass takes the Qualified result of the single point.
            data.NumPass = data.PointList[0].Qualified;
            return data;
        }

        /// <summary>
        /// 网格类记录：Y方向的设定值同X方向，PointListY中也放一个测点
        /// </summary>
        private T NewGridRecord<T>(T data) where T : DataGrid
        {
            // NewRecord sets the X fields and PointList first. The Y settings copy them, and
            // PointListY gets its own point from NewPoint rather than the X point.
            NewRecord(data);
            data.SetDiamY = data.SetDiam;
            data.SetThickY = data.SetThick;
            data.JustValueY = 0;
            data.PointListY = new List<PointInfo>();
            data.PointListY.Add(NewPoint(data));
            return data;
        }

        /// <summary>
        /// 图像、平面类记录：每个方向一排，各含PointList/PointListY中的那个测点；
        /// 与数据传输一样，RowNum小于Area_Id + 2的为X方向排，Y方向排从Area_Id + 2起编号
        /// </summary>
        private T NewImageRecord<T>(T data) where T : DataImage
        {
            NewGridRecord(data);
            data.Area_Id = 0;
            // With Area_Id 0, RowsCnt is (0 + 2) * 2 = 4, the X row is numbered 0 and the Y row is
            // numbered 2.
            data.RowsCnt = (data.Area_Id + 2) * 2;
            data.PointsRowList = new List<PointsRowImage>();
            // Each row holds the point already placed in PointList or PointListY.
            data.PointsRowList.Add(NewRow(0, data.PointList[0]));
            data.PointsRowListY = new List<PointsRowImage>();
            data.PointsRowListY.Add(NewRow(data.Area_Id + 2, data.PointListY[0]));
            return data;
        }

        /// <summary>
        /// Thick equals SetThick and Position is 0, so the deviation is 0; PointNum is the string
        /// "0".
        /// </summary>
        private static PointInfo NewPoint(DataNormal data)
        {
            PointInfo point = new PointInfo();
            point.PointNum = "0";
            point.Thick = data.SetThick;
            point.Position = 0;
            point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
            return point;
        }

        /// <summary>
        /// Builds a row around one point, with RowfinalPos 0 and RowPointsCnt 1 to match that
        /// single entry.
        /// </summary>
        private static PointsRowImage NewRow(int rowNum, PointInfo point)
        {
            PointsRowImage row = new PointsRowImage();
            row.RowNum = rowNum;
            row.RowfinalPos = 0;
            row.RowPointsCnt = 1;
            row.PointList = new List<PointInfo>();
            row.PointList.Add(point);
            return row;
        }
    }
}
