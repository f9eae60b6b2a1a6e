/*
 * Builds Excel reports from the checked item lists held by ImportWordData, and handles the form's
 * image-saving and update actions. The normal and line/grid/profile reports share one counter,
 * passed by ref, to name a sheet for each item. For each item they write a header, the name and
 * design thickness, then per-point rows with summary values; grid items add a Y-direction block in
 * columns 6–10 under a merged caption row. The JGJ, thickness and diameter reports put every item
 * on one renamed sheet instead, wrapping each item's points across fixed-width rows and recording
 * each item's first row in a list. The update handlers download a version file, compare versions
 * with IsNewerVersion and, after the user agrees, open a download form; another handler runs an
 * external updater and blocks until it exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using MyControl;
using FlashUpdate;


namespace 钢筋检测分析软件
{
    public partial class RebarForm : Form
    {
        /// <summary>
        /// Runs the shared header writer first, then, only when isY is true, adds a matching header
        /// block for the Y direction in columns 6 through 10.
        /// </summary>
        private void WriteReportExcelHead(ReportExcel reportExcel, string sheetName, bool isY)
        {
            // Row is fixed at 1, so the Y captions sit on row 1 and the Y column labels on row 3.
            // This matches where WriteReportExcelThick, called with row 2, puts its summary (row
            // 2) and its points (row 4 on).
            int row = 1;

            WriteReportExcelHead(reportExcel, sheetName);
        
            if (isY)
            {
                // Gives the five Y columns (6 to 10) a width of 13 so the longer labels fit.
                reportExcel.SetCellColumnWidth(sheetName, 6, 10, 13);

                reportExcel.SetCellValue(sheetName, row, 6, "构件名称");
                reportExcel.SetCellValue(sheetName, row, 7, "设计厚度(mm)");
                reportExcel.SetCellValue(sheetName, row, 8, "平均厚度(mm)");
                reportExcel.SetCellValue(sheetName, row, 9, "平均间距(mm)");
                reportExcel.SetCellValue(sheetName, row, 10, "合格率");
                // Row 1 of the Y block gets the same font, size and centering as the other
                // headers, with a yellow fill below to set it apart.
                reportExcel.SetCellProperty(sheetName, row, 6, row, 10, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
                reportExcel.SetCellBackColor(sheetName, row, 6, row, 10, Microsoft.Office.Interop.Excel.XlRgbColor.rgbYellow);

                reportExcel.SetCellValue(sheetName, row + 2, 6, "序号");
                reportExcel.SetCellValue(sheetName, row + 2, 7, "厚度");
                reportExcel.SetCellValue(sheetName, row + 2, 8, "位置");
                reportExcel.SetCellValue(sheetName, row + 2, 9, "间距");
                reportExcel.SetCellValue(sheetName, row + 2, 10, "合格");
                // The label row for Y points is styled the same way but filled light green, so
                // captions and point labels look different.
                reportExcel.SetCellProperty(sheetName, row + 2, 6, row + 2, 10, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
                reportExcel.SetCellBackColor(sheetName, row + 2, 6, row + 2, 10, Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen);
            }
        }

        /// <summary>
        /// Single-direction sheet: takes the next number from the shared counter, writes the item's
        /// name and design thickness into row 2, columns 1 and 2, and fills the point table from
        /// column 1.
        /// </summary>
        private void WriteReportExcelContent(ReportExcel reportExcel, DataNormal dn, ref int number)
        {
            int row = 2;
            // The post-increment uses the current number and then advances the caller's counter.
            // With number 1 and name "A", the sheet is "1-A" and the counter becomes 2, so two
            // items with the same name still get different sheet names.
            string sheetName = (number++).ToString() + "-" + dn.Name;
         
            WriteReportExcelHead(reportExcel, sheetName);
            reportExcel.SetCellValue(sheetName, row, 1, dn.Name);
            reportExcel.SetCellValue(sheetName, row, 2, dn.SetThick.ToString());

            // The summary lands in row 2, columns 3 to 5, and the points fill rows 4 onward.
            WriteReportExcelThick(reportExcel, sheetName, dn, dn.PointList, row, 1);

        }
        /// <summary>
        /// Same as the single-direction overload, but it uses the isY header and, when isY is true,
        /// also writes lpY as a second table beside the first.
        /// </summary>
        private void WriteReportExcelContent(ReportExcel reportExcel, DataNormal dn, List<PointInfo> lpY, ref int number,bool isY)
        {
            int row = 2;
            string sheetName = (number++).ToString() + "-" + dn.Name;

            // This header must be written before any data, because the Y column labels are placed
            // at fixed rows 1 and 3.
            WriteReportExcelHead(reportExcel, sheetName, isY);
            reportExcel.SetCellValue(sheetName, row, 1, dn.Name);
            reportExcel.SetCellValue(sheetName, row, 2, dn.SetThick.ToString());

            WriteReportExcelThick(reportExcel, sheetName, dn, dn.PointList, row, 1);
            if (isY)
            {
                // Y points use the same rows as X, but start at column 6, so the Y summary goes
                // into row 2, columns 8 to 10.
                WriteReportExcelThick(reportExcel, sheetName, dn, lpY, row, 6);
                // 合并
                reportExcel.InsertRows(sheetName, 1);
                // After the insert, row 1 is taken over by the caption row: columns 1–5 and 6–10
                // are each merged into one cell and labeled for the X and Y data.
                reportExcel.UniteCells(sheetName, 1, 1, 1, 5);
                reportExcel.UniteCells(sheetName, 1, 6, 1, 10);
                reportExcel.SetCellRowHeight(sheetName, 1, 1, 20);
                reportExcel.SetCellValue(sheetName, 1, 1, "X方向数据");
                reportExcel.SetCellValue(sheetName, 1, 6, "Y方向数据");
                reportExcel.SetCellProperty(sheetName, 1, 1, 1, 10, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, true);
                reportExcel.SetCellAlign(sheetName, 1, 1, 1, 10, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);
                // Borders cover the new caption row only. The data below already got its borders
                // from WriteReportExcelThick before the insert.
                reportExcel.SetCellBorders(sheetName, 1, 1, 1, 10);
            }
        }

        /// <summary>
        /// Writes one row per point from row+2, in five columns starting at column: index,
        /// thickness, position, pitch from the previous point, and whether it passed. The summary
        /// goes to row. Example: thicknesses 20, 25, 31 at positions 10, 60, 115 give pitches
        /// blank, 50, 55, an average thickness of 76/3 = 25, and an average spacing of 105/2 = 52.
        /// </summary>
        private static void WriteReportExcelThick(ReportExcel reportExcel, string sheetName, DataNormal dn, List<PointInfo> lp, int row, int column)
        {
            // Both sums are ints, so the averages below are cut down to whole numbers by integer
            // division.
            int sumThick = 0;
            int sumSpace = 0;//平均间距
            for (int i = 0; i < lp.Count; i++)
            {
                // 序号
                reportExcel.SetCellValue(sheetName, row + 2 + i, column, i + 1);
                reportExcel.SetCellValue(sheetName, row + 2 + i, column + 1, lp[i].Thick.ToString());
                // 位置
                reportExcel.SetCellValue(sheetName, row + 2 + i, column + 2, lp[i].Position.ToString());
                // 间距
                string pitch = i == 0 ? "" : ((lp[i].Position - (lp[i - 1].Position)).ToString());
                // The first point has no earlier neighbour, so its pitch cell is left empty. If
                // positions are not in rising order, the pitch comes out negative.
                reportExcel.SetCellValue(sheetName, row + 2 + i, column + 3, pitch);
                // 平均厚度
                sumThick += lp[i].Thick;
                // Adding up the gaps between neighbours leaves the last position minus the first,
                // so the average spacing is (last − first) / (count − 1).
                sumSpace += i == 0 ? 0 : lp[i].Position - lp[i - 1].Position;
                // 合格
                if (lp[i].Qualified == 1)
                {
                    // A point counts as passed only when Qualified equals 1; any other value is
                    // written as not passed.
                    reportExcel.SetCellValue(sheetName, row + 2 + i, column + 4, "是");
                }
                else
                {
                    reportExcel.SetCellValue(sheetName, row + 2 + i, column + 4, "否");
                }
            }

            // With an empty list, the summary cells stay blank and nothing is divided by zero.
            if (lp.Count > 0)
            {
                reportExcel.SetCellValue(sheetName, row, column + 2, (sumThick / lp.Count));
                // The average spacing needs at least two points, so a single point leaves the
                // spacing summary blank.
                if(lp.Count>1) reportExcel.SetCellValue(sheetName, row, column + 3, (sumSpace / (lp.Count-1)));
                // Converting to double first avoids integer division. With 2 of 3 points passed,
                // this gives 66.666… and is written as "66.67%".
                string pass = (Convert.ToDouble(lp.Count(p => p.Qualified == 1)) / lp.Count * 100).ToString("0.00") + "%";
                reportExcel.SetCellValue(sheetName, row, column + 4, pass);
            }
            // The last row is lp.Count + row + 1. With row 2 and three points that is row 6, the
            // last point row. The range always starts at column 1, so the Y call also covers the X
            // block.
            reportExcel.SetCellAlign(sheetName, 1, 1, lp.Count + row + 1, column + 4, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);
            reportExcel.SetCellBorders(sheetName, 1, 1, lp.Count + row + 1, column + 4);
        }

        /// <summary>
        /// Writes normal, grid, profile and signal items in that order. One counter runs through
        /// all four lists, so sheet numbers keep counting up across the categories.
        /// </summary>
        private void CreateExcelReportNormal()
        {
            int number = 1;
            //导出Excel
            ReportExcel reportExcel = new ReportExcel();
            // 创建一个新文档
            reportExcel.CreateNewExcel();

            // 写入一般数据
            for (int i = 0; i < ImportWordData.lsNormalChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsNormalChecked[i], ref number);

            // 写入格构柱数据
            for (int i = 0; i < ImportWordData.lsGridChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsGridChecked[i], ImportWordData.lsGridChecked[i].PointListY, ref number,true);

            // 写入型钢数据
            for (int i = 0; i < ImportWordData.lsProfileChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsProfileChecked[i], ref number);

            // 写入信号文件文件
            for (int i = 0; i < ImportWordData.lsSignalChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsSignalChecked[i], ref number);

            // Every item went into its own named sheet, so the workbook's starting "Sheet1" is
            // removed at the end.
            reportExcel.DelSheet("Sheet1");
        }

        /// <summary>
        /// 创建JGJ/T 504-2019报告Excel
        /// </summary>
        private void CreateExcelReportJGJ()
        {
            // Lays out all JGJ items on one sheet. Rows 1–3 hold the header, and the data starts
            // at row 4. Each point takes three cells (Thick1, Thick2, Thick), with four points to
            // a row across columns 3 to 14.
            string sheetName = "保护层厚度记录表";

            // 创建一个新文档
            ReportExcel report = new ReportExcel();
            report.CreateNewExcel();

            // 修改sheet名
            report.ReNameSheet("Sheet1", sheetName);

            // Columns 1–2 hold the name and design value and get a width of 15. The twelve reading
            // columns 3–14 are kept narrow at 4.
            report.SetCellColumnWidth(sheetName, 1, 2, 15);
            report.SetCellColumnWidth(sheetName, 3, 14, 4);
            
            // 构件名称和描述(row, column)
            report.UniteCells(sheetName, 1, 1, 3, 1);
            report.SetCellValue(sheetName, 1, 1, "构件名称和描述");
            report.SetCellProperty(sheetName, 1, 1, 3, 1, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
            // 设计值
            report.UniteCells(sheetName, 1, 2, 3, 2);
            report.SetCellValue(sheetName, 1, 2, "设计厚度(mm)");
            report.SetCellProperty(sheetName, 1, 2, 3, 2, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
            // 实测厚度
            report.UniteCells(sheetName, 1, 3, 1, 14);
            report.SetCellValue(sheetName, 1, 3, "实 测 厚 度 (mm)");
            report.SetCellProperty(sheetName, 1, 3,1,4, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);

            // 1 2 3 平均
            report.UniteCells(sheetName, 2, 3, 2, 5);
            report.UniteCells(sheetName, 2, 6, 2, 8);
            report.UniteCells(sheetName, 2, 9, 2, 11);
            report.UniteCells(sheetName, 2, 12, 2, 14);
            // Numbers the four point groups 1–4 at row 2, in columns 3, 6, 9 and 12. Under each
            // group, row 3 labels its three cells 1, 2 and 平均. For i = 2 that is column 9, with
            // sub-columns 9, 10 and 11.
            for (int i = 0; i < 4; i++)
            {
                report.SetCellValue(sheetName, 2, i * 3 + 2 + 1, i + 1);
                for (int j = 0; j < 3; j++)
                {
                    if (j != 2)
                        report.SetCellValue(sheetName, 3, i * 3 + 2 + 1 + j, j + 1);
                    else
                        report.SetCellValue(sheetName, 3, i * 3 + 2 + 1 + j, "平均");
                }
            }
            report.SetCellAlign(sheetName, 2, 3, 3, 14, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);
    
            // 确定行数
            List<int> startRows = new List<int>();
            // startRows[i] is the first row of item i. The loop appends one entry per item, so the
            // last entry is one past the last row used.
            startRows.Add(4);
            for (int i = 0; i < ImportWordData.lsJGJChecked.Count; i++)
            {
                // Rounds up the number of rows needed for four points per row: 9 points give 8/4 +
                // 1 = 3 rows, and 8 points give 2. With no points, -1/4 truncates to 0, so the
                // item still gets one row.
                int rowCount = (ImportWordData.lsJGJChecked[i].PointJGJList.Count -1) / 4 +1;
                // The name and design-value cells are merged down across all of the item's rows,
                // so they show once per item.
                report.UniteCells(sheetName, startRows[i], 1, startRows[i] + rowCount - 1, 1);
                report.UniteCells(sheetName, startRows[i], 2, startRows[i] + rowCount - 1, 2);
                report.SetCellValue(sheetName, startRows[i], 1, ImportWordData.lsJGJChecked[i].Name + "(" + ImportWordData.lsJGJChecked[i].Description + ")");
                report.SetCellValue(sheetName, startRows[i], 2, ImportWordData.lsJGJChecked[i].SetThick.ToString());
                for (int j = 0; j < ImportWordData.lsJGJChecked[i].PointJGJList.Count; j++)
                {
                    // Point j goes to row startRows[i] + j/4 and group j % 4. For example, j = 5
                    // lands on the item's second row in group 1, columns 6, 7 and 8.
                    report.SetCellValue(sheetName, startRows[i] + j / 4, 3 + j % 4 * 3, ImportWordData.lsJGJChecked[i].PointJGJList[j].Thick1.ToString());
                    report.SetCellValue(sheetName, startRows[i] + j / 4, 4 + j % 4 * 3, ImportWordData.lsJGJChecked[i].PointJGJList[j].Thick2.ToString());
                    report.SetCellValue(sheetName, startRows[i] + j / 4, 5 + j % 4 * 3, ImportWordData.lsJGJChecked[i].PointJGJList[j].Thick.ToString());
                }
                // The next item starts right after this item's last row.
                startRows.Add(startRows[i] + rowCount);
            }
    
            // startRows' last entry minus one is the last data row. With no items that is row 3,
            // so only the header gets borders.
            report.SetCellAlign(sheetName, startRows[0], 2, startRows[startRows.Count - 1] - 1, 14, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);
            report.SetCellBorders(sheetName, 1, 1, startRows[startRows.Count - 1] - 1, 14);
        }

        private void CreateExcelReportLineGridProf()
        {
            int number = 1;
            //导出Excel
            ReportExcel reportExcel = new ReportExcel();
            // 创建一个新文档
            reportExcel.CreateNewExcel();

            // 写入一般数据
            for (int i = 0; i < ImportWordData.lsLineChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsLineChecked[i], ref number);

            // 写入格构柱数据
            for (int i = 0; i < ImportWordData.lsGridCChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsGridCChecked[i], ImportWordData.lsGridCChecked[i].PointListY, ref number, true);

            // 写入型钢数据
            for (int i = 0; i < ImportWordData.lsProfileCChecked.Count; i++)
                WriteReportExcelContent(reportExcel, ImportWordData.lsProfileCChecked[i], ref number);
        }

        /// <summary>
        /// Same single-sheet layout as the JGJ report, but with a two-row header, data from row 3,
        /// and one thickness cell per point, six points to a row across columns 3 to 8.
        /// </summary>
        private void CreateExcelReportThick()
        {
            string sheetName = "保护层厚度记录表";

            // 创建一个新文档
            ReportExcel report = new ReportExcel();
            report.CreateNewExcel();

            // 修改sheet名
            report.ReNameSheet("Sheet1", sheetName);

            report.SetCellColumnWidth(sheetName, 1, 2, 20);
            report.SetCellColumnWidth(sheetName, 3, 8, 7);

            // 构件名称和描述(row, column)
            report.UniteCells(sheetName, 1, 1, 2, 1);
            report.SetCellValue(sheetName, 1, 1, "构件名称和描述");
            report.SetCellProperty(sheetName, 1, 1, 2, 1, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
            // 设计值
            report.UniteCells(sheetName, 1, 2, 2, 2);
            report.SetCellValue(sheetName, 1, 2, "设计保护层厚度(mm)");
            report.SetCellProperty(sheetName, 1, 2, 2, 2, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
            // 实测厚度
            report.UniteCells(sheetName, 1, 3, 1, 8);
            report.SetCellValue(sheetName, 1, 3, "实 测 厚 度 (mm)");
            report.SetCellProperty(sheetName, 1, 3, 1, 8, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
   
            // 1 2 3
            for (int i = 0; i < 6; i++)
            {
                // Labels the six reading columns 1 to 6 in row 2, starting at column 3.
                report.SetCellValue(sheetName, 2, i + 2 + 1, i + 1);
            }
            report.SetCellAlign(sheetName, 2, 3, 2, 8, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);

            // 确定行数
            List<int> startRows = new List<int>();
            startRows.Add(3);
            for (int i = 0; i < ImportWordData.lsThickChecked.Count; i++)
            {
                // Rounds up the rows needed for six points per row: 13 points give 12/6 + 1 = 3
                // rows. An empty item still gets one row.
                int rowCount = (ImportWordData.lsThickChecked[i].PointList.Count - 1) / 6 + 1;
                report.UniteCells(sheetName, startRows[i], 1, startRows[i] + rowCount - 1, 1);
                report.UniteCells(sheetName, startRows[i], 2, startRows[i] + rowCount - 1, 2);
                report.SetCellValue(sheetName, startRows[i], 1, ImportWordData.lsThickChecked[i].Name + "(" + ImportWordData.lsThickChecked[i].Description + ")");
                report.SetCellValue(sheetName, startRows[i], 2, ImportWordData.lsThickChecked[i].SetThick.ToString());
                for (int j = 0; j < ImportWordData.lsThickChecked[i].PointList.Count; j++)
                {
                    // Point j goes to row startRows[i] + j/6 and column 3 + j % 6. For example, j
                    // = 7 lands on the second row, in column 4.
                    report.SetCellValue(sheetName, startRows[i] + j / 6, 3 + j % 6, ImportWordData.lsThickChecked[i].PointList[j].Thick.ToString());
                }
                startRows.Add(startRows[i] + rowCount);
            }
       

            report.SetCellAlign(sheetName, startRows[0],2, startRows[startRows.Count - 1] - 1, 8, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);
            // Borders run from the header down to the row before the final startRows entry, across
            // all eight columns.
            report.SetCellBorders(sheetName, 1,1, startRows[startRows.Count - 1] - 1, 8);
        }

        /// <summary>
        /// Single-sheet diameter report: a three-row header, data from row 4, and five points per
        /// row. Each point takes a diameter cell and a thickness cell across columns 3 to 12.
        /// </summary>
        private void CreateExcelReportDiam()
        {
            string sheetName = "保护层厚度记录表";

            // 创建一个新文档
            ReportExcel report = new ReportExcel();
            report.CreateNewExcel();

            // 修改sheet名
            report.ReNameSheet("Sheet1", sheetName);

            report.SetCellColumnWidth(sheetName, 1, 2, 15);
            report.SetCellColumnWidth(sheetName, 3, 12, 5);

            // 构件名称和描述(row, column)
            report.UniteCells(sheetName, 1, 1, 3, 1);
            report.SetCellValue(sheetName, 1, 1, "构件名称和描述");
            report.SetCellProperty(sheetName, 1, 1, 3, 1, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
            // 设计值
            report.UniteCells(sheetName, 1, 2, 3, 2);
            report.SetCellValue(sheetName, 1, 2, "设计直径(mm)");
            report.SetCellProperty(sheetName, 1, 2, 3, 2, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);
            // 实测直径和厚度
            report.UniteCells(sheetName, 1, 3, 1, 12);
            report.SetCellValue(sheetName, 1, 3, "实测直径和厚度(mm)");
            report.SetCellProperty(sheetName, 1, 3, 1, 4, 12, "宋体", Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter,true);

            report.UniteCells(sheetName, 2, 3, 2, 4);
            report.UniteCells(sheetName, 2, 5, 2, 6);
            report.UniteCells(sheetName, 2, 7, 2, 8);
            report.UniteCells(sheetName, 2, 9, 2, 10);
            report.UniteCells(sheetName, 2, 11, 2, 12);
            // Numbers the five pairs 1–5 in row 2 and labels each pair's two cells in row 3: the
            // even offset is diameter and the odd offset is thickness.
            for (int i = 0; i < 5; i++)
            {
                report.SetCellValue(sheetName, 2, i * 2 + 2 + 1, i + 1);
                for (int j = 0; j < 2; j++)
                {
                    if (j % 2 == 0)
                        report.SetCellValue(sheetName, 3, i * 2 + 2 + 1 + j, "直径");
                    else
                        report.SetCellValue(sheetName, 3, i * 2 + 2 + 1 + j, "厚度");
                }
            }
            report.SetCellAlign(sheetName, 2, 3, 3, 12, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);

            // 确定行数
            List<int> startRows = new List<int>();
            startRows.Add(4);
            for (int i = 0; i < ImportWordData.lsDiamChecked.Count; i++)
            {
                // Rounds up the rows needed for five points per row: 11 points give 10/5 + 1 = 3
                // rows.
                int rowCount = (ImportWordData.lsDiamChecked[i].PointList.Count - 1) / 5 + 1;
                report.UniteCells(sheetName, startRows[i], 1, startRows[i] + rowCount - 1, 1);
                report.UniteCells(sheetName, startRows[i], 2, startRows[i] + rowCount - 1, 2);
                report.SetCellValue(sheetName, startRows[i], 1, ImportWordData.lsDiamChecked[i].Name + "(" + ImportWordData.lsDiamChecked[i].Description + ")");
                // For this report the design column holds SetDiam, not the design thickness.
                report.SetCellValue(sheetName, startRows[i], 2, ImportWordData.lsDiamChecked[i].SetDiam.ToString());
                for (int j = 0; j < ImportWordData.lsDiamChecked[i].PointList.Count; j++)
                {
                    // Each point's Position is written into the diameter cell and its Thick into
                    // the thickness cell. For example, j = 6 lands on the second row, in columns 5
                    // and 6.
                    report.SetCellValue(sheetName, startRows[i] + j / 5, 3 + j % 5 * 2, ImportWordData.lsDiamChecked[i].PointList[j].Position.ToString());
                    report.SetCellValue(sheetName, startRows[i] + j / 5, 4 + j % 5 * 2, ImportWordData.lsDiamChecked[i].PointList[j].Thick.ToString());
                }
                startRows.Add(startRows[i] + rowCount);
            }
  
            report.SetCellAlign(sheetName, startRows[0], 2, startRows[startRows.Count - 1] - 1, 12, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter);
            report.SetCellBorders(sheetName, 1, 1, startRows[startRows.Count - 1] - 1, 12);
        }

        /// <summary>
        /// Saves the current image by copying the bitmap file at DrawProfileMap.tempPath. If that
        /// file does not exist, the handler returns at once without opening a dialog.
        /// </summary>
        private void 保存图片toolStripButton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(DrawProfileMap.tempPath)) return;
            SaveFileDialog SaveFile = new SaveFileDialog();
            SaveFile.Title = "请选择图片存储位置";
            // The suggested file name is the selected image tab's text plus ".bmp".
            SaveFile.FileName = tabControlImage.SelectedTab.Text + ".bmp";
            SaveFile.Filter = "图片文件|*.bmp";
            if (SaveFile.ShowDialog() == DialogResult.OK)
            {
                // Passing true as the third argument lets the copy overwrite a file the user
                // picked that already exists.
                File.Copy(DrawProfileMap.tempPath, SaveFile.FileName, true);
            }
        }

        /// <summary>
        /// Starts the external updater at fileExe and blocks the UI thread until it exits.
        /// </summary>
        private void 仪器升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updaterProcess.StartInfo.FileName = fileExe;
            updaterRunning = updaterProcess.Start();
            updaterProcess.WaitForExit();
            // WaitForExit without a timeout returns only once the process has exited, so
            // updaterRunning ends up false here.
            updaterRunning = !updaterProcess.HasExited;
        }
        /// <summary>
        /// Returns true only when originVer is higher than localVer. Both are lowercased, and
        /// everything up to and including the first 'v' is dropped. The dot-separated parts are
        /// then compared as integers from the left, and the first part that differs decides.
        /// "V3.2.10" vs "v3.2.9" gives true; equal versions give false. Extra trailing parts in
        /// localVer are never reached. A part that is not a number makes int.Parse throw, which
        /// both callers catch.
        /// </summary>
        private bool IsNewerVersion(string originVer, string localVer)
        {
            bool isNew = false;

            originVer = originVer.ToLower();
            localVer = localVer.ToLower();
            if (originVer.Contains("v"))
            {
               // Uses the first 'v', so any prefix up to it, such as an app name, is removed
               // before splitting.
               originVer = originVer.Substring(originVer.IndexOf("v") + 1);
            }
            if (localVer.Contains("v"))
            {
                localVer = localVer.Substring(localVer.IndexOf("v") + 1);
            }

            string[] strOrigin = originVer.Split('.');
            string[] strLocal = localVer.Split('.');
            // The loop runs over the remote parts only, so 3.2 compared with local 3.2.1 returns
            // false.
            for (int i = 0; i < strOrigin.Length; i++)
            {
                // A part the local version lacks counts as 0, so 3.2.3.1 is newer than 3.2.3.
                int local = i < strLocal.Length ? int.Parse(strLocal[i]) : 0;
                if (int.Parse(strOrigin[i]) > local)
                {
                    isNew = true;
                    break;
                }
                else if (int.Parse(strOrigin[i]) < local)
                {
                    break;
                }
            }
            return isNew;
        }

        /// <summary>
        /// Startup version check. It downloads the version file from autoCheckUrl into the temp
        /// folder and scans it for a line naming this exe with a higher version. If the user
        /// agrees, it opens the download form; if the user declines, it returns. Every exception is
        /// swallowed, so a failed check shows nothing. If no newer entry is found, it also finishes
        /// silently.
        /// </summary>
        public void AutoCheckUpdate()
        {
            string url = autoCheckUrl;
            string targetFile;
            string tempVerFile = System.IO.Path.GetTempPath() + "verSoft.cfg";

            // ServicePointManager.SecurityProtocol applies to the whole process, so turning on TLS
            // 1.0 to 1.2 here also affects later web requests.
            targetFile = url + "/soft/verSoft.cfg";
            //如果是https网址时要加上这几句
            if (targetFile.Contains("https"))
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            try
            {
                bool haveNew = false;
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                wc.DownloadFile(targetFile, tempVerFile);
                using (StreamReader sr = new StreamReader(tempVerFile))
                {
                    while (!sr.EndOfStream)
                    {
                        string str = sr.ReadLine().Trim();
                        // Only lines holding both ':' and 'v' are parsed, in the form
                        // name:version.
                        if (str != "" && str.Contains(":") && str.Contains("v"))
                        {
                            // The name is the text before the last colon, and the version starts
                            // at the last 'v'. For example, "App.exe:v1.2.3" gives "App.exe" and
                            // "v1.2.3".
                            string exe = str.Substring(0, str.LastIndexOf(":"));
                            int indexofV = str.LastIndexOf("v");
                            // String.Equals is case-sensitive and ordinal, so the name must match
                            // exeName exactly.
                            if (String.Equals(exe, exeName))
                            {
                                // Lines for this exe that are not newer are skipped, and the scan
                                // goes on to the next line.
                                if (IsNewerVersion(str.Substring(indexofV), softVer))
                                {
                                    DialogResult answer = MessageBox.Show("发现新版本软件" + str.Substring(indexofV) + "，是否更新软件！", "软件更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (answer == DialogResult.Yes)
                                    {
                                        haveNew = true;
                                        // Stops reading at the first newer entry the user accepts.
                                        // The using block then closes the file before the download
                                        // starts.
                                        break;
                                    }
                                    else
                                        return;
                                }
                            }
                        }

                    }
                }

                if (haveNew)
                {
                    //  本次要下载的文件的完整路径
                    string exeUrl = url + "/soft/" + exeName;
                    //本地临时存储地址
                    string tempPath = System.IO.Path.GetTempPath() + exeName;
                    // Hands the remote exe URL and a temp path with the same file name to
                    // DownLoadForm, shown modally.
                    DownLoadForm f = new DownLoadForm(exeUrl, tempPath);
                    f.ShowDialog();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Manual update check. It works like AutoCheckUpdate, but takes the base URL from
        /// ReadConfigUrl and reports every outcome to the user. Up to date, no matching entry and
        /// failure each get their own message.
        /// </summary>
        private void 本软件升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string targetFile;
            string tempVerFile = System.IO.Path.GetTempPath() + "verSoft.cfg";

            string url = ReadConfigUrl();

            targetFile = url + "/soft/verSoft.cfg";
            //如果是https网址时要加上这几句
            if (targetFile.Contains("https"))
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            try
            {
                bool haveNew = false;
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                wc.DownloadFile(targetFile, tempVerFile);
                using (StreamReader sr = new StreamReader(tempVerFile))
                {
                    while (!sr.EndOfStream)
                    {
                        string str = sr.ReadLine().Trim();
                        if (str != "" && str.Contains(":") && str.Contains("v"))
                        {
                            string exe = str.Substring(0, str.LastIndexOf(":"));
                            int indexofV = str.LastIndexOf("v");
                            if (String.Equals(exe, exeName))
                            {
                                // The first line naming this exe decides the result: newer prompts
                                // the user, and otherwise the user is told the software is current
                                // and the method returns.
                                if (IsNewerVersion(str.Substring(indexofV), softVer))
                                {
                                    DialogResult answer = MessageBox.Show("发现新版本软件" + str.Substring(indexofV) + "，是否更新软件！", "软件更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (answer == DialogResult.Yes)
                                    {
                                        haveNew = true;
                                        break;
                                    }
                                    else
                                        return;
                                }
                                else
                                {
                                    MessageBox.Show("软件已经是最新版本！", "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }

                    }
                }

                // haveNew is false here only when no line matched exeName, because every other
                // path has already returned.
                if (haveNew)
                {
                    //  本次要下载的文件的完整路径
                    string exeUrl = url + "/soft/" + exeName;
                    //本地临时存储地址
                    string tempPath = System.IO.Path.GetTempPath() + PublicData.exeName;
                    // The download target is built from PublicData.exeName, while the URL and the
                    // version match use exeName.
                    DownLoadForm f = new DownLoadForm(exeUrl, tempPath);
                    f.ShowDialog();
                }
                else
                    MessageBox.Show("没有可用更新！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Download, file, parse and comparison errors all end up here and are shown to the
                // user with the exception's message.
                MessageBox.Show("检查更新失败：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Thin wrapper so that static code can get the configured update base URL from
        /// URL.ReadSetUrl.
        /// </summary>
        public static string ReadConfigUrl()
        {
            return URL.ReadSetUrl();
        }

        /// <summary>
        /// Writes one line in the name:version form that the update checks parse. The relative path
        /// is resolved against the current working directory, three levels up, and any existing
        /// file is overwritten.
        /// </summary>
        public void WriteNameAndVerToFile()
        {
            using (StreamWriter sw = new StreamWriter(@".\..\..\..\" + exeName + ".txt"))
            {
                sw.WriteLine(exeName + ":" + softVer);
            }
        }

        /// <summary>
        /// Opens a fixed update web page through Process.Start, which hands it to the system's
        /// default handler.
        /// </summary>
        private void toolStripStatusLabel_Link_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://update.example/update");
        }

        /// <summary>
        /// Shows the Server settings dialog modally. Its result is not used here; the manual update
        /// check reads the URL again each time through ReadConfigUrl.
        /// </summary>
        private void 升级网址设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Server newserver = new Server();
            newserver.ShowDialog();
        }

        /// <summary>
        /// Standard Form disposal: when disposing is true, the designer's components container is
        /// released, and then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
