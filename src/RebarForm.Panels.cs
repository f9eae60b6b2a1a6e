/*
 * Edits and redraws rebar detection datasets held in PublicData's per-type lists, driven from the
 * form's side panels. The tree selection, kept in selectedTypeName and selectedIndex, routes most
 * handlers here. The X and Y apply buttons write diameter, cover and spacing settings and shift
 * point thicknesses by any change in the offset value. ShowSelectData re-shows the selected
 * dataset, and three tab Paint handlers draw X, Y and combined charts through DrawProfileMap. Grid
 * and profile selections act on a plain list and a C list at the same index, each only when
 * non-empty. The data grids open a shared context menu on right-click and a ModifyValues dialog on
 * double-click, which writes one point back and then calls ShowSelectData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using MyControl;
using zdOffset;
using System.Drawing;

namespace 钢筋检测分析软件
{
    public partial class RebarForm : Form
    {
        #region 左右面板
        /// <summary>
        /// Applies the X-direction edit panel (set diameter, set cover, set spacing, offset) to the
        /// dataset selected in the tree. selectedTypeName picks the list and selectedIndex picks
        /// the entry inside it. An empty or non-numeric box is refused with a message before
        /// anything is applied, because Convert.ToInt32 would throw on it.
        /// </summary>
        private void btnApplyX_Click(object sender, EventArgs e)
        {
            // Only whether each parse succeeds matters here; the parsed number is discarded and
            // the same texts are converted again with Convert.ToInt32 below.
            int value;
            // The || chain stops at the first box that fails, so one message covers all three.
            // Example: diameter "16", cover "" and spacing "200" fail on the cover box, and
            // nothing is written to any dataset.
            if (!int.TryParse(this.cmBoxDiam.Text, out value) || !int.TryParse(this.txtThick.Text, out value) || !int.TryParse(this.txtSetSpace.Text, out value))
            {
                MessageBox.Show("请输入正确的数值！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each branch picks a list by the selected tree node name and writes to its entry at
            // selectedIndex, which must be a valid index into that list. A name that matches no
            // branch writes nothing but still reaches the tab switch and success message at the
            // end.
            if (selectedTypeName == norNodeName)
            {
                PublicData.listDataNormal[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataNormal[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataNormal[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                // The point thicknesses already include the old JustValue, so only the difference
                // is applied. When the value is unchanged no point moves, and pressing Apply twice
                // with the same value does not shift the points twice.
                if (PublicData.listDataNormal[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    // numUDJustValue.Value is a decimal, so the cast to int drops any fraction.
                    // Example: stored JustValue 2 and box 5 give offset 3, and a point at Thick 28
                    // becomes 31; setting the box back to 2 later gives offset -3 and restores 28.
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataNormal[selectedIndex].JustValue);
                    // The new value is stored alongside the shift, so the next comparison measures
                    // from it rather than from the old one.
                    PublicData.listDataNormal[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataNormal[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                // Re-shows the entry so the panel and tables reflect the new settings and the
                // shifted points.
                ShowTreeNodeSelectDataNormalData(PublicData.listDataNormal[selectedIndex]);
            }
            else if (selectedTypeName == jgjNodeName)
            {
                // JGJ entries take the same three boxes, but their points are PointJGJ objects in
                // PointJGJList rather than PointInfo in PointList.
                PublicData.listDataJGJ[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataJGJ[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataJGJ[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataJGJ[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataJGJ[selectedIndex].JustValue);
                    PublicData.listDataJGJ[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    // JGJ points carry two readings; both are shifted by the same offset and Thick
                    // is recomputed as their mean. Example: Thick1 20, Thick2 24 and offset 2 give
                    // 22 and 26, so Thick becomes 24.
                    foreach (PointJGJ pi in PublicData.listDataJGJ[selectedIndex].PointJGJList)
                    {
                        pi.Thick1 += offset;
                        pi.Thick2 += offset;
                        pi.Thick = (pi.Thick1 + pi.Thick2) / 2;
                    }

                }
                ShowTreeNodeSelectDataJGJData(PublicData.listDataJGJ[selectedIndex]);
            }
            else if (selectedTypeName == gridNodeName)
            {
                // Grid data may sit in listDataGrid, listDataGridC or both. Each non-empty list is
                // updated at the same selectedIndex, so when both hold entries that index must
                // exist in both.
                if (PublicData.listDataGrid.Count > 0)
                {
                    PublicData.listDataGrid[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                    PublicData.listDataGrid[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                    PublicData.listDataGrid[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                    if (PublicData.listDataGrid[selectedIndex].JustValue != numUDJustValue.Value)
                    {
                        int offset = (int)(numUDJustValue.Value - PublicData.listDataGrid[selectedIndex].JustValue);
                        PublicData.listDataGrid[selectedIndex].JustValue = (int)numUDJustValue.Value;
                        foreach (PointInfo pi in PublicData.listDataGrid[selectedIndex].PointList)
                        {
                            pi.Thick += offset;
                        }

                    }
                    ShowTreeNodeSelectDataGridData(PublicData.listDataGrid[selectedIndex]);
                }
                // The GridC update runs after the Grid one, so its ShowTreeNodeSelectDataGridData
                // call is the later of the two when both lists hold entries.
                if (PublicData.listDataGridC.Count > 0)
                {
                    PublicData.listDataGridC[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                    PublicData.listDataGridC[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                    PublicData.listDataGridC[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                    if (PublicData.listDataGridC[selectedIndex].JustValue != numUDJustValue.Value)
                    {
                        int offset = (int)(numUDJustValue.Value - PublicData.listDataGridC[selectedIndex].JustValue);
                        PublicData.listDataGridC[selectedIndex].JustValue = (int)numUDJustValue.Value;
                        foreach (PointInfo pi in PublicData.listDataGridC[selectedIndex].PointList)
                        {
                            pi.Thick += offset;
                        }

                    }
                    ShowTreeNodeSelectDataGridData(PublicData.listDataGridC[selectedIndex]);
                }
            }
            else if (selectedTypeName == profNodeName)
            {
                // Profile works like grid with listDataProfile and listDataProfileC, each updated
                // only when non-empty, but both are shown through
                // ShowTreeNodeSelectDataNormalData.
                if (PublicData.listDataProfile.Count > 0)
                {
                    PublicData.listDataProfile[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                    PublicData.listDataProfile[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                    PublicData.listDataProfile[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                    if (PublicData.listDataProfile[selectedIndex].JustValue != numUDJustValue.Value)
                    {
                        int offset = (int)(numUDJustValue.Value - PublicData.listDataProfile[selectedIndex].JustValue);
                        PublicData.listDataProfile[selectedIndex].JustValue = (int)numUDJustValue.Value;
                        foreach (PointInfo pi in PublicData.listDataProfile[selectedIndex].PointList)
                        {
                            pi.Thick += offset;
                        }

                    }
                    ShowTreeNodeSelectDataNormalData(PublicData.listDataProfile[selectedIndex]);
                }
                if (PublicData.listDataProfileC.Count > 0)
                {
                    PublicData.listDataProfileC[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                    PublicData.listDataProfileC[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                    PublicData.listDataProfileC[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                    if (PublicData.listDataProfileC[selectedIndex].JustValue != numUDJustValue.Value)
                    {
                        int offset = (int)(numUDJustValue.Value - PublicData.listDataProfileC[selectedIndex].JustValue);
                        PublicData.listDataProfileC[selectedIndex].JustValue = (int)numUDJustValue.Value;
                        foreach (PointInfo pi in PublicData.listDataProfileC[selectedIndex].PointList)
                        {
                            pi.Thick += offset;
                        }

                    }
                    ShowTreeNodeSelectDataNormalData(PublicData.listDataProfileC[selectedIndex]);
                }
            }
            else if (selectedTypeName == signalNodeName)
            {
                // Signal entries follow the same steps as the normal branch, including its display
                // method.
                PublicData.listDataSignal[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataSignal[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataSignal[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataSignal[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataSignal[selectedIndex].JustValue);
                    PublicData.listDataSignal[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataSignal[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataNormalData(PublicData.listDataSignal[selectedIndex]);
            }
            else if (selectedTypeName == imageNodeName)
            {
                // Only the X-side fields and PointList of an image entry are touched here; its Y
                // side is written by btnApplyY_Click.
                PublicData.listDataImage[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataImage[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataImage[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataImage[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataImage[selectedIndex].JustValue);
                    PublicData.listDataImage[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataImage[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataImageData(PublicData.listDataImage[selectedIndex]);
            }
            else if (selectedTypeName == thickNodeName)
            {
                // Thick entries use the same settings and offset steps but have their own display
                // method.
                PublicData.listDataThick[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataThick[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataThick[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataThick[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataThick[selectedIndex].JustValue);
                    PublicData.listDataThick[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataThick[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataThickData(PublicData.listDataThick[selectedIndex]);
            }
            else if (selectedTypeName == diamNodeName)
            {
                // Diam entries likewise have their own display method,
                // ShowTreeNodeSelectDataDiamData.
                PublicData.listDataDiam[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataDiam[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataDiam[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataDiam[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataDiam[selectedIndex].JustValue);
                    PublicData.listDataDiam[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataDiam[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataDiamData(PublicData.listDataDiam[selectedIndex]);
            }
            else if (selectedTypeName == lineNodeName)
            {
                // Line entries are shown through the normal display, like signal and profile.
                PublicData.listDataLine[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataLine[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataLine[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataLine[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataLine[selectedIndex].JustValue);
                    PublicData.listDataLine[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataLine[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataNormalData(PublicData.listDataLine[selectedIndex]);
            }
            else if (selectedTypeName == planeNodeName)
            {
                // Plane entries share the image display method, as they share the image drawing
                // routines in the Paint handlers.
                PublicData.listDataPlane[selectedIndex].SetDiam = Convert.ToInt32(this.cmBoxDiam.Text);
                PublicData.listDataPlane[selectedIndex].SetThick = Convert.ToInt32(this.txtThick.Text);
                PublicData.listDataPlane[selectedIndex].SetSpace = Convert.ToInt32(this.txtSetSpace.Text);
                if (PublicData.listDataPlane[selectedIndex].JustValue != numUDJustValue.Value)
                {
                    int offset = (int)(numUDJustValue.Value - PublicData.listDataPlane[selectedIndex].JustValue);
                    PublicData.listDataPlane[selectedIndex].JustValue = (int)numUDJustValue.Value;
                    foreach (PointInfo pi in PublicData.listDataPlane[selectedIndex].PointList)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataImageData(PublicData.listDataPlane[selectedIndex]);
            }
            // Tab 0 is brought forward after any branch, including when no name matched, and
            // msgDiv2 shows the change-success text with 1 as its second argument.
            tabControlData.SelectedIndex = 0;
            msgDiv2.MsgDivShow("更改成功！", 1);
        }

        /// <summary>
        /// Y-direction counterpart of btnApplyX_Click, using the Y boxes and the Y fields SetDiamY,
        /// SetThickY, SetSpaceY, JustValueY and PointListY. Only grid, image and plane selections
        /// have a Y side here; any other selection writes nothing but still switches to tab 1 and
        /// shows the success message.
        /// </summary>
        private void btnApplyY_Click(object sender, EventArgs e)
        {
            int value;
            // Same refusal rule as the X panel: all three Y boxes must parse as int before any
            // field is written.
            if (!int.TryParse(this.cmBoxDiamY.Text, out value) || !int.TryParse(this.txtThickY.Text, out value) || !int.TryParse(this.txtSetSpaceY.Text, out value))
            {
                MessageBox.Show("请输入正确的数值！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (selectedTypeName == gridNodeName)
            {
                if (PublicData.listDataGrid.Count > 0)
                {
                    PublicData.listDataGrid[selectedIndex].SetDiamY = Convert.ToInt32(this.cmBoxDiamY.Text);
                    PublicData.listDataGrid[selectedIndex].SetThickY = Convert.ToInt32(this.txtThickY.Text);
                    PublicData.listDataGrid[selectedIndex].SetSpaceY = Convert.ToInt32(this.txtSetSpaceY.Text);
                    // As on the X side, only the difference between the box and the stored
                    // JustValueY is added to each Y point. Example: changing 0 to 4 adds 4 to
                    // every Thick in PointListY, and a second apply at 4 adds nothing.
                    if (PublicData.listDataGrid[selectedIndex].JustValueY != numUDJustValueY.Value)
                    {
                        int offset = (int)(numUDJustValueY.Value - PublicData.listDataGrid[selectedIndex].JustValueY);
                        PublicData.listDataGrid[selectedIndex].JustValueY = (int)numUDJustValueY.Value;
                        foreach (PointInfo pi in PublicData.listDataGrid[selectedIndex].PointListY)
                        {
                            pi.Thick += offset;
                        }

                    }
                    ShowTreeNodeSelectDataGridData(PublicData.listDataGrid[selectedIndex]);
                }
                // GridC gets the same Y update at the same selectedIndex when it holds entries,
                // and its display call comes last.
                if (PublicData.listDataGridC.Count > 0)
                {
                    PublicData.listDataGridC[selectedIndex].SetDiamY = Convert.ToInt32(this.cmBoxDiamY.Text);
                    PublicData.listDataGridC[selectedIndex].SetThickY = Convert.ToInt32(this.txtThickY.Text);
                    PublicData.listDataGridC[selectedIndex].SetSpaceY = Convert.ToInt32(this.txtSetSpaceY.Text);
                    if (PublicData.listDataGridC[selectedIndex].JustValueY != numUDJustValueY.Value)
                    {
                        int offset = (int)(numUDJustValueY.Value - PublicData.listDataGridC[selectedIndex].JustValueY);
                        PublicData.listDataGridC[selectedIndex].JustValueY = (int)numUDJustValueY.Value;
                        foreach (PointInfo pi in PublicData.listDataGridC[selectedIndex].PointListY)
                        {
                            pi.Thick += offset;
                        }

                    }
                    ShowTreeNodeSelectDataGridData(PublicData.listDataGridC[selectedIndex]);
                }
            }
            else if (selectedTypeName == imageNodeName)
            {
                // Image entries keep their Y settings beside the X ones on the same object and are
                // shown again through the image display method.
                PublicData.listDataImage[selectedIndex].SetDiamY = Convert.ToInt32(this.cmBoxDiamY.Text);
                PublicData.listDataImage[selectedIndex].SetThickY = Convert.ToInt32(this.txtThickY.Text);
                PublicData.listDataImage[selectedIndex].SetSpaceY = Convert.ToInt32(this.txtSetSpaceY.Text);
                if (PublicData.listDataImage[selectedIndex].JustValueY != numUDJustValueY.Value)
                {
                    int offset = (int)(numUDJustValueY.Value -PublicData.listDataImage[selectedIndex].JustValueY);
                    PublicData.listDataImage[selectedIndex].JustValueY = (int)numUDJustValueY.Value;
                    foreach (PointInfo pi in PublicData.listDataImage[selectedIndex].PointListY)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataImageData(PublicData.listDataImage[selectedIndex]);
            }
            else if (selectedTypeName == planeNodeName)
            {
                // Plane entries follow the image steps for the Y side as well.
                PublicData.listDataPlane[selectedIndex].SetDiamY = Convert.ToInt32(this.cmBoxDiamY.Text);
                PublicData.listDataPlane[selectedIndex].SetThickY = Convert.ToInt32(this.txtThickY.Text);
                PublicData.listDataPlane[selectedIndex].SetSpaceY = Convert.ToInt32(this.txtSetSpaceY.Text);
                if (PublicData.listDataPlane[selectedIndex].JustValueY != numUDJustValueY.Value)
                {
                    int offset = (int)(numUDJustValueY.Value - PublicData.listDataPlane[selectedIndex].JustValueY);
                    PublicData.listDataPlane[selectedIndex].JustValueY = (int)numUDJustValueY.Value;
                    foreach (PointInfo pi in PublicData.listDataPlane[selectedIndex].PointListY)
                    {
                        pi.Thick += offset;
                    }

                }
                ShowTreeNodeSelectDataImageData(PublicData.listDataPlane[selectedIndex]);
            }
            // Tab 1 is brought forward, and the success text is shown through msgDiv3 rather than
            // msgDiv2.
            tabControlData.SelectedIndex = 1;
            msgDiv3.MsgDivShow("更改成功！", 1);
        }

        /// <summary>
        /// Accepts only the digits 0-9 and backspace (char 8), so the later Convert.ToInt32 cannot
        /// see letters or full-width digits. An empty box or a pasted value can still reach it,
        /// because this filter only handles typed keys; the apply handlers refuse those.
        /// </summary>
        private void txtThick_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than an ASCII digit or backspace is marked Handled and never reaches
            // the box, so '-', '.' and spaces cannot be typed and only non-negative whole numbers
            // can be entered by keyboard.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar==8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtThick_KeyPress, applied to the spacing box: only ASCII digits and
        /// backspace get through.
        /// </summary>
        private void txtSetSpace_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Re-shows the selected dataset using the same type dispatch as btnApplyX_Click but
        /// without writing anything. The edit handlers call it after their dialogs close so the
        /// tables and panels show the updated data. Grid and profile selections show the plain list
        /// first and then the C list, each only if it is non-empty.
        /// </summary>
        private void ShowSelectData()
        {
            if (selectedTypeName == norNodeName)
            {
                ShowTreeNodeSelectDataNormalData(PublicData.listDataNormal[selectedIndex]);
            }
            else if (selectedTypeName == jgjNodeName)
            {
                ShowTreeNodeSelectDataJGJData(PublicData.listDataJGJ[selectedIndex]);
            }
            else if (selectedTypeName == gridNodeName)
            {
                if (PublicData.listDataGrid.Count > 0)
                {
                    ShowTreeNodeSelectDataGridData(PublicData.listDataGrid[selectedIndex]);
                }
                if (PublicData.listDataGridC.Count > 0)
                {
                    ShowTreeNodeSelectDataGridData(PublicData.listDataGridC[selectedIndex]);
                }
            }
            else if (selectedTypeName == profNodeName)
            {
                if (PublicData.listDataProfile.Count > 0)
                {
                    ShowTreeNodeSelectDataNormalData(PublicData.listDataProfile[selectedIndex]);
                }
                if (PublicData.listDataProfileC.Count > 0)
                {
                    ShowTreeNodeSelectDataNormalData(PublicData.listDataProfileC[selectedIndex]);
                }
            }
            else if (selectedTypeName == signalNodeName)
            {
                ShowTreeNodeSelectDataNormalData(PublicData.listDataSignal[selectedIndex]);
            }
            else if (selectedTypeName == imageNodeName)
            {
                ShowTreeNodeSelectDataImageData(PublicData.listDataImage[selectedIndex]);
            }
            else if (selectedTypeName == thickNodeName)
            {
                ShowTreeNodeSelectDataThickData(PublicData.listDataThick[selectedIndex]);
            }
            else if (selectedTypeName == diamNodeName)
            {
                ShowTreeNodeSelectDataDiamData(PublicData.listDataDiam[selectedIndex]);
            }
            else if (selectedTypeName == lineNodeName)
            {
                ShowTreeNodeSelectDataNormalData(PublicData.listDataLine[selectedIndex]);
            }
            else if (selectedTypeName == planeNodeName)
            {
                ShowTreeNodeSelectDataImageData(PublicData.listDataPlane[selectedIndex]);
            }
        }
        /// <summary>
        /// Opens ModifyDeviation modally and refreshes the selected dataset only when that dialog
        /// closes with OK.
        /// </summary>
        private void 允许偏差ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyDeviation md = new ModifyDeviation();
            // The result is kept before Dispose is called; a form shown with ShowDialog is not
            // disposed when it closes, so it is released here.
            DialogResult dr = md.ShowDialog();
            md.Dispose();
            if (dr == DialogResult.OK)
            {
                ShowSelectData();
            }
        }

        /// <summary>
        /// Redraws the X chart on each paint from the selected dataset. Normal, grid, profile,
        /// signal and line draw a profile from PointList with SetThick; JGJ uses its own routine on
        /// PointJGJList; thick and diam use the thickness map; image and plane draw a top view of
        /// PointsRowList. Any exception while drawing is caught and ignored, so the paint ends
        /// without raising it.
        /// </summary>
        private void tabPageXImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (selectedTypeName == norNodeName)
                {
                    DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataNormal[selectedIndex].PointList, PublicData.listDataNormal[selectedIndex].SetThick);
                }
                else if (selectedTypeName == jgjNodeName)
                {
                    DrawProfileMap.DrawJGJMapFromPoint(this.tabPageXImage, PublicData.listDataJGJ[selectedIndex].PointJGJList, PublicData.listDataJGJ[selectedIndex].SetThick);
                }
                else if (selectedTypeName == gridNodeName)
                {
                    // When both grid lists hold entries, both are drawn on the same page, GridC
                    // last.
                    if (PublicData.listDataGrid.Count > 0)
                    {
                        DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataGrid[selectedIndex].PointList, PublicData.listDataGrid[selectedIndex].SetThick);
                    }
                    if (PublicData.listDataGridC.Count > 0)
                    {
                        DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataGridC[selectedIndex].PointList, PublicData.listDataGridC[selectedIndex].SetThick);
                    }
                }
                else if (selectedTypeName == profNodeName)
                {
                    // Profile likewise draws listDataProfile and then listDataProfileC on the same
                    // page when each is non-empty.
                    if (PublicData.listDataProfile.Count > 0)
                    {
                        DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataProfile[selectedIndex].PointList, PublicData.listDataProfile[selectedIndex].SetThick);
                    }
                    if (PublicData.listDataProfileC.Count > 0)
                    {
                        DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataProfileC[selectedIndex].PointList, PublicData.listDataProfileC[selectedIndex].SetThick);
                    }
                }
                else if (selectedTypeName == signalNodeName)
                {
                    DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataSignal[selectedIndex].PointList, PublicData.listDataSignal[selectedIndex].SetThick);
                }
                else if (selectedTypeName == imageNodeName)
                {
                    // The second-to-last argument passes Area_Id + 2 to the drawing routine. The
                    // last one selects the X direction, as VerticalRebar selects Y and AllTwo both.
                    DrawProfileMap.DrawTopViewFromPoints(this.tabPageXImage, PublicData.listDataImage[selectedIndex].PointsRowList, PublicData.listDataImage[selectedIndex].Area_Id + 2, (int)eReinforceDirect.HorizontalRebar);
                }
                else if (selectedTypeName == thickNodeName)
                {
                    // Thick and diam entries both go to DrawThickMapFromPoint with their own
                    // SetThick.
                    DrawProfileMap.DrawThickMapFromPoint(this.tabPageXImage, PublicData.listDataThick[selectedIndex].PointList, PublicData.listDataThick[selectedIndex].SetThick);
                }
                else if (selectedTypeName == diamNodeName)
                {
                    DrawProfileMap.DrawThickMapFromPoint(this.tabPageXImage, PublicData.listDataDiam[selectedIndex].PointList, PublicData.listDataDiam[selectedIndex].SetThick);
                }
                else if (selectedTypeName == lineNodeName)
                {
                    DrawProfileMap.DrawProfileMapFromPoint(this.tabPageXImage, PublicData.listDataLine[selectedIndex].PointList, PublicData.listDataLine[selectedIndex].SetThick);
                }
                else if (selectedTypeName == planeNodeName)
                {
                    // Plane uses the same top-view call as image, with its own rows and Area_Id.
                    DrawProfileMap.DrawTopViewFromPoints(this.tabPageXImage, PublicData.listDataPlane[selectedIndex].PointsRowList, PublicData.listDataPlane[selectedIndex].Area_Id + 2, (int)eReinforceDirect.HorizontalRebar);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Draws the Y chart; only grid, image and plane have one. The two if chains are
        /// independent, so a grid selection passes through both: listDataGrid is drawn in the first
        /// and listDataGridC in the second, on the same page. Image and plane draw PointsRowListY
        /// as a top view in the vertical direction. Exceptions are caught and ignored as in the X
        /// handler.
        /// </summary>
        private void tabPageYImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (selectedTypeName == gridNodeName)
                {
                    if (PublicData.listDataGrid.Count > 0)
                    {
                        DrawProfileMap.DrawProfileMapFromPoint(this.tabPageYImage, PublicData.listDataGrid[selectedIndex].PointListY, PublicData.listDataGrid[selectedIndex].SetThickY);
                    }
                }
                else if (selectedTypeName == imageNodeName)
                {
                    // The image and plane branches here check the list count before indexing into
                    // it.
                    if (PublicData.listDataImage.Count > 0)
                    {
                        DrawProfileMap.DrawTopViewFromPoints(this.tabPageYImage, PublicData.listDataImage[selectedIndex].PointsRowListY, PublicData.listDataImage[selectedIndex].Area_Id + 2, (int)eReinforceDirect.VerticalRebar);
                    }
                }
                if (selectedTypeName == gridNodeName)
                {
                    if (PublicData.listDataGridC.Count > 0)
                    {
                        DrawProfileMap.DrawProfileMapFromPoint(this.tabPageYImage, PublicData.listDataGridC[selectedIndex].PointListY, PublicData.listDataGridC[selectedIndex].SetThickY);
                    }
                }
                else if (selectedTypeName == planeNodeName)
                {
                    if (PublicData.listDataPlane.Count > 0)
                    {
                        DrawProfileMap.DrawTopViewFromPoints(this.tabPageYImage, PublicData.listDataPlane[selectedIndex].PointsRowListY, PublicData.listDataPlane[selectedIndex].Area_Id + 2, (int)eReinforceDirect.VerticalRebar);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Combined chart. Image and plane modes join the X rows and Y rows into one list and draw
        /// both directions (AllTwo). Grid mode uses the grid map with FinalPosition.
        /// </summary>
        private void tabPageImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Concat keeps the X rows first and the Y rows after them; ToList builds a new
                // list on each paint and neither source list is changed.
                if (selectedTypeName == imageNodeName)
                {
                    if (PublicData.listDataImage.Count > 0)
                    {
                        List<PointsRowImage> prlist = PublicData.listDataImage[selectedIndex].PointsRowList.Concat(PublicData.listDataImage[selectedIndex].PointsRowListY).ToList(); //两个list连接起来
                        DrawProfileMap.DrawTopViewFromPoints(this.tabPageImage, prlist, PublicData.listDataImage[selectedIndex].Area_Id + 2, (int)eReinforceDirect.AllTwo);
                    }
                }
                else if (selectedTypeName == gridNodeName)
                {
                    if (PublicData.listDataGrid.Count > 0)
                    {
                        // Grid draws its X points, Y points and FinalPosition in one map; when
                        // both grid lists hold entries, GridC is drawn last on the same page.
                        DrawProfileMap.DrawGridMapFromPoint(this.tabPageImage, PublicData.listDataGrid[selectedIndex].PointList, PublicData.listDataGrid[selectedIndex].PointListY, PublicData.listDataGrid[selectedIndex].FinalPosition);
                    }
                    if (PublicData.listDataGridC.Count > 0)
                    {
                        DrawProfileMap.DrawGridMapFromPoint(this.tabPageImage, PublicData.listDataGridC[selectedIndex].PointList, PublicData.listDataGridC[selectedIndex].PointListY, PublicData.listDataGridC[selectedIndex].FinalPosition);
                    }
                }
                else if (selectedTypeName == planeNodeName)
                {
                    if (PublicData.listDataPlane.Count > 0)
                    {
                        List<PointsRowImage> prlist = PublicData.listDataPlane[selectedIndex].PointsRowList.Concat(PublicData.listDataPlane[selectedIndex].PointsRowListY).ToList(); //两个list连接起来
                        DrawProfileMap.DrawTopViewFromPoints(this.tabPageImage, prlist, PublicData.listDataPlane[selectedIndex].Area_Id + 2, (int)eReinforceDirect.AllTwo);
                    }
                }
            }
            catch (Exception ex) { }
        }

        #region dataGridViewX 右键菜单
        /// <summary>
        /// Right-click on a data row selects only that row and makes the clicked cell current
        /// before the shared contextMenuStrip1 opens, so the menu's actions see that row as
        /// selected. Clicks with RowIndex below 0, such as on the column header, are ignored.
        /// </summary>
        private void dataGridViewX_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.Button == MouseButtons.Right)
            {
                dataGridViewX.ClearSelection();
                dataGridViewX.Rows[e.RowIndex].Selected = true;
                dataGridViewX.CurrentCell = dataGridViewX.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Control.MousePosition is in screen coordinates, which is what
                // ContextMenuStrip.Show(int, int) expects, so the menu opens at the pointer.
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Same right-click behaviour for dataGridViewY, opening the same contextMenuStrip1.
        /// </summary>
        private void dataGridViewY_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.Button == MouseButtons.Right)
            {
                dataGridViewY.ClearSelection();
                dataGridViewY.Rows[e.RowIndex].Selected = true;
                dataGridViewY.CurrentCell = dataGridViewY.Rows[e.RowIndex].Cells[e.ColumnIndex];
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Places the edit dialog to the right of dataGridViewX and below the main splitter. The 50
        /// is a fixed vertical offset in pixels. These client-area values of the form are turned
        /// into screen coordinates for the dialog's Location.
        /// </summary>
        private Point GetEditDialogLocation()
        {
            // Example: a SplitterDistance of 300, SplitterWidth 4 and grid width 400 give x = 704
            // in form client coordinates.
            int x = spContFull.SplitterDistance+spContFull.SplitterWidth+ dataGridViewX.Width;
            // Example: a spContFull top of 25, spContMain SplitterDistance 200 and SplitterWidth
            // 4, plus 50, give y = 279 in form client coordinates.
            int y = spContFull.Location.Y + spContMain.SplitterDistance + spContMain.SplitterWidth + 50;
            return PointToScreen(new Point(x, y));
        }

        /// <summary>
        /// DataGridView弹出框的位置是，以DataGridViewX的右下角为基准线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Needs a data row and at least one selected row; header double-clicks and an empty
            // selection do nothing.
            if (e.RowIndex >= 0 && dataGridViewX.SelectedRows.Count > 0)
            {
                ModifyValues mv = new ModifyValues();
                mv.Icon = Properties.Resources.edit_i;
                mv.Text = "修改数据";
                mv.Location = GetEditDialogLocation();
                // ModifySelectPoint receives the already placed dialog and returns the row index
                // that is reselected after the refresh.
                int indexRow = ModifySelectPoint(mv);
                mv.Dispose();
                // ShowSelectData re-shows the dataset from PublicData; the row and its ColumnNum
                // cell are then selected again so the edited row stays marked and current.
                ShowSelectData();
                dataGridViewX.ClearSelection();
                dataGridViewX.Rows[indexRow].Selected = true;
                dataGridViewX.CurrentCell = dataGridViewX.Rows[indexRow].Cells["ColumnNum"];
            }
        }

        /// <summary>
        /// DataGridView弹出框的位置是，以DataGridViewY的右下角为基准线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewY_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the row index of the event is checked here; the row that is edited is taken
            // from the current cell, not from e.RowIndex.
            if (e.RowIndex >= 0)
            {
                ModifyValues mv = new ModifyValues();
                mv.Icon = Properties.Resources.edit_i;
                mv.Text = "修改数据";
                mv.Location = GetEditDialogLocation();
                int indexRow = dataGridViewY.CurrentCell.RowIndex;

                // The dialog starts with the row's current thickness and position, read as text
                // from the ColumnThickY and ColumnPositionY cells.
                mv.SetTextBoxValues(dataGridViewY.Rows[indexRow].Cells["ColumnThickY"].Value.ToString(), dataGridViewY.Rows[indexRow].Cells["ColumnPositionY"].Value.ToString());
                // Only OK writes back; a cancelled dialog still falls through to the dispose,
                // refresh and reselection below.
                if (mv.ShowDialog() == DialogResult.OK)
                {
                    // The table row index is used directly as an index into PointListY, so the
                    // rows of dataGridViewY must be in the same order as that list.
                    if (selectedTypeName == gridNodeName)
                    {
                        if (PublicData.listDataGrid.Count > 0)
                        {
                            // ThickValue and PosValue go through Convert.ToInt32, so the dialog
                            // must hand back integer text. Example: "35" and "120" set Thick to 35
                            // and Position to 120 on that Y point.
                            PublicData.listDataGrid[selectedIndex].PointListY[indexRow].Thick = Convert.ToInt32(mv.ThickValue);
                            PublicData.listDataGrid[selectedIndex].PointListY[indexRow].Position = Convert.ToInt32(mv.PosValue);
                        }
                        // For grid, the same values are also written into the GridC entry at the
                        // same indices when that list is non-empty.
                        if (PublicData.listDataGridC.Count > 0)
                        {
                            PublicData.listDataGridC[selectedIndex].PointListY[indexRow].Thick = Convert.ToInt32(mv.ThickValue);
                            PublicData.listDataGridC[selectedIndex].PointListY[indexRow].Position = Convert.ToInt32(mv.PosValue);
                        }
                    }
                    else if (selectedTypeName == imageNodeName)
                    {
                        PublicData.listDataImage[selectedIndex].PointListY[indexRow].Thick = Convert.ToInt32(mv.ThickValue);
                        PublicData.listDataImage[selectedIndex].PointListY[indexRow].Position = Convert.ToInt32(mv.PosValue);
                    }
                    else if (selectedTypeName == planeNodeName)
                    {
                        PublicData.listDataPlane[selectedIndex].PointListY[indexRow].Thick = Convert.ToInt32(mv.ThickValue);
                        PublicData.listDataPlane[selectedIndex].PointListY[indexRow].Position = Convert.ToInt32(mv.PosValue);
                    }

                }
                // The dialog is disposed after its values are read; the refresh and reselection
                // then run whether or not OK was pressed.
                mv.Dispose();
                ShowSelectData();
                dataGridViewY.ClearSelection();
                dataGridViewY.Rows[indexRow].Selected = true;
            }
        }
        #endregion
        #endregion
    }
}
