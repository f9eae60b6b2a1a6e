/*
 * Rebuilds the component tree from the data lists, shows the selected component's settings and
 * measuring points in the X and Y grids with summary figures, and handles the file menu. Selecting
 * a child node records its folder name and position, then calls ShowSelectData. Check events keep
 * one checked count per folder through CheckedNumOf, guarded by isCheckingNode. Pass counts are
 * recomputed every time a component is shown and written back to its NumPass. Saving writes a
 * newly built SaveData with BinaryFormatter, and Save falls back to Save As when savePath is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace 钢筋检测分析软件
{
    public partial class RebarForm : Form
    {
        #region 树
        /// <summary>
        /// 根据数据列表重建树：每种有构件的扫描类型一个文件夹，每个构件一个子节点
        /// </summary>
        private void ShowTreeViewData()
        {
            // The old nodes are removed before folders are added again, and the checked counts
            // start over because the new nodes start unchecked.
            treeViewMenu.Nodes.Clear();
            CheckedNumInit();
            AddTreeFolder(norNodeName, PublicData.listDataNormal);
            AddTreeFolder(jgjNodeName, PublicData.listDataJGJ);
            //网格、剖面的两个列表都有构件时，显示和编辑以测量方式的列表(C)为准
            if (PublicData.listDataGridC.Count > 0)
                AddTreeFolder(gridNodeName, PublicData.listDataGridC);
            else
                AddTreeFolder(gridNodeName, PublicData.listDataGrid);
            if (PublicData.listDataProfileC.Count > 0)
                AddTreeFolder(profNodeName, PublicData.listDataProfileC);
            else
                AddTreeFolder(profNodeName, PublicData.listDataProfile);
            AddTreeFolder(signalNodeName, PublicData.listDataSignal);
            AddTreeFolder(imageNodeName, PublicData.listDataImage);
            AddTreeFolder(thickNodeName, PublicData.listDataThick);
            AddTreeFolder(diamNodeName, PublicData.listDataDiam);
            AddTreeFolder(lineNodeName, PublicData.listDataLine);
            AddTreeFolder(planeNodeName, PublicData.listDataPlane);
            treeViewMenu.ExpandAll();

            // AddTreeFolder only adds folders that have at least one child, so if any folder
            // exists then Nodes[0].Nodes[0] exists too; setting SelectedNode raises AfterSelect
            // and shows that component.
            if (treeViewMenu.Nodes.Count > 0)
                treeViewMenu.SelectedNode = treeViewMenu.Nodes[0].Nodes[0];
        }

        //子节点Name为文件夹Name加构件序号，AddCheckedData据此取构件
        private void AddTreeFolder(string nodeName, IEnumerable<DataNormal> list)
        {
            // The folder is filled before the count is known and is dropped at the end if the list
            // was empty.
            TreeNode folder = new TreeNode();
            folder.Name = nodeName;
            int index = 0;
            foreach (DataNormal dn in list)
            {
                TreeNode sonTreeNode = new TreeNode();
                // The index is zero-based and matches TreeNode.Index, so the third component in a
                // folder gets the folder name followed by 2.
                sonTreeNode.Name = nodeName + index.ToString();
                sonTreeNode.Text = dn.Name;
                folder.Nodes.Add(sonTreeNode);
                index++;
            }
            if (index == 0)
                return;
            // The folder text is the type name followed by the component count, e.g. "(3个构件)" for
            // three children.
            folder.Text = string.Format(nodeName + "({0}个构件)", index);
            treeViewMenu.Nodes.Add(folder);
        }

        private void treeViewMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Clicking a folder node changes nothing and leaves the previous component on screen.
            if (e.Node.Parent == null)
                return;
            // The child's Index is its position in the list the folder was built from, so
            // selectedTypeName and selectedIndex together identify one component.
            selectedTypeName = e.Node.Parent.Name;
            selectedIndex = e.Node.Index;
            ShowSelectData();
        }

        /// <summary>
        /// Set while an AfterCheck is being handled, so nested check events raised by the mutex
        /// checks are ignored.
        /// </summary>
        private bool isCheckingNode = false;

        /// <summary>
        /// 用户勾选时更新该类型的勾选数并判断互斥；代码设置的勾选(Action为Unknown)由判断方法自己处理。
        /// 判断方法取消勾选时本事件会对同一节点再次触发(Mono下仍带用户的Action)，这时也不处理
        /// </summary>
        private void treeViewMenu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown || isCheckingNode)
                return;
            isCheckingNode = true;
            if (e.Node.Parent != null)
            {
                // Because this is a ref local, the += below updates the counter field itself
                // rather than a copy.
                ref int checkedNum = ref CheckedNumOf(e.Node.Parent.Name);
                checkedNum += e.Node.Checked ? 1 : -1;
                ChildNodeCheckedJudgeMutexNode(e);
            }
            else
            {
                // Checking a folder counts all of its children as checked, e.g. 4 for a folder
                // with four components, and unchecking sets the count to 0.
                CheckedNumOf(e.Node.Name) = e.Node.Checked ? e.Node.Nodes.Count : 0;
                ParentNodeCheckedJudgeMutexNode(e);
            }
            isCheckingNode = false;
        }

        //文件夹Name对应的勾选计数
        private ref int CheckedNumOf(string nodeName)
        {
            // Any name other than the nine tested here returns the plane counter.
            if (nodeName == norNodeName) return ref norCheckedNum;
            if (nodeName == jgjNodeName) return ref jgjCheckedNum;
            if (nodeName == gridNodeName) return ref gridCheckedNum;
            if (nodeName == profNodeName) return ref profCheckedNum;
            if (nodeName == signalNodeName) return ref signalCheckedNum;
            if (nodeName == imageNodeName) return ref imageCheckedNum;
            if (nodeName == thickNodeName) return ref thickCheckedNum;
            if (nodeName == diamNodeName) return ref diamCheckedNum;
            if (nodeName == lineNodeName) return ref lineCheckedNum;
            return ref planeCheckedNum;
        }
        #endregion

        #region 显示选中构件
        private void ShowTreeNodeSelectDataNormalData(DataNormal dn)
        {
            // Normal components show the position and spacing columns and have no Y pages; NumPass
            // is recomputed against the current SetThick.
            ShowInfoAndSettingX(dn);
            SetColumnsX(false, false, true);
            dn.NumPass = ShowPointsInGrid(dataGridViewX, dn.PointList, dn.Type, dn.SetThick);
            ShowYPages(false);
        }

        private void ShowTreeNodeSelectDataJGJData(DataJGJ dj)
        {
            ShowInfoAndSettingX(dj);
            SetColumnsX(true, false, false);
            dataGridViewX.Rows.Clear();
            int numPass = 0;
            int sumThick = 0;
            for (int i = 0; i < dj.PointJGJList.Count; i++)
            {
                PointJGJ pj = dj.PointJGJList[i];
                // Qualified is summed into numPass and compared with 1 for the icon, so a passing
                // point counts as 1.
                pj.Qualified = IsOrNotQualified(dj.Type, pj.Thick - dj.SetThick);
                numPass += pj.Qualified;
                sumThick += pj.Thick;
                // Rows.Add() returns the index of the new row, which is then used to fetch the row
                // and fill its cells.
                DataGridViewRow row = dataGridViewX.Rows[dataGridViewX.Rows.Add()];
                row.Cells["ColumnNum"].Value = (i + 1).ToString();
                row.Cells["ColumnThick1"].Value = pj.Thick1;
                row.Cells["ColumnThick2"].Value = pj.Thick2;
                row.Cells["ColumnThick"].Value = pj.Thick;
                row.Cells["ColumnQ"].Value = pj.Qualified == 1 ? Properties.Resources.pass : Properties.Resources.fail;
            }
            dj.NumPass = numPass;
            // JGJ points have no positions, so zero spacing values leave the average distance box
            // empty.
            ShowSummary(false, dj.PointJGJList.Count, numPass, sumThick, 0, 0);
            ShowYPages(false);
        }

        private void ShowTreeNodeSelectDataGridData(DataGrid dg)
        {
            // Grid components have one unnamed row per direction, so points are numbered 1, 2, 3
            // without a prefix.
            ShowDataXY(dg, new List<List<PointInfo>> { dg.PointList }, new List<string> { "" }, new List<List<PointInfo>> { dg.PointListY }, new List<string> { "" });
        }

        /// <summary>
        /// 图像和平面构件：由各行测点重建PointList/PointListY(同一批测点对象)，
        /// 编号为一个字母、行号(从1起)、'-'、行内序号(从1起)，Y方向行号为RowNum % (Area_Id + 2) + 1
        /// </summary>
        private void ShowTreeNodeSelectDataImageData(DataImage di)
        {
            List<List<PointInfo>> rowsX = new List<List<PointInfo>>();
            List<string> namesX = new List<string>();
            List<List<PointInfo>> rowsY = new List<List<PointInfo>>();
            List<string> namesY = new List<string>();
            di.PointList = new List<PointInfo>();
            di.PointListY = new List<PointInfo>();
            foreach (PointsRowImage row in di.PointsRowList)
            {
                // PointList is rebuilt from the same point objects as the rows, so the Qualified
                // values set by ShowPointsInGrid also apply to the flat lists.
                di.PointList.AddRange(row.PointList);
                rowsX.Add(row.PointList);
                namesX.Add("X" + (row.RowNum + 1) + "-");
            }
            foreach (PointsRowImage row in di.PointsRowListY)
            {
                di.PointListY.AddRange(row.PointList);
                rowsY.Add(row.PointList);
                // For example, RowNum 5 with Area_Id 1 gives 5 % 3 + 1 = 3, so the row is named
                // "Y3-".
                namesY.Add("Y" + (row.RowNum % (di.Area_Id + 2) + 1) + "-");
            }
            ShowDataXY(di, rowsX, namesX, rowsY, namesY);
        }

        private void ShowTreeNodeSelectDataThickData(DataThick dt)
        {
            ShowInfoAndSettingX(dt);
            SetColumnsX(false, false, false);
            dt.NumPass = ShowPointsInGrid(dataGridViewX, dt.PointList, dt.Type, dt.SetThick);
            // ShowPointsInGrid fills in an average distance, which is cleared here because
            // thickness components hide positions.
            txtAvgDistance.Text = "";
            ShowYPages(false);
        }

        //直径构件的Position存的是直径，显示在直径列
        private void ShowTreeNodeSelectDataDiamData(DataDiam dd)
        {
            ShowInfoAndSettingX(dd);
            SetColumnsX(false, true, false);
            dd.NumPass = ShowPointsInGrid(dataGridViewX, dd.PointList, dd.Type, dd.SetThick);
            // Position holds diameters here, so the differences ShowPointsInGrid averages are not
            // spacings, and the box is cleared.
            txtAvgDistance.Text = "";
            ShowYPages(false);
        }

        //网格、图像、平面：X、Y两个方向
        private void ShowDataXY(DataGrid dg, List<List<PointInfo>> rowsX, List<string> namesX, List<List<PointInfo>> rowsY, List<string> namesY)
        {
            // Image and plane components are passed in here as well, so they share the DataGrid
            // settings for both directions.
            ShowInfoAndSettingX(dg);
            cmBoxDiamY.Text = dg.SetDiamY.ToString();
            txtThickY.Text = dg.SetThickY.ToString();
            txtSetSpaceY.Text = dg.SetSpaceY.ToString();
            txtPositionY.Text = dg.FinalPositionY.ToString();
            numUDJustValueY.Value = dg.JustValueY;
            SetColumnsX(false, false, true);
            // Only the X-direction pass count is stored in NumPass; the count returned for the Y
            // grid is discarded.
            dg.NumPass = ShowPointsInGrid(dataGridViewX, rowsX, namesX, dg.Type, dg.SetThick);
            ShowPointsInGrid(dataGridViewY, rowsY, namesY, dg.Type, dg.SetThickY);
            ShowYPages(true);
        }

        //构件信息和X方向设置
        private void ShowInfoAndSettingX(DataNormal dn)
        {
            txtName.Text = dn.Name;
            txtParts.Text = dn.ComParts;
            cmBoxType.Text = dn.Type;
            txtDescription.Text = dn.Description;
            txtScanType.Text = dn.ScanType;
            cmboxRebarType.Text = dn.RebarType;
            // TestDate is stored as a string and parsed with the current culture.
            dateTest.Value = Convert.ToDateTime(dn.TestDate);
            if (string.IsNullOrEmpty(dn.DateCompletion))
            {
                // An empty completion date is not parsed; InitDateTimePicker sets the picker up
                // instead.
                InitDateTimePicker();
            }
            else
            {
                dateCompletion.Value = Convert.ToDateTime(dn.DateCompletion);
                dateCompletion.CustomFormat = "yyyy-MM-dd";
            }
            dateCompletion.Invalidate();//Mono改CustomFormat时不重绘

            cmBoxDiam.Text = dn.SetDiam.ToString();
            txtThick.Text = dn.SetThick.ToString();
            txtSetSpace.Text = dn.SetSpace.ToString();
            txtPosition.Text = dn.FinalPosition.ToString();
            numUDJustValue.Value = dn.JustValue;
        }

        //JGJ显示两次读数，直径构件显示直径，厚度和直径构件不显示位置和间距
        private void SetColumnsX(bool jgj, bool diam, bool position)
        {
            // The callers use (false,false,true) for normal and grid-type components,
            // (true,false,false) for JGJ, (false,false,false) for thickness and (false,true,false)
            // for diameter.
            ColumnThick1.Visible = jgj;
            ColumnThick2.Visible = jgj;
            ColumnDiam.Visible = diam;
            ColumnPosition.Visible = position;
            ColumnDistance.Visible = position;
        }

        private int ShowPointsInGrid(DataGridView grid, List<PointInfo> points, string type, int setThick)
        {
            // A single row with an empty name gives plain numbering 1, 2, 3.
            return ShowPointsInGrid(grid, new List<List<PointInfo>> { points }, new List<string> { "" }, type, setThick);
        }

        /// <summary>
        /// 逐行填表：编号(行名加序号)、厚度、位置、与同一行前一点的间距、合格标记；重新判定合格，返回合格数
        /// </summary>
        private int ShowPointsInGrid(DataGridView grid, List<List<PointInfo>> rows, List<string> names, string type, int setThick)
        {
            // Column names in the Y grid end in "Y"; the suffix is chosen by comparing the grid
            // reference.
            string y = grid == dataGridViewY ? "Y" : "";
            int count = 0, numPass = 0, sumThick = 0, sumSpace = 0, spaceCount = 0;
            grid.Rows.Clear();
            for (int r = 0; r < rows.Count; r++)
            {
                for (int i = 0; i < rows[r].Count; i++)
                {
                    PointInfo pi = rows[r][i];
                    pi.Qualified = IsOrNotQualified(type, pi.Thick - setThick);
                    count++;
                    numPass += pi.Qualified;
                    sumThick += pi.Thick;
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    row.Cells["ColumnNum" + y].Value = names[r] + (i + 1);
                    row.Cells["ColumnThick" + y].Value = pi.Thick;
                    row.Cells["ColumnPosition" + y].Value = pi.Position;
                    if (y == "")//直径列：直径构件的Position是直径
                        row.Cells["ColumnDiam"].Value = pi.Position;
                    // Spacing is measured only within a row, so the first point of each row has no
                    // distance and does not count. For example, positions 100, 250 and 390 give
                    // 150 and 140, so sumSpace is 290, spaceCount is 2 and the average is 145.
                    if (i > 0)
                    {
                        row.Cells["ColumnDistance" + y].Value = pi.Position - rows[r][i - 1].Position;
                        sumSpace += pi.Position - rows[r][i - 1].Position;
                        spaceCount++;
                    }
                    row.Cells["ColumnQ" + y].Value = pi.Qualified == 1 ? Properties.Resources.pass : Properties.Resources.fail;
                }
            }
            // The same grid test decides whether the X or the Y summary boxes are filled.
            ShowSummary(y == "Y", count, numPass, sumThick, sumSpace, spaceCount);
            return numPass;
        }

        //测点数、合格率、平均厚度、平均间距
        private void ShowSummary(bool isY, int count, int numPass, int sumThick, int sumSpace, int spaceCount)
        {
            (isY ? txtPotsCntY : txtPotsCnt).Text = count.ToString();
            (isY ? txtPercentOfPassY : txtPercentOfPass).Text = count > 0 ? (numPass * 100.0 / count).ToString("0.00") + "%" : "";
            (isY ? txtAvgThickY : txtAvgThick).Text = count > 0 ? (sumThick / count).ToString() : "";
            (isY ? txtAvgDistanceY : txtAvgDistance).Text = spaceCount > 0 ? (sumSpace / spaceCount).ToString() : "";
        }

        //Y方向数据页、Y方向图页和合成图页只给网格、图像、平面构件
        private void ShowYPages(bool show)
        {
            // When show is false the Y settings group is disabled along with the removed pages.
            grpY.Enabled = show;
            // The Parent check keeps the pages from being added twice when two grid-type
            // components are shown one after another; re-added pages go to the end of their tab
            // controls.
            if (show && tabPageYData.Parent == null)
            {
                tabControlData.TabPages.Add(tabPageYData);
                tabControlImage.TabPages.Add(tabPageYImage);
                tabControlImage.TabPages.Add(tabPageImage);
            }
            else if (!show)
            {
                // Clearing Parent removes a page from its tab control while keeping the page
                // object, so it can be added back later.
                tabPageYData.Parent = null;
                tabPageYImage.Parent = null;
                tabPageImage.Parent = null;
            }
            // The image pages are repainted so they draw the newly selected component.
            tabPageXImage.Invalidate();
            tabPageYImage.Invalidate();
            tabPageImage.Invalidate();
        }
        #endregion

        #region 文件菜单
        private void 保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no path yet, saving becomes Save As, which asks for a file name.
            if (string.IsNullOrEmpty(savePath))
            {
                另存为AToolStripMenuItem_Click(sender, e);
                return;
            }
            SaveDataBin(savePath);
            sourceData.CloneListData();//保存后的数据作为原始数据
        }

        private void 另存为AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "钢筋测试文件另存为";
            saveDialog.Filter = "钢筋文件|*.zgjy";
            // Cancelling the dialog writes nothing and leaves the source data as it was.
            if (saveDialog.ShowDialog() != DialogResult.OK)
                return;
            SaveDataBin(saveDialog.FileName);
            SaveHistoryAndInitSourceData(saveDialog.FileName);
        }

        //与ShowAllDataBin读取的格式相同
        private void SaveDataBin(string path)
        {
            // The SaveData is built and filled at save time, so the file reflects the lists as
            // they stand at that moment.
            SaveData saveData = new SaveData();
            saveData.CloneListData();
            // FileMode.Create replaces an existing file of the same name.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, saveData);
            }
        }

        private void 退出XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message box shows only the software name.
            MessageBox.Show(softName, "关于", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
