/*
 * Menu, toolbar and form event handlers for the main rebar form. Edits pick the target list from
 * PublicData by matching `selectedTypeName` against each type's node name, then index it with
 * `selectedIndex`; for some types the index also depends on which `tabControlData` page (X or Y)
 * is active. After a point or component edit, the handler calls `ShowSelectData` or
 * `ShowTreeViewData`. Report buttons first run `AddCheckedData`, which fills the `ImportWordData`
 * checked lists from the tree's checked nodes, before the report is built. Opening by drag and
 * drop, data transfer and closing all go through `SaveOrNotData` or `IsDataChanged`, so unsaved
 * data is offered for saving first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using Microsoft.Office.Interop.Word;

namespace 钢筋检测分析软件
{
	public partial class RebarForm : Form
	{
		/// <summary>
		/// 删除测点数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 删除测点DToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Defaults to 0 when the X grid has no rows. Otherwise this is the current X-grid row,
			// which is used directly as the position in the flat PointList. That assumes grid rows
			// map one-to-one, in order, onto that list's entries.
			int index = 0;
			if (dataGridViewX.Rows.Count > 0)
			{
				index = this.dataGridViewX.CurrentCell.RowIndex;
			}
			// Exactly one branch runs, chosen by the selected tree type. An empty point list
			// returns early, before any prompt and without the ShowSelectData refresh at the end.
			if (this.selectedTypeName == norNodeName)
			{
				// The empty check must come before RemoveAt, because an empty list would make
				// RemoveAt(index) throw even when index is 0.
				if (PublicData.listDataNormal[selectedIndex].PointList.Count == 0)
				{
					return;
				}
				if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// Runs only on Yes. A No answer skips the removal but still falls through to
					// the refresh below.
					PublicData.listDataNormal[selectedIndex].PointList.RemoveAt(index);
				}
			}
			else if (this.selectedTypeName == jgjNodeName)
			{
				if (PublicData.listDataJGJ[selectedIndex].PointJGJList.Count == 0)
				{
					return;
				}
				if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataJGJ[selectedIndex].PointJGJList.RemoveAt(index);
				}
			}
			else if (this.selectedTypeName == gridNodeName)
			{
				// The grid type keeps two list families, listDataGrid and listDataGridC, and both
				// are indexed with the same selectedIndex. When both are non-empty, the user can
				// be prompted twice and a point removed from each.
				if (PublicData.listDataGrid.Count > 0)
				{
					// Tab 0 edits the X points from dataGridViewX. Tab 1 edits the Y points and
					// reads its row from dataGridViewY instead.
					if (this.tabControlData.SelectedIndex == 0)
					{
						if (PublicData.listDataGrid[selectedIndex].PointList.Count == 0)
						{
							return;
						}
						if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							PublicData.listDataGrid[selectedIndex].PointList.RemoveAt(index);
						}
					}
					else if (this.tabControlData.SelectedIndex == 1)
					{
						if (PublicData.listDataGrid[selectedIndex].PointListY.Count == 0)
						{
							return;
						}
						// The Y tab has its own grid, so the X-grid index taken at the top is
						// replaced here, after the empty check and before the prompt.
						index = this.dataGridViewY.CurrentCell.RowIndex;
						if (MessageBox.Show("是否删除选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							PublicData.listDataGrid[selectedIndex].PointListY.RemoveAt(index);
						}
					}
				}
				// This second family is checked after the first one regardless of its outcome. An
				// empty C point list returns here, which also skips the refresh.
				if (PublicData.listDataGridC.Count > 0)
				{
					if (this.tabControlData.SelectedIndex == 0)
					{
						if (PublicData.listDataGridC[selectedIndex].PointList.Count == 0)
						{
							return;
						}
						if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							PublicData.listDataGridC[selectedIndex].PointList.RemoveAt(index);
						}
					}
					else if (this.tabControlData.SelectedIndex == 1)
					{
						if (PublicData.listDataGridC[selectedIndex].PointListY.Count == 0)
						{
							return;
						}
						index = this.dataGridViewY.CurrentCell.RowIndex;
						if (MessageBox.Show("是否删除选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							PublicData.listDataGridC[selectedIndex].PointListY.RemoveAt(index);
						}
					}
				}
			}
			else if (this.selectedTypeName == profNodeName)
			{
				// The profile type mirrors the grid pair (listDataProfile and listDataProfileC)
				// but has no Y tab, so only PointList is touched.
				if (PublicData.listDataProfile.Count > 0)
				{
					if (PublicData.listDataProfile[selectedIndex].PointList.Count == 0)
					{
						return;
					}
					if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						PublicData.listDataProfile[selectedIndex].PointList.RemoveAt(index);
					}
				}
				if (PublicData.listDataProfileC.Count > 0)
				{
					if (PublicData.listDataProfileC[selectedIndex].PointList.Count == 0)
					{
						return;
					}
					if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						PublicData.listDataProfileC[selectedIndex].PointList.RemoveAt(index);
					}
				}
			}
			else if (this.selectedTypeName == signalNodeName)
			{
				if (PublicData.listDataSignal[selectedIndex].PointList.Count == 0)
				{
					return;
				}
				if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataSignal[selectedIndex].PointList.RemoveAt(index);
				}
			}
			else if (this.selectedTypeName == imageNodeName)
			{
				// Image points are stored per row in PointsRowList rather than in a flat list. So
				// the displayed point label, not the grid index, decides which row and position to
				// remove.
				if (this.tabControlData.SelectedIndex == 0)
				{
					if (PublicData.listDataImage[selectedIndex].PointList.Count == 0)
					{
						return;
					}
					if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						// The cell text is parsed as "<prefix><row>-<position>": the digits after
						// the first character of the part before '-' are the 1-based row, the
						// part after is the 1-based position. E.g. "R2-5" gives row 1, position 4,
						// and "R12-5" gives row 11.
						string pointLabel = this.dataGridViewX.Rows[index].Cells["ColumnNum"].Value.ToString();
						string[] sp = pointLabel.Split('-');
						char[] letter = sp[0].ToCharArray();
						int position = Convert.ToInt32(sp[1]) - 1;
						int rowNum = Convert.ToInt32(new string(letter, 1, letter.Length - 1)) - 1;
						// Every row whose RowNum equals the parsed row loses the point at the
						// parsed position. A row that holds only one point keeps it, because of
						// the Count > 1 test.
						foreach (PointsRowImage row in PublicData.listDataImage[selectedIndex].PointsRowList)
						{
							if (row.RowNum == rowNum)
							{
								// Rows are never emptied here. Removing "R2-1" from a row holding
								// a single point does nothing, but the refresh still runs.
								if (row.PointList.Count > 1)
								{
									row.PointList.RemoveAt(position);
								}
							}
						}
					}
				}
				else if (this.tabControlData.SelectedIndex == 1)
				{
					if (PublicData.listDataImage[selectedIndex].PointListY.Count == 0)
					{
						return;
					}
					// As in the grid branch, the Y tab takes its row index from dataGridViewY.
					index = this.dataGridViewY.CurrentCell.RowIndex;
					if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						// Y labels are read from the ColumnNumY column and parsed the same way as
						// X labels. For example, "R3-2" gives rowNum 2 and position 1.
						string pointLabel = this.dataGridViewY.Rows[index].Cells["ColumnNumY"].Value.ToString();
						string[] sp = pointLabel.Split('-');
						char[] letter = sp[0].ToCharArray();
						int position = Convert.ToInt32(sp[1]) - 1;
						int rowNum = Convert.ToInt32(new string(letter, 1, letter.Length - 1)) - 1;
						foreach (PointsRowImage row in PublicData.listDataImage[selectedIndex].PointsRowListY)
						{
							// Y rows are matched by RowNum modulo (Area_Id + 2), so rows that
							// repeat every Area_Id + 2 entries all match the same displayed row.
							// E.g. with Area_Id 1, rows 1, 4 and 7 all match rowNum 1.
							if (row.RowNum % (PublicData.listDataImage[selectedIndex].Area_Id + 2) == rowNum)
							{
								// Same guard as the X tab: a row whose PointList holds one point
								// keeps it.
								if (row.PointList.Count > 1)
								{
									row.PointList.RemoveAt(position);
								}
							}
						}
					}
				}
			}
			else if (this.selectedTypeName == thickNodeName)
			{
				if (PublicData.listDataThick[selectedIndex].PointList.Count == 0)
				{
					return;
				}
				if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataThick[selectedIndex].PointList.RemoveAt(index);
				}
			}
			else if (this.selectedTypeName == diamNodeName)
			{
				if (PublicData.listDataDiam[selectedIndex].PointList.Count == 0)
				{
					return;
				}
				if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataDiam[selectedIndex].PointList.RemoveAt(index);
				}
			}
			else if (this.selectedTypeName == lineNodeName)
			{
				if (PublicData.listDataLine[selectedIndex].PointList.Count == 0)
				{
					return;
				}
				if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataLine[selectedIndex].PointList.RemoveAt(index);
				}
			}
			else if (this.selectedTypeName == planeNodeName)
			{
				// The plane type follows the image logic exactly. It splits points into rows via
				// PointsRowList/PointsRowListY and uses the same label parsing.
				if (this.tabControlData.SelectedIndex == 0)
				{
					if (PublicData.listDataPlane[selectedIndex].PointList.Count == 0)
					{
						return;
					}
					if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						// The label format and the 1-based to 0-based conversion match the image
						// branch. For example, "R4-3" removes index 2 from rows with RowNum 3.
						string pointLabel = this.dataGridViewX.Rows[index].Cells["ColumnNum"].Value.ToString();
						string[] sp = pointLabel.Split('-');
						char[] letter = sp[0].ToCharArray();
						int position = Convert.ToInt32(sp[1]) - 1;
						int rowNum = Convert.ToInt32(new string(letter, 1, letter.Length - 1)) - 1;
						foreach (PointsRowImage row in PublicData.listDataPlane[selectedIndex].PointsRowList)
						{
							if (row.RowNum == rowNum)
							{
								if (row.PointList.Count > 1)
								{
									row.PointList.RemoveAt(position);
								}
							}
						}
					}
				}
				else if (this.tabControlData.SelectedIndex == 1)
				{
					if (PublicData.listDataPlane[selectedIndex].PointListY.Count == 0)
					{
						return;
					}
					index = this.dataGridViewY.CurrentCell.RowIndex;
					if (MessageBox.Show("是否删除当前选中的测点？", "提示信息！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						string pointLabel = this.dataGridViewY.Rows[index].Cells["ColumnNumY"].Value.ToString();
						string[] sp = pointLabel.Split('-');
						char[] letter = sp[0].ToCharArray();
						int position = Convert.ToInt32(sp[1]) - 1;
						int rowNum = Convert.ToInt32(new string(letter, 1, letter.Length - 1)) - 1;
						foreach (PointsRowImage row in PublicData.listDataPlane[selectedIndex].PointsRowListY)
						{
							// Uses the plane component's own Area_Id. With Area_Id 0 the modulus
							// is 2, so rows 0, 2, 4… all match rowNum 0 and rows 1, 3, 5… match
							// rowNum 1.
							if (row.RowNum % (PublicData.listDataPlane[selectedIndex].Area_Id + 2) == rowNum)
							{
								if (row.PointList.Count > 1)
								{
									row.PointList.RemoveAt(position);
								}
							}
						}
					}
				}
			}
			// Reached after any branch that did not return early, including when the user answered
			// No, so the view is redrawn from the current lists.
			this.ShowSelectData();
		}

		/// <summary>
		/// 删除构件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 删除构件DToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Removes the whole component at selectedIndex from the list for the selected type. No
			// returns without rebuilding the tree; Yes falls through to ShowTreeViewData.
			if (this.selectedTypeName == norNodeName)
			{
				if (PublicData.listDataNormal.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataNormal[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// After this removal, later entries shift down by one. The tree must be
					// rebuilt so node suffixes match list positions again, because AddCheckedData
					// relies on that.
					PublicData.listDataNormal.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == jgjNodeName)
			{
				if (PublicData.listDataJGJ.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataJGJ[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataJGJ.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == gridNodeName)
			{
				// Unlike the single-list types, there is no early return on empty. If both grid
				// lists are empty, nothing is prompted and the tree is still rebuilt.
				if (PublicData.listDataGrid.Count > 0)
				{
					// Answering No here returns at once, so the listDataGridC entry is neither
					// offered nor removed.
					if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataGrid[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						PublicData.listDataGrid.RemoveAt(selectedIndex);
					}
					else return;
				}
				// Reached only if the first prompt was accepted or listDataGrid was empty. The
				// same selectedIndex is removed from the C family.
				if (PublicData.listDataGridC.Count > 0)
				{
					if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataGridC[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						PublicData.listDataGridC.RemoveAt(selectedIndex);
					}
					else return;
				}
			}
			else if (this.selectedTypeName == profNodeName)
			{
				// Same two-step prompt as the grid type, applied to listDataProfile and then
				// listDataProfileC.
				if (PublicData.listDataProfile.Count > 0)
				{
					if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataProfile[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						PublicData.listDataProfile.RemoveAt(selectedIndex);
					}
					else return;
				}
				if (PublicData.listDataProfileC.Count > 0)
				{
					if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataProfileC[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						PublicData.listDataProfileC.RemoveAt(selectedIndex);
					}
					else return;
				}
			}
			else if (this.selectedTypeName == signalNodeName)
			{
				if (PublicData.listDataSignal.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataSignal[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataSignal.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == imageNodeName)
			{
				if (PublicData.listDataImage.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataImage[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataImage.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == thickNodeName)
			{
				if (PublicData.listDataThick.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataThick[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataThick.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == diamNodeName)
			{
				if (PublicData.listDataDiam.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataDiam[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataDiam.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == lineNodeName)
			{
				if (PublicData.listDataLine.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataLine[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataLine.RemoveAt(selectedIndex);
				}
				else return;
			}
			else if (this.selectedTypeName == planeNodeName)
			{
				if (PublicData.listDataPlane.Count == 0)
				{
					return;
				}
				if (MessageBox.Show(string.Format("是否删除当前选中的构件-{0}？", PublicData.listDataPlane[selectedIndex].Name), "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PublicData.listDataPlane.RemoveAt(selectedIndex);
				}
				else return;
			}
			// Rebuilt only after a Yes, or after a grid/profile branch that found both lists
			// empty.
			this.ShowTreeViewData();
		}

		/// <summary>
		/// 新增构件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 新增构件ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The tree is rebuilt only when the AddComponent dialog returns OK. Any other result
			// leaves the display unchanged.
			AddComponent ac = new AddComponent();
			if (ac.ShowDialog() == DialogResult.OK)
			{
				this.ShowTreeViewData();
			}
		}

		/// <summary>
		/// 对照图像和数据的切换
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControlData_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps tabControlImage on the same page as tabControlData for pages 0 and 1, so the
			// image view matches the X or Y data being shown. Other indices leave it unchanged.
			if (this.tabControlData.SelectedIndex == 0)
			{
				this.tabControlImage.SelectedIndex = 0;
			}
			else if (this.tabControlData.SelectedIndex == 1)
			{
				this.tabControlImage.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// 数据传输文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 数据传输ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Cancel in the save prompt aborts before the transfer dialog opens, so current data
			// stays untouched.
			if (SaveOrNotData(sender, e) == DialogResult.Cancel)
			{
				return;
			}
            DataTransfer dt = new DataTransfer();

            //如果取消了数据传输，则不修改
            if (dt.ShowDialog() != DialogResult.Cancel)
            {
                //需要清空主文件名并将软件名称付给窗体标题栏
                savePath = null;
                this.Text = softName;
                //需要将新的主数据与原始数据进行比较，判断数据是否修改
                sourceData.InitListData();
                //显示新生成的树
                ShowTreeViewData();
            }
		}

		/// <summary>
		/// Shows the Copy cursor only when at least one dropped file has the extension ".zgjy". The
		/// comparison is case-sensitive, so ".ZGJY" is not accepted.
		/// </summary>
		private void RebarForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))//判断拖进来的是否是文件
			{  
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop); //取到拖进来的文件 
				for (int i = 0; i < files.Length; i++)
				{ //判断文件扩展名是不是*.zgjy
					string extensionName = Path.GetExtension(files[i]);
					if (extensionName == ".zgjy")
					{
						e.Effect = DragDropEffects.Copy;
						break;
					}
				}
			}
		}

		//数据打开可进行拖拽
		private void RebarForm_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first ".zgjy" file in the dropped set is opened; the rest are ignored.
			string path = "";
			if (e.Data.GetDataPresent(DataFormats.FileDrop))//判断拖进来的是否是文件
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop); //取到拖进来的文件 
				for (int i = 0; i < files.Length; i++)
				{ 
					string extensionName = Path.GetExtension(files[i]);
					if (extensionName == ".zgjy")
					{
						path = files[i];
						break;
					}
				}
                // Returns before the save prompt, so dropping files of other types never asks
                // about unsaved data.
                if (path == "")
                {
                    return;
                }
				//判断是否保存原来的数据
				if (SaveOrNotData(sender, e) == DialogResult.Cancel)
				{
					return;
				}
				// The history entry and source-data snapshot are updated only when ShowAllDataBin
				// reports success, so a failed load leaves them pointing at the previous file.
				if (ShowAllDataBin(path))
					SaveHistoryAndInitSourceData(path);
			}
			
		}

		/// <summary>
		/// A change prompt appears only when IsDataChanged reports unsaved edits. Yes saves through
		/// the normal save handler and No discards.
		/// </summary>
		private void RebarForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//判断数据是否进行了更改
			if (IsDataChanged())
			{
				// Cancel keeps the form open and returns before the process kill and temp file
				// cleanup below, which run only when the form really closes.
				DialogResult result = MessageBox.Show(System.IO.Path.GetFileName(savePath) + "文件已修改\r\n是否保存文件？", "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					// The close goes ahead after the save handler returns, whatever that handler
					// did.
					this.保存SToolStripMenuItem_Click(sender, e);
					e.Cancel = false;
				}
				else if (result == DialogResult.No)
				{
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}
			//判断升级程序是否运行，运行则将其关闭
			if (updaterRunning)
			{
				// Killed only when the updaterRunning flag is set; updaterProcess is not checked
				// any further here.
				updaterProcess.Kill();
			}
			//清空临时文件
			DelTempFile();
		}

		/// <summary>
		/// 删除临时文件
		/// </summary>
		private void DelTempFile()
		{
			// GetTempPath returns a path ending in a separator, so plain concatenation forms a
			// full file path. Each of the three files is deleted only if it exists, so missing
			// files are not an error.
			string cfgPath = Path.GetTempPath() + PublicData.exeName;
			string verPath = Path.GetTempPath() + "verSoft.cfg";
			if (File.Exists(cfgPath))
			{
				File.Delete(cfgPath);//删除文件
			}
			if (File.Exists(verPath))
			{
				File.Delete(verPath);
			}
			cfgPath = Path.GetTempPath() + "downsoft.exe";
			if (File.Exists(cfgPath))
			{
				File.Delete(cfgPath);//删除文件
			}
		}

		/// <summary>
		/// 收集树中选中的构件
		/// </summary>
		private void AddCheckedData()
		{
			// All twelve checked lists are cleared first, so each report sees only the nodes that
			// are checked right now and no duplicates from an earlier run.
			ImportWordData.lsNormalChecked.Clear();
			ImportWordData.lsJGJChecked.Clear();
			ImportWordData.lsGridChecked.Clear();
			ImportWordData.lsProfileChecked.Clear();
			ImportWordData.lsSignalChecked.Clear();
			ImportWordData.lsImageChecked.Clear();
			ImportWordData.lsThickChecked.Clear();
			ImportWordData.lsDiamChecked.Clear();
			ImportWordData.lsLineChecked.Clear();
			ImportWordData.lsGridCChecked.Clear();
			ImportWordData.lsProfileCChecked.Clear();
			ImportWordData.lsPlaneChecked.Clear();
			// Top-level nodes are matched by Name to a component type; their children are the
			// components of that type.
			foreach (TreeNode node in this.treeViewMenu.Nodes)
			{
				if (node.Name == norNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							// A child's Name is the type node name followed by the list index.
							// Splitting on the type name leaves an empty string and the index
							// text, so a child named nodeName + "3" gives num 3 and adds
							// listDataNormal[3]. This relies on the tree being rebuilt after every
							// delete.
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, norNodeName);
							int num = Convert.ToInt32(sp[1]);

							ImportWordData.lsNormalChecked.Add(PublicData.listDataNormal[num]);
						}
					}
				}
				else if (node.Name == jgjNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, jgjNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							ImportWordData.lsJGJChecked.Add(PublicData.listDataJGJ[num]);
						}
					}
				}
				else if (node.Name == gridNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, gridNodeName);
							int num = Convert.ToInt32(sp[1]);
							// A checked grid node adds the entry at the same index from each
							// non-empty grid family, mirroring how the delete handlers treat the
							// pair.
							if (PublicData.listDataGrid.Count > 0)
							{
								ImportWordData.lsGridChecked.Add(PublicData.listDataGrid[num]);
							}
							if (PublicData.listDataGridC.Count > 0)
							{
								ImportWordData.lsGridCChecked.Add(PublicData.listDataGridC[num]);
							}
						}
					}
				}
				else if (node.Name == profNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, profNodeName);
							int num = Convert.ToInt32(sp[1]);
                            // Same pairing for the profile families: each non-empty list
                            // contributes its entry at num.
                            if (PublicData.listDataProfile.Count > 0)
                            {
                                ImportWordData.lsProfileChecked.Add(PublicData.listDataProfile[num]);
                            }
                            if (PublicData.listDataProfileC.Count > 0)
                            {
                                ImportWordData.lsProfileCChecked.Add(PublicData.listDataProfileC[num]);
                            }
						}
					}
				}
				else if (node.Name == signalNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, signalNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							ImportWordData.lsSignalChecked.Add(PublicData.listDataSignal[num]);

						}
					}
				}
				else if (node.Name == imageNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, imageNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							// These single-list types add the entry at the parsed index directly,
							// with no empty check.
							ImportWordData.lsImageChecked.Add(PublicData.listDataImage[num]);

						}
					}
				}
				else if (node.Name == thickNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, thickNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							ImportWordData.lsThickChecked.Add(PublicData.listDataThick[num]);

						}
					}
				}
				else if (node.Name == diamNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, diamNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							ImportWordData.lsDiamChecked.Add(PublicData.listDataDiam[num]);

						}
					}
				}
				else if (node.Name == lineNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, lineNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							ImportWordData.lsLineChecked.Add(PublicData.listDataLine[num]);

						}
					}
				}
				else if (node.Name == planeNodeName)
				{
					foreach (TreeNode nodeSon in node.Nodes)
					{
						if (nodeSon.Checked)
						{
							string[] sp = System.Text.RegularExpressions.Regex.Split(nodeSon.Name, planeNodeName);
							int num = Convert.ToInt32(sp[1]);
							
							ImportWordData.lsPlaneChecked.Add(PublicData.listDataPlane[num]);

						}
					}
				}
			}
		}

		/// <summary>
		/// 生成word报告
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WordToolStripButton_Click(object sender, EventArgs e)
		{
			// The checked lists must be filled before the report settings form opens, because that
			// form works from ImportWordData.
			AddCheckedData();
			wordReportSetForm wdForm = new wordReportSetForm();
			wdForm.ShowDialog();
		}

		/// <summary>
		/// 生成excel报告
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExcelToolStripButton_Click(object sender, EventArgs e)
		{
			// Filled first so each CreateExcelReport method below works from the current tree
			// checks.
			AddCheckedData();
			// Only some values of reportMode produce an Excel report; 3, 9 and any other value do
			// nothing.
			switch (ImportWordData.reportMode)
			{
				case 1:
					CreateExcelReportNormal();//普通构件的excel报告
					break;
				case 2:
					CreateExcelReportJGJ();//箍筋间距的excel报告
					break;
				case 3:
					break;
				case 7:
					// Mode 7 produces one combined report, handled by
					// CreateExcelReportLineGridProf.
					CreateExcelReportLineGridProf();
					break;
				case 8:
					CreateExcelReportDiam();//直径检测excel报告生成 
					break;
				case 9:
					break; 
				case 10:
					CreateExcelReportThick();//厚度检测excel报告生成 
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 写excel的报表头
		/// </summary>
		/// <param name="reportExcel"></param>
		/// <param name="sheetName"></param>
		private void WriteReportExcelHead(ReportExcel reportExcel, string sheetName)
		{
			// Writes two header rows on a new sheet. Row 1 (beginRow) holds the per-component
			// summary headings, row 2 is left empty, and row 3 (beginRow + 2) holds the per-point
			// data headings. Both rows span columns 1 to 5.
			int beginRow = 1;
			reportExcel.AddSheet(sheetName);//增加工作表
			reportExcel.SetCellColumnWidth(sheetName, 1, 5, 13);//设置列宽
			// Sets the height of the summary header row, which is beginRow.
			reportExcel.SetCellRowHeight(sheetName, beginRow, 1, 20);//设置表头行高
			reportExcel.SetCellRowHeight(sheetName, beginRow, 1, 20);//设置表头行高
			//表头信息
			reportExcel.SetCellValue(sheetName, beginRow, 1, "构件名称");
			// The summary headings in columns 2 to 5 are design thickness, average thickness,
			// average spacing and pass rate, each with its unit or meaning in the text.
			reportExcel.SetCellValue(sheetName, beginRow, 2, "设计厚度(mm)");
			reportExcel.SetCellValue(sheetName, beginRow, 3, "平均厚度(mm)");
			reportExcel.SetCellValue(sheetName, beginRow, 4, "平均间距(mm)");
			reportExcel.SetCellValue(sheetName, beginRow, 5, "合格率");
			//设置表头文字属性
			reportExcel.SetCellProperty(sheetName, beginRow, 1, beginRow, 5, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, true);
			//设置表头背景颜色
			reportExcel.SetCellBackColor(sheetName, beginRow, 1, beginRow, 5, Microsoft.Office.Interop.Excel.XlRgbColor.rgbYellow);

			//每行数据的视角
			reportExcel.SetCellRowHeight(sheetName, 3, 3, 20);//设置第3行行高为20
			//数据抬头
			reportExcel.SetCellValue(sheetName, beginRow + 2, 1, "序号");
			// beginRow + 2 is row 3 only while beginRow is 1. The row-height call above uses a
			// literal 3, so changing beginRow would move these headings away from the resized row.
			reportExcel.SetCellValue(sheetName, beginRow + 2, 2, "厚度");
			reportExcel.SetCellValue(sheetName, beginRow + 2, 3, "位置");
			reportExcel.SetCellValue(sheetName, beginRow + 2, 4, "间距");
			// Column 5 of the data header, the pass flag, lines up under the pass-rate column of
			// the summary header. Both rows use the same five columns.
			reportExcel.SetCellValue(sheetName, beginRow + 2, 5, "合格");
			//设置数据抬头文字属性
			reportExcel.SetCellProperty(sheetName, beginRow + 2, 1, beginRow + 2, 5, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, true);
			//设置数据抬头背景颜色
			reportExcel.SetCellBackColor(sheetName, beginRow + 2, 1, beginRow + 2, 5, Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen);
		}

	}
}
