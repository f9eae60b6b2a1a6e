/*
 * Edits the measurement points behind the two data grids: one handler changes the selected point,
 * one inserts a point at the selected row and one inserts a point after it. Each handler reads the
 * current row of the X grid (tab 0) or the Y grid (tab 1) and prefills a ModifyValues dialog. On
 * OK it writes into the PublicData list chosen by selectedTypeName, at selectedIndex. Flat point
 * lists are indexed by the grid row, so the code relies on grid row n being point n of that list.
 * Image and plane inserts instead find their row by parsing the row's label. Afterwards
 * ShowSelectData is called and the affected row is selected again.
 */
using System;
using System.Windows.Forms;

namespace 钢筋检测分析软件
{
    public partial class RebarForm
    {
        /// <summary>
        /// Handles the modify command for whichever tab is shown; with no selected row on that tab,
        /// or with another tab index, nothing happens. On the X tab, filling and showing the dialog
        /// and saving the result all happen in ModifySelectPoint. The Y tab is handled inline here
        /// and covers only the grid, image and plane types.
        /// </summary>
        private void 修改测点MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog is built for each command, so labels changed or lines hidden for one
            // record type do not carry over to the next edit.
            ModifyValues modif = new ModifyValues();
            modif.Icon = Properties.Resources.edit_i;
            modif.Text = "修改数据";
            modif.Location = GetEditDialogLocation();

            if (this.tabControlData.SelectedIndex == 0)
            {
                if (this.dataGridViewX.SelectedRows.Count > 0)
                {
                    // ModifySelectPoint shows the dialog itself and returns the current row index
                    // whether the user pressed OK or cancelled, so the refresh below runs in both
                    // cases.
                    int n = ModifySelectPoint(modif);

                    // The refresh runs before the selection is restored, so the selection is
                    // applied to the redisplayed rows. Index n can be reused because modifying a
                    // point never changes how many rows there are.
                    ShowSelectData();
                    dataGridViewX.ClearSelection();
                    dataGridViewX.Rows[n].Selected = true;
                    // Setting CurrentCell to the number column makes row n the current row as well
                    // as the selected one, so the next command reads the same row.
                    dataGridViewX.CurrentCell = dataGridViewX.Rows[n].Cells[this.ColumnNum.Name];
                }
            }
            else if (this.tabControlData.SelectedIndex == 1)
            {
                if (this.dataGridViewY.SelectedRows.Count > 0)
                {
                    // The row edited is the one that holds the current cell, which need not be the
                    // first of several selected rows.
                    int n = this.dataGridViewY.CurrentCell.RowIndex;  //当前行索引号
                    // Y data has no two-reading or diameter layout, so the dialog keeps its own
                    // labels and offers only thickness and position.
                    modif.SetTextBoxValues(
                        dataGridViewY.Rows[n].Cells[this.ColumnThickY.Name].Value.ToString(),
                        dataGridViewY.Rows[n].Cells[this.ColumnPositionY.Name].Value.ToString());

                    if (modif.ShowDialog() == DialogResult.OK)
                    {
                        // Only the grid, image and plane types have Y-direction points. For any
                        // other type an OK writes nothing, and only the refresh below runs.
                        if (this.selectedTypeName == this.gridNodeName)
                        {
                            // Grid edits go to both listDataGrid and listDataGridC at the same
                            // selectedIndex. Each list is skipped only when it is empty; a list
                            // that is not empty is still expected to hold selectedIndex and point
                            // n.
                            if (PublicData.listDataGrid.Count > 0)
                            {
                                PublicData.listDataGrid[this.selectedIndex].PointListY[n].Thick = Convert.ToInt32(modif.ThickValue);
                                PublicData.listDataGrid[this.selectedIndex].PointListY[n].Position = Convert.ToInt32(modif.PosValue);
                            }
                            if (PublicData.listDataGridC.Count > 0)
                            {
                                PublicData.listDataGridC[this.selectedIndex].PointListY[n].Thick = Convert.ToInt32(modif.ThickValue);
                                PublicData.listDataGridC[this.selectedIndex].PointListY[n].Position = Convert.ToInt32(modif.PosValue);
                            }
                        }
                        else if (this.selectedTypeName == this.imageNodeName)
                        {
                            // Modifying an image or plane Y point indexes the flat PointListY by
                            // grid row n. The insert handlers instead parse the row label and
                            // insert into a row of PointsRowListY.
                            PublicData.listDataImage[this.selectedIndex].PointListY[n].Thick = Convert.ToInt32(modif.ThickValue);
                            PublicData.listDataImage[this.selectedIndex].PointListY[n].Position = Convert.ToInt32(modif.PosValue);
                        }
                        else if (this.selectedTypeName == this.planeNodeName)
                        {
                            PublicData.listDataPlane[this.selectedIndex].PointListY[n].Thick = Convert.ToInt32(modif.ThickValue);
                            PublicData.listDataPlane[this.selectedIndex].PointListY[n].Position = Convert.ToInt32(modif.PosValue);
                        }
                    }

                    // This refresh and reselection run even when the dialog was cancelled, so row
                    // n ends up selected either way.
                    ShowSelectData();
                    dataGridViewY.ClearSelection();
                    dataGridViewY.Rows[n].Selected = true;
                    dataGridViewY.CurrentCell = dataGridViewY.Rows[n].Cells[this.ColumnNumY.Name];
                }
            }
        }
        //修改X方向的数据，返回值为索引行
        private int ModifySelectPoint(ModifyValues mdv)
        {
            // Reads the current X row, sets the dialog labels and starting values for the selected
            // type, shows the dialog, and on OK writes the two entered values into that type's
            // point at index n. The caller has already checked that a row is selected, so
            // CurrentCell is expected to be set.
            int n = this.dataGridViewX.CurrentCell.RowIndex;  //当前行索引号
            if (this.selectedTypeName == this.jgjNodeName)
            {
                // JGJ points carry two thickness readings, so the two boxes show Thick1 and Thick2
                // instead of thickness and position.
                mdv.SetLabelText("厚度(1-1):", "厚度(1-2):");
                mdv.SetTextBoxValues(
                    this.dataGridViewX.Rows[n].Cells[this.ColumnThick1.Name].Value.ToString(),
                    this.dataGridViewX.Rows[n].Cells[this.ColumnThick2.Name].Value.ToString());
            }
            else if (this.selectedTypeName == this.thickNodeName)
            {
                // Thickness-only records have a single value. Both boxes start with the thickness,
                // the second line is hidden, and the save below reads only the first box.
                mdv.SetLabelText("厚度(mm)", "厚度(mm)");
                mdv.SetTextBoxValues(
                    this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString(),
                    this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString());
                mdv.VisibleSecondLineWidget(false);
            }
            else if (this.selectedTypeName == this.diamNodeName)
            {
                // For diameter records the first box holds the diameter column and the second
                // holds the thickness column. The save below stores them crosswise into Position
                // and Thick.
                mdv.SetLabelText("直径(mm)", "厚度(mm)");
                mdv.SetTextBoxValues(
                    this.dataGridViewX.Rows[n].Cells[this.ColumnDiam.Name].Value.ToString(),
                    this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString());
            }
            else
            {
                // Every other type keeps the dialog's labels and starts from the thickness and
                // position columns.
                mdv.SetTextBoxValues(
                    this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString(),
                    this.dataGridViewX.Rows[n].Cells[this.ColumnPosition.Name].Value.ToString());
            }

            // If the type name matches none of the branches below, the data is left untouched even
            // after OK, and n is still returned.
            if (mdv.ShowDialog() == DialogResult.OK)
            {
                if (this.selectedTypeName == this.norNodeName)
                {
                    PublicData.listDataNormal[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                    PublicData.listDataNormal[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                }
                else if (this.selectedTypeName == this.jgjNodeName)
                {
                    PublicData.listDataJGJ[this.selectedIndex].PointJGJList[n].Thick1 = Convert.ToInt32(mdv.ThickValue);
                    PublicData.listDataJGJ[this.selectedIndex].PointJGJList[n].Thick2 = Convert.ToInt32(mdv.PosValue);
                    // The overall thickness is the integer mean of the two readings, truncated
                    // toward zero: readings of 31 and 34 give 65 / 2 = 32.
                    PublicData.listDataJGJ[this.selectedIndex].PointJGJList[n].Thick = (Convert.ToInt32(mdv.ThickValue) + Convert.ToInt32(mdv.PosValue)) / 2;
                }
                else if (this.selectedTypeName == this.gridNodeName)
                {
                    // As on the Y tab, both paired grid lists receive the edit at the same index,
                    // and each is skipped only when empty.
                    if (PublicData.listDataGrid.Count > 0)
                    {
                        PublicData.listDataGrid[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                        PublicData.listDataGrid[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                    }
                    if (PublicData.listDataGridC.Count > 0)
                    {
                        PublicData.listDataGridC[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                        PublicData.listDataGridC[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                    }
                }
                else if (this.selectedTypeName == this.profNodeName)
                {
                    // Profile records are paired the same way as grid records, with
                    // listDataProfileC updated alongside listDataProfile.
                    if (PublicData.listDataProfile.Count > 0)
                    {
                        PublicData.listDataProfile[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                        PublicData.listDataProfile[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                    }
                    if (PublicData.listDataProfileC.Count > 0)
                    {
                        PublicData.listDataProfileC[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                        PublicData.listDataProfileC[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                    }
                }
                else if (this.selectedTypeName == this.signalNodeName)
                {
                    // Signal, line and normal records each have a single flat PointList, so only
                    // one list is updated.
                    PublicData.listDataSignal[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                    PublicData.listDataSignal[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                }
                else if (this.selectedTypeName == this.imageNodeName)
                {
                    // Image and plane X edits also index the flat PointList by row n, whereas the
                    // insert handlers place new points into PointsRowList rows found by label.
                    PublicData.listDataImage[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                    PublicData.listDataImage[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                }
                else if (this.selectedTypeName == this.thickNodeName)
                {
                    // Only Thick is stored here; the hidden second box is not read.
                    PublicData.listDataThick[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                }
                else if (this.selectedTypeName == this.diamNodeName)
                {
                    // The values are stored crosswise: the second box (thickness) goes to Thick
                    // and the first box (diameter) goes to Position. For example, entering 12 and
                    // 35 sets Thick to 35 and Position to 12.
                    PublicData.listDataDiam[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.PosValue);
                    PublicData.listDataDiam[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.ThickValue);
                }
                else if (this.selectedTypeName == this.lineNodeName)
                {
                    PublicData.listDataLine[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                    PublicData.listDataLine[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                }
                else if (this.selectedTypeName == this.planeNodeName)
                {
                    PublicData.listDataPlane[this.selectedIndex].PointList[n].Thick = Convert.ToInt32(mdv.ThickValue);
                    PublicData.listDataPlane[this.selectedIndex].PointList[n].Position = Convert.ToInt32(mdv.PosValue);
                }
            }

            return n;  //返回修改的行
        }

        /// <summary>
        /// Inserts a new point at the current row's index, which moves the current point down one
        /// place so that the new one appears above it. The dialog is prefilled from the current
        /// row, so the user starts from that point's values. Nothing happens when the shown tab has
        /// no selected row.
        /// </summary>
        private void 插入测点上PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyValues modif = new ModifyValues();
            modif.Location = GetEditDialogLocation();

            if (this.tabControlData.SelectedIndex == 0)
            {
                if (this.dataGridViewX.SelectedRows.Count > 0)
                {
                    // The same row index serves as the insertion index for the flat lists and as
                    // the row that is selected again afterwards, which by then holds the new
                    // point.
                    int n = this.dataGridViewX.CurrentCell.RowIndex;
                    // This repeats the label and prefill setup of ModifySelectPoint, because that
                    // method would also save the entered values over the existing point.
                    if (this.selectedTypeName == this.jgjNodeName)
                    {
                        modif.SetLabelText("厚度(1-1):", "厚度(1-2):");
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick1.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick2.Name].Value.ToString());
                    }
                    else if (this.selectedTypeName == this.thickNodeName)
                    {
                        modif.SetLabelText("厚度(mm)", "厚度(mm)");
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString());
                        modif.VisibleSecondLineWidget(false);
                    }
                    else if (this.selectedTypeName == this.diamNodeName)
                    {
                        modif.SetLabelText("直径(mm)", "厚度(mm)");
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnDiam.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString());
                    }
                    else
                    {
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnPosition.Name].Value.ToString());
                    }
                    if (modif.ShowDialog() == DialogResult.OK)
                    {
                        // One PointInfo is built with the first box as thickness and the second as
                        // position, PointNum set to the row index as text, and Qualified set to 1.
                        // The JGJ branch builds its own point instead, and the diameter branch
                        // reassigns the two values.
                        PointInfo point = new PointInfo();
                        point.PointNum = n.ToString();
                        point.Thick = Convert.ToInt32(modif.ThickValue);
                        point.Position = Convert.ToInt32(modif.PosValue);
                        point.Qualified = 1;

                        if (this.selectedTypeName == this.norNodeName)
                        {
                            PublicData.listDataNormal[this.selectedIndex].PointList.Insert(n, point);
                        }
                        else if (this.selectedTypeName == this.jgjNodeName)
                        {
                            // JGJ lists hold PointJGJ, whose PointNum is numeric, so a separate
                            // point is built holding both readings and their truncated mean.
                            PointJGJ pointJGJ = new PointJGJ();
                            pointJGJ.PointNum = n;
                            pointJGJ.Thick1 = Convert.ToInt32(modif.ThickValue);
                            pointJGJ.Thick2 = Convert.ToInt32(modif.PosValue);
                            pointJGJ.Thick = (pointJGJ.Thick1 + pointJGJ.Thick2) / 2;
                            pointJGJ.Qualified = 1;
                            PublicData.listDataJGJ[this.selectedIndex].PointJGJList.Insert(n, pointJGJ);
                        }
                        else if (this.selectedTypeName == this.gridNodeName)
                        {
                            // The same point is inserted into both grid lists at row n, so paired
                            // lists that both hold data gain one point each.
                            if (PublicData.listDataGrid.Count > 0)
                            {
                                PublicData.listDataGrid[this.selectedIndex].PointList.Insert(n, point);
                            }
                            if (PublicData.listDataGridC.Count > 0)
                            {
                                PublicData.listDataGridC[this.selectedIndex].PointList.Insert(n, point);
                            }
                        }
                        else if (this.selectedTypeName == this.profNodeName)
                        {
                            if (PublicData.listDataProfile.Count > 0)
                            {
                                PublicData.listDataProfile[this.selectedIndex].PointList.Insert(n, point);
                            }
                            if (PublicData.listDataProfileC.Count > 0)
                            {
                                PublicData.listDataProfileC[this.selectedIndex].PointList.Insert(n, point);
                            }
                        }
                        else if (this.selectedTypeName == this.signalNodeName)
                        {
                            PublicData.listDataSignal[this.selectedIndex].PointList.Insert(n, point);
                        }
                        else if (this.selectedTypeName == this.imageNodeName)
                        {
                            // Image and plane records keep points in rows, so the index comes from
                            // the point label instead of the grid row. The characters after the
                            // letter in the part before '-' give the 1-based row. The part after
                            // '-' gives the 1-based point number. For example, a label "x2-5"
                            // gives row 1 and point index 4, and "x12-5" gives row 11.
                            string pointLabel = this.dataGridViewX.Rows[n].Cells[this.ColumnNum.Name].Value.ToString();
                            // Convert.ToInt32 throws a FormatException if the text after '-' or
                            // the text after the leading character is not an integer. A label with
                            // no '-' leaves str with one element, so str[1] is out of range.
                            string[] str = pointLabel.Split('-');
                            char[] chars = str[0].ToCharArray();
                            int pointNum = Convert.ToInt32(str[1])-1;
                            int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1))-1;

                            // Every row whose RowNum equals the parsed row gets the point. If no
                            // row matches, nothing is inserted, but the refresh below still runs.
                            foreach (PointsRowImage row in PublicData.listDataImage[this.selectedIndex].PointsRowList)
                            {
                                if (row.RowNum == rowNum)
                                {
                                    row.PointList.Insert(pointNum, point);
                                }
                            }
                        }
                        else if (this.selectedTypeName == this.thickNodeName)
                        {
                            PublicData.listDataThick[this.selectedIndex].PointList.Insert(n, point);
                        }
                        else if (this.selectedTypeName == this.diamNodeName)
                        {
                            // Diameter inserts store the values crosswise as the modify path does:
                            // Thick takes the second box and Position takes the first.
                            point.Thick = Convert.ToInt32(modif.PosValue);
                            point.Position = Convert.ToInt32(modif.ThickValue);
                            PublicData.listDataDiam[this.selectedIndex].PointList.Insert(n, point);
                        }
                        else if (this.selectedTypeName == this.lineNodeName)
                        {
                            PublicData.listDataLine[this.selectedIndex].PointList.Insert(n, point);
                        }
                        else if (this.selectedTypeName == this.planeNodeName)
                        {
                            // Plane records use the same label parsing and row lookup as image
                            // records, applied to listDataPlane.
                            string pointLabel = this.dataGridViewX.Rows[n].Cells[this.ColumnNum.Name].Value.ToString();
                            string[] str = pointLabel.Split('-');
                            char[] chars = str[0].ToCharArray();
                            int pointNum = Convert.ToInt32(str[1])-1;
                            int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1))-1;

                            foreach (PointsRowImage row in PublicData.listDataPlane[this.selectedIndex].PointsRowList)
                            {
                                if (row.RowNum == rowNum)
                                {
                                    row.PointList.Insert(pointNum, point);
                                }
                            }
                        }
                        else
                        {
                            // For a type not listed, the handler returns before the refresh, so
                            // the grid is left exactly as it was.
                            return;
                        }
                    }

                    // This is reached after an insert and also after a cancel. On a cancel, row n
                    // is simply selected again.
                    ShowSelectData();
                    dataGridViewX.ClearSelection();
                    dataGridViewX.Rows[n].Selected = true;
                    dataGridViewX.CurrentCell = dataGridViewX.Rows[n].Cells[this.ColumnNum.Name];
                }
            }
            else if (this.tabControlData.SelectedIndex == 1)
            {
                if (this.dataGridViewY.SelectedRows.Count > 0)
                {
                    // On the Y tab only grid, image and plane records accept inserts, and the
                    // dialog keeps its default thickness and position layout.
                    int n = this.dataGridViewY.CurrentCell.RowIndex;
                    modif.SetTextBoxValues(
                        this.dataGridViewY.Rows[n].Cells[this.ColumnThickY.Name].Value.ToString(),
                        this.dataGridViewY.Rows[n].Cells[this.ColumnPositionY.Name].Value.ToString());

                    if (modif.ShowDialog() == DialogResult.OK)
                    {
                        PointInfo point = new PointInfo();
                        point.PointNum = n.ToString();
                        point.Thick = Convert.ToInt32(modif.ThickValue);
                        point.Position = Convert.ToInt32(modif.PosValue);
                        point.Qualified = 1;

                        if (this.selectedTypeName == this.gridNodeName)
                        {
                            if (PublicData.listDataGrid.Count > 0)
                            {
                                PublicData.listDataGrid[this.selectedIndex].PointListY.Insert(n, point);
                            }
                            if (PublicData.listDataGridC.Count > 0)
                            {
                                PublicData.listDataGridC[this.selectedIndex].PointListY.Insert(n, point);
                            }
                        }
                        else if (this.selectedTypeName == this.imageNodeName)
                        {
                            // The label is parsed in the same way as on the X tab: the digits
                            // after the letter before '-' give the 1-based row, and the part
                            // after '-' gives the 1-based point.
                            string pointLabel = this.dataGridViewY.Rows[n].Cells[this.ColumnNumY.Name].Value.ToString();
                            string[] str = pointLabel.Split('-');
                            char[] chars = str[0].ToCharArray();
                            int pointNum = Convert.ToInt32(str[1])-1;
                            int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1))-1;

                            // Y rows are matched by RowNum modulo (Area_Id + 2) rather than by
                            // RowNum itself. With Area_Id 1 the divisor is 3, so a row with RowNum
                            // 4 gives 4 % 3 = 1 and matches a label whose row part is 2. Rows with
                            // RowNum 1 and 4 share that remainder, and each of them receives the
                            // point.
                            foreach (PointsRowImage row in PublicData.listDataImage[this.selectedIndex].PointsRowListY)
                            {
                                if (row.RowNum % (PublicData.listDataImage[this.selectedIndex].Area_Id + 2) == rowNum)
                                {
                                    row.PointList.Insert(pointNum, point);
                                }
                            }
                        }
                        else if (this.selectedTypeName == this.planeNodeName)
                        {
                            string pointLabel = this.dataGridViewY.Rows[n].Cells[this.ColumnNumY.Name].Value.ToString();
                            string[] str = pointLabel.Split('-');
                            char[] chars = str[0].ToCharArray();
                            int pointNum = Convert.ToInt32(str[1]) - 1;
                            int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1)) - 1;

                            foreach (PointsRowImage row in PublicData.listDataPlane[this.selectedIndex].PointsRowListY)
                            {
                                // Plane Y rows are matched by the same remainder rule, using the
                                // plane record's own Area_Id.
                                if (row.RowNum % (PublicData.listDataPlane[this.selectedIndex].Area_Id + 2) == rowNum)
                                {
                                    row.PointList.Insert(pointNum, point);
                                }
                            }
                        }
                        else
                        {
                            // Types other than grid, image and plane return here without
                            // refreshing the Y grid.
                            return;
                        }
                    }

                    // In flat Y lists, row n now holds the new point, so reselecting n puts the
                    // cursor on it.
                    ShowSelectData();
                    dataGridViewY.ClearSelection();
                    dataGridViewY.Rows[n].Selected = true;
                    dataGridViewY.CurrentCell = dataGridViewY.Rows[n].Cells[this.ColumnNumY.Name];
                }
            }
        }

        /// <summary>
        /// 插入新测点数据(下N)
        /// </summary>
        private void 插入测点下NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserts after the current row, or at the very front when the tab has no selected
            // row. Unlike the other two handlers, it also works without a selection, and it
            // refreshes only after OK.
            ModifyValues modif = new ModifyValues();
            modif.Icon = Properties.Resources.underAdd;
            modif.Text = "插入数据(下)";
            modif.Location = GetEditDialogLocation();

            if (this.tabControlData.SelectedIndex == 0)
            {
                // n is the row that the dialog values and the label are read from, and insertIndex
                // is where flat lists receive the new point.
                int n;
                int insertIndex;
                if (this.dataGridViewX.SelectedRows.Count > 0)
                {
                    n = this.dataGridViewX.CurrentCell.RowIndex;
                    if (this.selectedTypeName == this.jgjNodeName)
                    {
                        modif.SetLabelText("厚度(1-1):", "厚度(1-2):");
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick1.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick2.Name].Value.ToString());
                    }
                    else if (this.selectedTypeName == this.thickNodeName)
                    {
                        modif.SetLabelText("厚度(mm)", "厚度(mm)");
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString());
                        modif.VisibleSecondLineWidget(false);
                    }
                    else if (this.selectedTypeName == this.diamNodeName)
                    {
                        modif.SetLabelText("直径(mm)", "厚度(mm)");
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnDiam.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString());
                    }
                    else
                    {
                        modif.SetTextBoxValues(
                            this.dataGridViewX.Rows[n].Cells[this.ColumnThick.Name].Value.ToString(),
                            this.dataGridViewX.Rows[n].Cells[this.ColumnPosition.Name].Value.ToString());
                    }
                    // Placing the point at n + 1 puts it directly below the current one.
                    insertIndex = n + 1;
                }
                else
                {
                    // n stays 0 here so that PointNum and the image/plane label lookups below have
                    // an index to use; an empty table has no label to look up.
                    n = 0;
                    // With no selected row, both dialog values start at 30 and the point goes to
                    // the front of the list.
                    modif.SetTextBoxValues("30", "30");
                    insertIndex = 0;
                }

                // A cancel skips everything that follows, including the refresh and reselection.
                if (modif.ShowDialog() == DialogResult.OK)
                {
                    PointInfo point = new PointInfo();
                    // PointNum records n, which is 0 when nothing was selected, and not the
                    // insertion index.
                    point.PointNum = n.ToString();
                    point.Thick = Convert.ToInt32(modif.ThickValue);
                    point.Position = Convert.ToInt32(modif.PosValue);
                    point.Qualified = 1;

                    if (this.selectedTypeName == this.norNodeName)
                    {
                        // Normal, JGJ, grid, profile, signal, thickness, diameter and line records
                        // all insert at insertIndex, so their row-based order stays the same as
                        // the grid's.
                        PublicData.listDataNormal[this.selectedIndex].PointList.Insert(insertIndex, point);
                    }
                    else if (this.selectedTypeName == this.jgjNodeName)
                    {
                        PointJGJ pointJGJ = new PointJGJ();
                        pointJGJ.PointNum = n;
                        pointJGJ.Thick1 = Convert.ToInt32(modif.ThickValue);
                        pointJGJ.Thick2 = Convert.ToInt32(modif.PosValue);
                        // The same truncated mean as in the modify path: readings of 30 and 33
                        // give 63 / 2 = 31.
                        pointJGJ.Thick = (pointJGJ.Thick1 + pointJGJ.Thick2) / 2;
                        pointJGJ.Qualified = 1;
                        PublicData.listDataJGJ[this.selectedIndex].PointJGJList.Insert(insertIndex, pointJGJ);
                    }
                    else if (this.selectedTypeName == this.gridNodeName)
                    {
                        if (PublicData.listDataGrid.Count > 0)
                        {
                            PublicData.listDataGrid[this.selectedIndex].PointList.Insert(insertIndex, point);
                        }
                        if (PublicData.listDataGridC.Count > 0)
                        {
                            PublicData.listDataGridC[this.selectedIndex].PointList.Insert(insertIndex, point);
                        }
                    }
                    else if (this.selectedTypeName == this.profNodeName)
                    {
                        if (PublicData.listDataProfile.Count > 0)
                        {
                            PublicData.listDataProfile[this.selectedIndex].PointList.Insert(insertIndex, point);
                        }
                        if (PublicData.listDataProfileC.Count > 0)
                        {
                            PublicData.listDataProfileC[this.selectedIndex].PointList.Insert(insertIndex, point);
                        }
                    }
                    else if (this.selectedTypeName == this.signalNodeName)
                    {
                        PublicData.listDataSignal[this.selectedIndex].PointList.Insert(insertIndex, point);
                    }
                    else if (this.selectedTypeName == this.imageNodeName)
                    {
                        // In row-based records the point goes after the labelled one, at point
                        // index + 1. For example, "x2-5" inserts at index 5 of row 1. An empty
                        // table has no label, and "X1-0" puts the first point at index 0 of row 0.
                        string pointLabel = this.dataGridViewX.Rows.Count > 0 ? this.dataGridViewX.Rows[n].Cells[this.ColumnNum.Name].Value.ToString() : "X1-0";
                        // When rows exist but none is selected, n is 0 and row 0's label is used.
                        // The image point then goes after the first labelled point, while flat
                        // lists insert at index 0.
                        string[] str = pointLabel.Split('-');
                        char[] chars = str[0].ToCharArray();
                        int pointNum = Convert.ToInt32(str[1])-1;
                        int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1))-1;

                        // On the X side, rows are matched by comparing RowNum directly with the
                        // parsed row, with no remainder step.
                        foreach (PointsRowImage row in PublicData.listDataImage[this.selectedIndex].PointsRowList)
                        {
                            if (row.RowNum == rowNum)
                            {
                                row.PointList.Insert(pointNum + 1, point);
                            }
                        }
                    }
                    else if (this.selectedTypeName == this.thickNodeName)
                    {
                        PublicData.listDataThick[this.selectedIndex].PointList.Insert(insertIndex, point);
                    }
                    else if (this.selectedTypeName == this.diamNodeName)
                    {
                        // These are stored crosswise as in the other handlers: Thick takes the
                        // second box and Position takes the first.
                        point.Thick = Convert.ToInt32(modif.PosValue);
                        point.Position = Convert.ToInt32(modif.ThickValue);
                        PublicData.listDataDiam[this.selectedIndex].PointList.Insert(insertIndex, point);
                    }
                    else if (this.selectedTypeName == this.lineNodeName)
                    {
                        PublicData.listDataLine[this.selectedIndex].PointList.Insert(insertIndex, point);
                    }
                    else if (this.selectedTypeName == this.planeNodeName)
                    {
                        // Plane records repeat the image branch against listDataPlane, with the
                        // same fallback label for an empty grid.
                        string pointLabel = this.dataGridViewX.Rows.Count > 0 ? this.dataGridViewX.Rows[n].Cells[this.ColumnNum.Name].Value.ToString() : "X1-0";
                        string[] str = pointLabel.Split('-');
                        char[] chars = str[0].ToCharArray();
                        int pointNum = Convert.ToInt32(str[1])-1;
                        int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1))-1;

                        foreach (PointsRowImage row in PublicData.listDataPlane[this.selectedIndex].PointsRowList)
                        {
                            if (row.RowNum == rowNum)
                            {
                                row.PointList.Insert(pointNum + 1, point);
                            }
                        }
                    }
                    else
                    {
                        // Unlisted types return before the refresh, so no row is reselected.
                        return;
                    }

                    ShowSelectData();
                    dataGridViewX.ClearSelection();
                    // Selecting insertIndex after the refresh puts the cursor on the new point in
                    // flat lists, one row below the row the user had chosen.
                    dataGridViewX.Rows[insertIndex].Selected = true;
                    dataGridViewX.CurrentCell = dataGridViewX.Rows[insertIndex].Cells[this.ColumnNum.Name];
                }
            }
            else if (this.tabControlData.SelectedIndex == 1)
            {
                // The Y tab repeats the X-tab logic for the three types that have Y points, with
                // "Y1-0" as the fallback label.
                int n;
                int insertIndex;
                if (this.dataGridViewY.SelectedRows.Count > 0)
                {
                    n = this.dataGridViewY.CurrentCell.RowIndex;
                    modif.SetTextBoxValues(
                        this.dataGridViewY.Rows[n].Cells[this.ColumnThickY.Name].Value.ToString(),
                        this.dataGridViewY.Rows[n].Cells[this.ColumnPositionY.Name].Value.ToString());
                    insertIndex = n + 1;
                }
                else
                {
                    // As on the X tab, n stays 0 with no selection, so the label lookups below use
                    // row 0 when the grid has rows.
                    n = 0;
                    modif.SetTextBoxValues("30", "30");
                    insertIndex = 0;
                }

                if (modif.ShowDialog() == DialogResult.OK)
                {
                    PointInfo point = new PointInfo();
                    point.PointNum = n.ToString();
                    point.Thick = Convert.ToInt32(modif.ThickValue);
                    point.Position = Convert.ToInt32(modif.PosValue);
                    point.Qualified = 1;

                    if (this.selectedTypeName == this.gridNodeName)
                    {
                        if (PublicData.listDataGrid.Count > 0)
                        {
                            // Both grid lists take the Y point at the same insertIndex, and each
                            // is skipped only when it is empty.
                            PublicData.listDataGrid[this.selectedIndex].PointListY.Insert(insertIndex, point);
                        }
                        if (PublicData.listDataGridC.Count > 0)
                        {
                            PublicData.listDataGridC[this.selectedIndex].PointListY.Insert(insertIndex, point);
                        }
                    }
                    else if (this.selectedTypeName == this.imageNodeName)
                    {
                        // The fallback "Y1-0" parses to row 0 and point -1, so the first point is
                        // inserted at index 0 of each row whose remainder is 0.
                        string pointLabel = this.dataGridViewY.Rows.Count > 0 ? this.dataGridViewY.Rows[n].Cells[this.ColumnNumY.Name].Value.ToString() : "Y1-0";
                        string[] str = pointLabel.Split('-');
                        char[] chars = str[0].ToCharArray();
                        int pointNum = Convert.ToInt32(str[1])-1;
                        int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1))-1 ;

                        foreach (PointsRowImage row in PublicData.listDataImage[this.selectedIndex].PointsRowListY)
                        {
                            // This is the same remainder matching as the insert-above Y path, and
                            // pointNum + 1 places the point after the labelled one.
                            if (row.RowNum % (PublicData.listDataImage[this.selectedIndex].Area_Id + 2) == rowNum)
                            {
                                row.PointList.Insert(pointNum + 1, point);
                            }
                        }
                    }
                    else if (this.selectedTypeName == this.planeNodeName)
                    {
                        string pointLabel = this.dataGridViewY.Rows.Count > 0 ? this.dataGridViewY.Rows[n].Cells[this.ColumnNumY.Name].Value.ToString() : "Y1-0";
                        string[] str = pointLabel.Split('-');
                        char[] chars = str[0].ToCharArray();
                        int pointNum = Convert.ToInt32(str[1])-1;
                        int rowNum = Convert.ToInt32(new string(chars, 1, chars.Length - 1)) - 1;

                        foreach (PointsRowImage row in PublicData.listDataPlane[this.selectedIndex].PointsRowListY)
                        {
                            // Plane Y rows use the plane record's Area_Id in the remainder test,
                            // as in the insert-above path.
                            if (row.RowNum % (PublicData.listDataPlane[this.selectedIndex].Area_Id + 2) == rowNum)
                            {
                                row.PointList.Insert(pointNum + 1, point);
                            }
                        }
                    }
                    else
                    {
                        // As on the X tab, other types leave without redrawing.
                        return;
                    }

                    // Refresh and reselection run only after OK on this tab, as on the X tab.
                    ShowSelectData();
                    dataGridViewY.ClearSelection();
                    dataGridViewY.Rows[insertIndex].Selected = true;
                    dataGridViewY.CurrentCell = dataGridViewY.Rows[insertIndex].Cells[this.ColumnNumY.Name];
                }
            }
        }
    }
}
