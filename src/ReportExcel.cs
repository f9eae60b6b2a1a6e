using Excel = Microsoft.Office.Interop.Excel;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// The program's wrapper over Excel automation for the Excel reports: one running Excel with one
    /// workbook, addressed by sheet name and 1-based rows and columns.
    /// </summary>
    public class ReportExcel
    {
        private Excel.Application app;
        private Excel.Workbook workbook;

        /// <summary>
        /// Starts Excel with a new workbook (first sheet "Sheet1") and shows it.
        /// </summary>
        public void CreateNewExcel()
        {
            app = new Excel.Application();
            workbook = app.Workbooks.Add();
            app.Visible = true;
        }

        /// <summary>
        /// Adds a sheet after the last one and names it.
        /// </summary>
        public void AddSheet(string sheetName)
        {
            Excel.Worksheet sheet = workbook.Worksheets.Add();
            sheet.Name = sheetName;
        }

        public void DelSheet(string sheetName)
        {
            workbook.Worksheets[sheetName].Delete();
        }

        public void ReNameSheet(string oldSheetName, string newSheetName)
        {
            workbook.Worksheets[oldSheetName].Name = newSheetName;
        }

        public void SetCellValue(string sheetName, int row, int column, string value)
        {
            GetRange(sheetName, row, column, row, column).Value = value;
        }

        public void SetCellValue(string sheetName, int row, int column, int value)
        {
            GetRange(sheetName, row, column, row, column).Value = value;
        }

        public void SetCellColumnWidth(string sheetName, int startColumn, int endColumn, int width)
        {
            GetRange(sheetName, 1, startColumn, 1, endColumn).ColumnWidth = width;
        }

        public void SetCellRowHeight(string sheetName, int startRow, int endRow, int height)
        {
            GetRange(sheetName, startRow, 1, endRow, 1).RowHeight = height;
        }

        /// <summary>
        /// Font size, name, colour and boldness and the horizontal alignment of a block of cells.
        /// </summary>
        public void SetCellProperty(string sheetName, int startRow, int startColumn, int endRow, int endColumn, int size, string fontName, Excel.XlRgbColor color, Excel.XlHAlign align, bool bold)
        {
            Excel.Range range = GetRange(sheetName, startRow, startColumn, endRow, endColumn);
            range.Font.Size = size;
            range.Font.Name = fontName;
            range.Font.Color = color;
            range.Font.Bold = bold;
            range.HorizontalAlignment = align;
        }

        public void SetCellBackColor(string sheetName, int startRow, int startColumn, int endRow, int endColumn, Excel.XlRgbColor color)
        {
            GetRange(sheetName, startRow, startColumn, endRow, endColumn).Interior.Color = color;
        }

        public void SetCellAlign(string sheetName, int startRow, int startColumn, int endRow, int endColumn, Excel.XlHAlign align)
        {
            GetRange(sheetName, startRow, startColumn, endRow, endColumn).HorizontalAlignment = align;
        }

        /// <summary>
        /// Draws a thin line around every cell of the block.
        /// </summary>
        public void SetCellBorders(string sheetName, int startRow, int startColumn, int endRow, int endColumn)
        {
            GetRange(sheetName, startRow, startColumn, endRow, endColumn).Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
        }

        public void UniteCells(string sheetName, int startRow, int startColumn, int endRow, int endColumn)
        {
            GetRange(sheetName, startRow, startColumn, endRow, endColumn).Merge();
        }

        /// <summary>
        /// Inserts an empty row above row; the rows from there down move one row lower.
        /// </summary>
        public void InsertRows(string sheetName, int row)
        {
            GetRange(sheetName, row, 1, row, 1).EntireRow.Insert();
        }

        private Excel.Range GetRange(string sheetName, int startRow, int startColumn, int endRow, int endColumn)
        {
            Excel.Worksheet sheet = workbook.Worksheets[sheetName];
            return sheet.Range(sheet.Cells[startRow, startColumn], sheet.Cells[endRow, endColumn]);
        }
    }
}
