/*
 * Keeps the report tree's ticks consistent with one another and writes edits back to the selected
 * component's data. When a node is ticked, one of the two judge methods checks the tick counters
 * for each category and refuses a tick whose scan type cannot share a report. It then sets
 * ImportWordData.reportMode from the counters that remain and spreads the node's state up through
 * UpdateParents or down through UpdateChildNodes. Which rule set applies depends on whether any of
 * six PublicData lists (thick, diam, line, gridC, profileC, plane) hold entries. The other
 * handlers keep the selected node highlighted, keep the completion date blank until one is picked,
 * and copy the edit boxes into the PublicData entry chosen by selectedTypeName and selectedIndex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 钢筋检测分析软件
{
    public partial class RebarForm : Form
    {
        /// <summary>
        /// Judges a tick made on a leaf under a category node, finding the category by the Name of
        /// the leaf's parent, so e.Node must have a parent. A refused tick is unticked and lowered
        /// by one in its category counter. The report mode is then recomputed, and every ancestor
        /// is re-evaluated from its children.
        /// </summary>
        private void ChildNodeCheckedJudgeMutexNode(TreeViewEventArgs e)//判断是否是互斥的节点
        {
            // If any of these six lists holds data, the thick/diam/line/grid/prof/plane rules in
            // the else branch apply. Otherwise the nor/grid/prof/signal/jgj/image rules apply.
            // Grid and prof appear in both rule sets.
            int count = PublicData.listDataThick.Count + PublicData.listDataDiam.Count + PublicData.listDataLine.Count + PublicData.listDataGridC.Count + PublicData.listDataProfileC.Count + PublicData.listDataPlane.Count;
            // Sums the four first-set categories that may be ticked together. For example, nor 2
            // and grid 1 give checkedNum1 = 3.
            int checkedNum1 = norCheckedNum + gridCheckedNum + profCheckedNum + signalCheckedNum; //扫描模式为1，
            // Sums line, grid and prof, the second-set categories that may be combined with each
            // other but not with diam, plane or thick.
            int checkedNum2 = lineCheckedNum + gridCheckedNum + profCheckedNum;                     //扫描模式为2，
      
            // The checks below use both sums as they stand; after a refusal lowers a counter they
            // are taken again, so the mode picked at the end counts only the ticks that stay.
            if (count == 0)
            {
                // In the first set, nor, grid, prof and signal leaves are refused only when a jgj
                // or image tick exists, so these four never refuse each other.
                if( e.Node.Parent.Name == norNodeName )
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum>0)
                    {
                        // The refusal shows a warning, unticks the leaf and takes it back out of
                        // norCheckedNum, so the mode chosen below does not count it.
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        norCheckedNum--;
                    }                   
                }
                else if (e.Node.Parent.Name == gridNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        // Same rule as for nor: a grid leaf cannot join a report that already has
                        // jgj or image ticks.
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        gridCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == profNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        // Same rule as for nor, applied to prof leaves and profCheckedNum.
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        profCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == signalNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        // Same rule as for nor, applied to signal leaves and signalCheckedNum.
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        signalCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == jgjNodeName)
                {
                    // A jgj leaf is refused when any first-group or image tick exists. Example:
                    // nor 2 and jgj 1 after this tick give checkedNum1 = 2 > 0, so the tick is
                    // undone and jgjCheckedNum returns to 0.
                    if (checkedNum1 > 0 || imageCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        jgjCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == imageNodeName)
                {
                    // An image leaf is refused when any first-group or jgj tick exists. The first
                    // group, jgj and image are therefore three groups that cannot be mixed in one
                    // report.
                    if (checkedNum1 > 0 || jgjCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        imageCheckedNum--;
                    }
                }

                checkedNum1 = norCheckedNum + gridCheckedNum + profCheckedNum + signalCheckedNum;
                //判断扫描模式
                if (checkedNum1 > 0)
                {
                    // The first non-zero group decides the mode, in priority order: the first
                    // group gives 1, jgj gives 2 and image gives 3. In the example above, nor 2
                    // remains, so the mode is 1.
                    ImportWordData.reportMode = 1;
                }
                else if (jgjCheckedNum > 0)
                {
                    ImportWordData.reportMode = 2;
                }
                else if (imageCheckedNum > 0)
                {
                    ImportWordData.reportMode = 3;
                }
                else
                {
                    // Nothing is ticked in the first set, so the mode is reset to 0.
                    ImportWordData.reportMode = 0;
                }
            }
            else
            {
                // Second-set rules: thick excludes all other categories; line, grid and prof may
                // be combined but exclude thick, diam and plane; diam and plane each stand alone.
                if (e.Node.Parent.Name == thickNodeName)
                {
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || checkedNum2 > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        thickCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == lineNodeName)
                {
                    // Line, grid and prof test only the single counters for diam, plane and thick,
                    // not checkedNum2, so they never refuse each other.
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        lineCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == gridNodeName)
                {
                    // A grid leaf in the second set follows the same rule as line. It decrements
                    // the same gridCheckedNum that the first set uses.
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        gridCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == profNodeName)
                {
                    // A prof leaf follows the same rule as line and grid here.
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        profCheckedNum--;
                    }
                }
               
                else if (e.Node.Parent.Name == diamNodeName)
                {
                    // A diam leaf is refused when any line/grid/prof, plane or thick tick exists.
                    if (checkedNum2 > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        diamCheckedNum--;
                    }
                }
                else if (e.Node.Parent.Name == planeNodeName)
                {
                    // A plane leaf is refused when any line/grid/prof, diam or thick tick exists.
                    if (checkedNum2 > 0 || diamCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        planeCheckedNum--;
                    }
                }

                // Recounted so that a refused line, grid or prof tick no longer counts toward mode
                // 7.
                checkedNum2 = lineCheckedNum + gridCheckedNum + profCheckedNum;
                //判断扫描模式
                if (checkedNum2 > 0)
                {
                    // Second-set priority is line/grid/prof → 7, diam → 8, plane → 9, thick → 10,
                    // and 0 when nothing is ticked.
                    ImportWordData.reportMode = 7;
                }
                else if (diamCheckedNum > 0)
                {
                    ImportWordData.reportMode = 8;
                }
                else if (planeCheckedNum > 0)
                {
                    ImportWordData.reportMode = 9;
                }
                else if (thickCheckedNum > 0)
                {
                    ImportWordData.reportMode = 10;
                }
                else
                {
                    ImportWordData.reportMode = 0;
                }
            }
            // Runs after the counters and mode are settled, so the ancestors reflect the leaf's
            // final state, including a tick that was just undone.
            UpdateParents(e.Node);
        }

        /// <summary>
        /// Judges a tick made on a category node itself, matching e.Node.Name rather than its
        /// parent's name. A refusal zeroes the whole category counter, because a category tick
        /// stands for all of its leaves. The method ends by copying the node's state to every
        /// descendant.
        /// </summary>
        private void ParentNodeCheckedJudgeMutexNode(TreeViewEventArgs e)//判断是否是互斥的节点
        {
            // Picks the rule set in the same way as the leaf version: six second-set lists, all
            // empty, mean first-set rules.
            int count = PublicData.listDataThick.Count + PublicData.listDataDiam.Count + PublicData.listDataLine.Count + PublicData.listDataGridC.Count + PublicData.listDataProfileC.Count + PublicData.listDataPlane.Count;
            // Taken before any refusal. A refused first-group category is re-summed below, once
            // its counter has been zeroed.
            int checkedNum1 = norCheckedNum + gridCheckedNum + profCheckedNum + signalCheckedNum; //扫描模式为1，
            int checkedNum2 = lineCheckedNum + gridCheckedNum + profCheckedNum;  //扫描模式为2，

            if (count == 0)
            {
                if (e.Node.Name == norNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        // Zeroing, not decrementing: the whole category is dropped, and
                        // UpdateChildNodes at the end unticks each leaf under it, so the counter
                        // and the tree agree.
                        norCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == gridNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        gridCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == profNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        profCheckedNum = 0;
                    }
                }       
                else if (e.Node.Name == signalNodeName)
                {
                    if (jgjCheckedNum > 0 || imageCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        signalCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == jgjNodeName)
                {
                    // Ticking the jgj category is refused when any first-group or image tick
                    // exists; the refusal then clears all jgj ticks.
                    if (checkedNum1 > 0 || imageCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        jgjCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == imageNodeName)
                {
                    // Ticking the image category is refused when any first-group or jgj tick
                    // exists.
                    if (checkedNum1 > 0 || jgjCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        imageCheckedNum = 0;
                    }
                }
            
                // Re-summed so that a category zeroed above no longer selects mode 1.
                checkedNum1 = norCheckedNum + gridCheckedNum + profCheckedNum + signalCheckedNum;
                //判断扫描模式
                if (checkedNum1 > 0)
                {
                    // Same mode priority as the leaf version: first group 1, jgj 2, image 3,
                    // otherwise 0.
                    ImportWordData.reportMode = 1;
                }
                else if (jgjCheckedNum > 0)
                {
                    ImportWordData.reportMode = 2;
                }
                 else if (imageCheckedNum > 0)
                {
                    ImportWordData.reportMode = 3;
                }
                else
                {
                    ImportWordData.reportMode = 0;
                }
            }
            else
            {
                if (e.Node.Name == thickNodeName)
                {
                    // Ticking the thick category is refused if any diam, plane, line, grid or prof
                    // tick exists. A refusal clears every thick tick.
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || checkedNum2 > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        thickCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == lineNodeName)
                {
                    // Line, grid and prof categories check only diam, plane and thick, so they can
                    // be ticked together.
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        lineCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == gridNodeName)
                {
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        gridCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == profNodeName)
                {
                    if (diamCheckedNum > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        profCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == diamNodeName)
                {
                    // Ticking the diam category is refused if any line/grid/prof, plane or thick
                    // tick exists.
                    if (checkedNum2 > 0 || planeCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        diamCheckedNum = 0;
                    }
                }
                else if (e.Node.Name == planeNodeName)
                {
                    // Ticking the plane category is refused if any line/grid/prof, diam or thick
                    // tick exists.
                    if (checkedNum2 > 0 || diamCheckedNum > 0 || thickCheckedNum > 0)
                    {
                        MessageBox.Show("该构件与已选构件扫描类型不一致，不能做到同一个报告中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Node.Checked = false;
                        planeCheckedNum = 0;
                    }
                }

                // Re-summed after a possible zeroing of line, grid or prof.
                checkedNum2 = lineCheckedNum + gridCheckedNum + profCheckedNum;
                //判断扫描模式
                if (checkedNum2 > 0)
                {
                    // Same second-set priority as the leaf version: 7, then 8, 9 and 10, and 0
                    // when nothing is ticked.
                    ImportWordData.reportMode = 7;
                }
                else if (diamCheckedNum > 0)
                {
                    ImportWordData.reportMode = 8;
                }
                else if (planeCheckedNum > 0)
                {
                    ImportWordData.reportMode = 9;
                }
                else if (thickCheckedNum > 0)
                {
                    ImportWordData.reportMode = 10;
                }
                else
                {
                    ImportWordData.reportMode = 0;
                }
            }
            // Copies e.Node.Checked downward, so a refused category ends with all leaves unticked
            // and an accepted one with all leaves ticked. The counters are not changed there.
            UpdateChildNodes(e.Node);
        }

        /// <summary>
        /// Sets all ten tick counters to zero, so the next judged tick is compared against no
        /// earlier ticks. ImportWordData.reportMode is not reset here.
        /// </summary>
        private void CheckedNumInit()
        {
            norCheckedNum = 0;
            jgjCheckedNum = 0;
            gridCheckedNum = 0;
            profCheckedNum =0 ;
            signalCheckedNum = 0;
            imageCheckedNum = 0;

            thickCheckedNum = 0;
            diamCheckedNum = 0;
            lineCheckedNum = 0;
            planeCheckedNum = 0;
        }
     //更改子节点
        private void UpdateChildNodes(TreeNode node)
        {

            // Works recursively, depth first: each level copies node.Checked to its children
            // before descending, so every descendant ends equal to the starting node. RoyalBlue is
            // applied to all of them, replacing the Blue partial marker that SetNodeState may have
            // set.
            node.ForeColor = Color.RoyalBlue;//更改项目阶段点颜色
            foreach (TreeNode cnode in node.Nodes)
            {
                cnode.Checked = node.Checked;//将子节点的状态等同于父节点
                cnode.ForeColor = Color.RoyalBlue;      //更改子节点前景颜色
                UpdateChildNodes(cnode);    //递归调用更新子节点
            }
        }
      
        /// <summary>
        /// 更新树相关节点以及检测项目大类节点
        /// </summary>
        private void UpdateParents(TreeNode node)
        {

            // Walks from the immediate parent up to the root, so each level is judged from
            // children already settled one level below it.
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                //根据子节点的选中情况设置父节点状态
                SetNodeState(parent);
            }
        }

        /// <summary>
        /// 设置结点状态
        /// </summary>
        /// <param name="parent">父结点</param>
        private void SetNodeState(TreeNode parent)
        {
            // Shows three states with two properties. All children ticked gives ticked with
            // RoyalBlue; none ticked gives unticked with RoyalBlue; a mix gives unticked with
            // Blue, marking a partial selection. Parents reached from UpdateParents always have at
            // least one child.
            if (IsAllChecked(parent))//父节点的子节点全部选中
            {
                parent.Checked = true;
                parent.ForeColor = Color.RoyalBlue;

            }
            else if (IsAllUnChecked(parent))//全部没选中   
            {
                parent.Checked = false;
                parent.ForeColor = Color.RoyalBlue;
            }
            else//部分选中
            {
                parent.Checked = false;
                parent.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// 判断是否所有TreeNode的Checked属性是否为true
        /// </summary>
        /// <param name="tn"></param>
        /// <returns></returns>
        public bool IsAllChecked(TreeNode tn)
        {
            // Looks only at direct children and stops at the first unticked one. It returns true
            // for a node with no children.
            foreach (TreeNode node in tn.Nodes)//如果全部选中则返回真
            {
                if (!node.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsAllUnChecked(TreeNode tn)
        {
            // The mirror of IsAllChecked: it stops at the first ticked child and also returns true
            // for a node with no children.
            foreach (TreeNode node in tn.Nodes)
            {
                if (node.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        private void treeViewMenu_Leave(object sender, EventArgs e)//失去获取焦点的事件
        {
            // Keeps the selection visible after the tree loses focus by painting it RoyalBlue with
            // white text.
            if (this.treeViewMenu.SelectedNode != null)
            {
                this.treeViewMenu.SelectedNode.BackColor = Color.RoyalBlue;
                this.treeViewMenu.SelectedNode.ForeColor = Color.White;
            }
        }

        private void treeViewMenu_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Before another node is selected, the previous one gets its default background and
            // RoyalBlue text back, undoing the colours set on Leave.
            if (this.treeViewMenu.SelectedNode != null)
            {
                this.treeViewMenu.SelectedNode.BackColor = System.Drawing.Color.Empty;
                this.treeViewMenu.SelectedNode.ForeColor = System.Drawing.Color.RoyalBlue;
            }
        }

        //把日期时间控件的时间设为空
        public void InitDateTimePicker()
        {
            // A single space as the custom format makes dateCompletion display blank. btnApplyInfo
            // compares CustomFormat with yyyy-MM-dd to learn whether a completion date has been
            // picked.
            this.dateCompletion.Format = DateTimePickerFormat.Custom;
            this.dateCompletion.CustomFormat = " ";
            this.dateTest.Format = DateTimePickerFormat.Custom;
            // The test date is always shown, in year-month-day form.
            this.dateTest.CustomFormat = "yyyy-MM-dd";
        }

        private void dateCompletion_ValueChanged(object sender, EventArgs e)
        {
            // Showing yyyy-MM-dd marks that a completion date is now chosen, which lets
            // btnApplyInfo store it.
            this.dateCompletion.Format = DateTimePickerFormat.Custom;
            this.dateCompletion.CustomFormat = "yyyy-MM-dd";
        }

        private void dateCompletion_CloseUp(object sender, EventArgs e)
        {
            // CloseUp also covers the case where the user picks the date already held: the value
            // does not change, so ValueChanged does not fire.
            this.dateCompletion.Format = DateTimePickerFormat.Custom;
            this.dateCompletion.CustomFormat = "yyyy-MM-dd";
        }

        /// <summary>
        /// Copies the edit fields into the entry at selectedIndex in the list chosen by
        /// selectedTypeName, renames the selected tree node and reloads the detail display from
        /// that entry. selectedIndex must be valid for the chosen list, and treeViewMenu must have
        /// a selected node.
        /// </summary>
        private void btnApplyInfo_Click(object sender, EventArgs e)//应用按钮的单击事件
        {
            //常规
            if (selectedTypeName == norNodeName)
            {
                PublicData.listDataNormal[selectedIndex].Name = txtName.Text;
                PublicData.listDataNormal[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataNormal[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataNormal[selectedIndex].Description = txtDescription.Text;
                // DateTime.ToString() without a format uses the current culture's general pattern,
                // so the stored text does not follow the yyyy-MM-dd form shown in the picker.
                PublicData.listDataNormal[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataNormal[selectedIndex].RebarType = cmboxRebarType.Text;
                // DateCompletion is overwritten only once the picker shows a chosen date. While it
                // is still blank, the entry keeps its earlier value.
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataNormal[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                // Keeps the tree label in step with the edited name.
                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                ShowTreeNodeSelectDataNormalData(PublicData.listDataNormal[selectedIndex]);
            }
            //JGJ301
            else if (selectedTypeName == jgjNodeName)
            {
                PublicData.listDataJGJ[selectedIndex].Name = txtName.Text;
                PublicData.listDataJGJ[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataJGJ[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataJGJ[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataJGJ[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataJGJ[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataJGJ[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                ShowTreeNodeSelectDataJGJData(PublicData.listDataJGJ[selectedIndex]);
            }
            //网格
            else if (selectedTypeName == gridNodeName)
            {
                 // Grid data may be held in listDataGrid, listDataGridC or both. Each non-empty
                 // list is written at the same selectedIndex, and when both are written the second
                 // reload decides what is displayed.
                 if(PublicData.listDataGrid.Count>0)
                 {
                     PublicData.listDataGrid[selectedIndex].Name = txtName.Text;
                     PublicData.listDataGrid[selectedIndex].ComParts = txtParts.Text;
                     PublicData.listDataGrid[selectedIndex].Type = cmBoxType.Text;
                     PublicData.listDataGrid[selectedIndex].Description = txtDescription.Text;
                     PublicData.listDataGrid[selectedIndex].TestDate = dateTest.Value.ToString();
                     PublicData.listDataGrid[selectedIndex].RebarType = cmboxRebarType.Text;

                     if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                     {
                         PublicData.listDataGrid[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                     }

                     this.treeViewMenu.SelectedNode.Text = txtName.Text;

                     ShowTreeNodeSelectDataGridData(PublicData.listDataGrid[selectedIndex]);
                 }
                 if(PublicData.listDataGridC.Count>0)
                {
                    PublicData.listDataGridC[selectedIndex].Name = txtName.Text;
                    PublicData.listDataGridC[selectedIndex].ComParts = txtParts.Text;
                    PublicData.listDataGridC[selectedIndex].Type = cmBoxType.Text;
                    PublicData.listDataGridC[selectedIndex].Description = txtDescription.Text;
                    PublicData.listDataGridC[selectedIndex].TestDate = dateTest.Value.ToString();
                    PublicData.listDataGridC[selectedIndex].RebarType = cmboxRebarType.Text;
                    if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                    {
                        PublicData.listDataGridC[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                    }

                    this.treeViewMenu.SelectedNode.Text = txtName.Text;

                    ShowTreeNodeSelectDataGridData(PublicData.listDataGridC[selectedIndex]);
                }

            }
            //截面   
            else if (selectedTypeName == profNodeName)
            {
                // Profile data likewise may be held in listDataProfile, listDataProfileC or both,
                // and each non-empty list receives the same edit at selectedIndex.
                if(PublicData.listDataProfile.Count>0)
                {
                    PublicData.listDataProfile[selectedIndex].Name = txtName.Text;
                    PublicData.listDataProfile[selectedIndex].ComParts = txtParts.Text;
                    PublicData.listDataProfile[selectedIndex].Type = cmBoxType.Text;
                    PublicData.listDataProfile[selectedIndex].Description = txtDescription.Text;
                    PublicData.listDataProfile[selectedIndex].TestDate = dateTest.Value.ToString();
                    PublicData.listDataProfile[selectedIndex].RebarType = cmboxRebarType.Text;

                    if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                    {
                        PublicData.listDataProfile[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                    }

                    this.treeViewMenu.SelectedNode.Text = txtName.Text;

                    // Profile entries are redisplayed through the normal-data display routine.
                    ShowTreeNodeSelectDataNormalData(PublicData.listDataProfile[selectedIndex]);
                }
                if(PublicData.listDataProfileC.Count>0)
                {
                    PublicData.listDataProfileC[selectedIndex].Name = txtName.Text;
                    PublicData.listDataProfileC[selectedIndex].ComParts = txtParts.Text;
                    PublicData.listDataProfileC[selectedIndex].Type = cmBoxType.Text;
                    PublicData.listDataProfileC[selectedIndex].Description = txtDescription.Text;
                    PublicData.listDataProfileC[selectedIndex].TestDate = dateTest.Value.ToString();
                    PublicData.listDataProfileC[selectedIndex].RebarType = cmboxRebarType.Text;
                    if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                    {
                        PublicData.listDataProfileC[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                    }

                    this.treeViewMenu.SelectedNode.Text = txtName.Text;
                    ShowTreeNodeSelectDataNormalData(PublicData.listDataProfileC[selectedIndex]);
                }
               
            }
            //信号
            else if (selectedTypeName == signalNodeName)
            {
                PublicData.listDataSignal[selectedIndex].Name = txtName.Text;
                PublicData.listDataSignal[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataSignal[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataSignal[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataSignal[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataSignal[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataSignal[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                // Signal entries are also redisplayed through the normal-data routine.
                ShowTreeNodeSelectDataNormalData(PublicData.listDataSignal[selectedIndex]);
            }
            //动态视频
            else if (selectedTypeName == imageNodeName)
            {
                PublicData.listDataImage[selectedIndex].Name = txtName.Text;
                PublicData.listDataImage[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataImage[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataImage[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataImage[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataImage[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataImage[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;
                ShowTreeNodeSelectDataImageData(PublicData.listDataImage[selectedIndex]);
            }
            //厚度
            else if (selectedTypeName == thickNodeName)
            {
                PublicData.listDataThick[selectedIndex].Name = txtName.Text;
                PublicData.listDataThick[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataThick[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataThick[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataThick[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataThick[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataThick[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                ShowTreeNodeSelectDataThickData(PublicData.listDataThick[selectedIndex]);
            }
            //直径
            else if (selectedTypeName == diamNodeName)
            {
                PublicData.listDataDiam[selectedIndex].Name = txtName.Text;
                PublicData.listDataDiam[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataDiam[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataDiam[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataDiam[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataDiam[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataDiam[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                ShowTreeNodeSelectDataDiamData(PublicData.listDataDiam[selectedIndex]);
            }
            //指定直线
            else if (selectedTypeName == lineNodeName)
            {
                PublicData.listDataLine[selectedIndex].Name = txtName.Text;
                PublicData.listDataLine[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataLine[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataLine[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataLine[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataLine[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataLine[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                // Line entries are redisplayed through the normal-data routine, while thick and
                // diam each have their own.
                ShowTreeNodeSelectDataNormalData(PublicData.listDataLine[selectedIndex]);
            }
            //指定平面
            else if (selectedTypeName == planeNodeName)
            {
                PublicData.listDataPlane[selectedIndex].Name = txtName.Text;
                PublicData.listDataPlane[selectedIndex].ComParts = txtParts.Text;
                PublicData.listDataPlane[selectedIndex].Type = cmBoxType.Text;
                PublicData.listDataPlane[selectedIndex].Description = txtDescription.Text;
                PublicData.listDataPlane[selectedIndex].TestDate = dateTest.Value.ToString();
                PublicData.listDataPlane[selectedIndex].RebarType = cmboxRebarType.Text;
                if (this.dateCompletion.CustomFormat == "yyyy-MM-dd")
                {
                    PublicData.listDataPlane[selectedIndex].DateCompletion = dateCompletion.Value.ToString();
                }

                this.treeViewMenu.SelectedNode.Text = txtName.Text;

                // Plane entries are redisplayed through ShowTreeNodeSelectDataImageData.
                ShowTreeNodeSelectDataImageData(PublicData.listDataPlane[selectedIndex]);
            }
            // The confirmation appears after whichever branch ran, and also when selectedTypeName
            // matched no branch and nothing was changed.
            msgDiv1.MsgDivShow("更改成功！", 1);
        }

    }
}
