// Stand-in for the Microsoft Excel automation library (Microsoft.Office.Interop.Excel): a worksheet,
// which keeps its cells (value and format), merged areas, column widths and row heights.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One worksheet. Rows and columns are 1-based.
    /// </summary>
    public class Worksheet
    {
        internal const int MaxRow = 1048576;
        internal const int MaxColumn = 16384;

        private Workbook _workbook;
        private string _name;
        private Dictionary<long, CellData> cells = new Dictionary<long, CellData>();
        private List<int[]> merges = new List<int[]>();
        private SortedDictionary<int, double> columnWidths = new SortedDictionary<int, double>();
        private SortedDictionary<int, double> rowHeights = new SortedDictionary<int, double>();
        private string text;

        internal Worksheet(Workbook workbook, string name)
        {
            _workbook = workbook;
            _name = name;
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Any name is taken here, unlike Excel, which throws on a sheet name longer than
                // 31 characters, with characters such as / or ?, or already used in the workbook.
                _name = value;
                Changed();
            }
        }

        /// <summary>
        /// All cells of the sheet; Cells[row, column] is one cell.
        /// </summary>
        public Range Cells
        {
            get
            {
                return new Range(this, 1, 1, MaxRow, MaxColumn);
            }
        }

        /// <summary>
        /// The smallest range holding both cells.
        /// </summary>
        public Range Range(Range cell1, Range cell2)
        {
            return new Range(this, System.Math.Min(cell1.Row, cell2.Row), System.Math.Min(cell1.Column, cell2.Column),
                System.Math.Max(cell1.LastRow, cell2.LastRow), System.Math.Max(cell1.LastColumn, cell2.LastColumn));
        }

        public void Delete()
        {
            // Removes the sheet with no check, unlike Excel, which refuses to delete the only
            // visible sheet of a workbook.
            _workbook.Worksheets.Remove(this);
        }

        internal CellData Cell(int row, int column)
        {
            CellData cell;
            if (!cells.TryGetValue(Key(row, column), out cell))
            {
                cell = new CellData();
                cells.Add(Key(row, column), cell);
            }
            return cell;
        }

        internal CellData FindCell(int row, int column)
        {
            CellData cell;
            cells.TryGetValue(Key(row, column), out cell);
            return cell;
        }

        internal void Merge(int row, int column, int lastRow, int lastColumn)
        {
            // Merging keeps only the top-left value, as Excel does.
            foreach (long key in cells.Keys.ToList())
            {
                int r = (int)(key / (MaxColumn + 1)), c = (int)(key % (MaxColumn + 1));
                if (r >= row && r <= lastRow && c >= column && c <= lastColumn && (r != row || c != column))
                {
                    cells[key].Value = null;
                }
            }
            merges.Add(new int[] { row, column, lastRow, lastColumn });
        }

        internal void SetColumnWidth(int column, double width)
        {
            columnWidths[column] = width;
        }

        internal double GetColumnWidth(int column)
        {
            double width;
            return columnWidths.TryGetValue(column, out width) ? width : 8.43;
        }

        internal void SetRowHeight(int row, double height)
        {
            rowHeights[row] = height;
        }

        internal double GetRowHeight(int row)
        {
            double height;
            return rowHeights.TryGetValue(row, out height) ? height : 13.5;
        }

        /// <summary>
        /// Inserts count empty rows above row: cells, merged areas and row heights below move down.
        /// </summary>
        internal void InsertRows(int row, int count)
        {
            Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
            foreach (KeyValuePair<long, CellData> pair in cells)
            {
                int r = (int)(pair.Key / (MaxColumn + 1)), c = (int)(pair.Key % (MaxColumn + 1));
                moved.Add(r >= row ? Key(r + count, c) : pair.Key, pair.Value);
            }
            cells = moved;
            foreach (int[] m in merges)
            {
                if (m[0] >= row)
                {
                    m[0] += count;
                }
                if (m[2] >= row)
                {
                    m[2] += count;
                }
            }
            SortedDictionary<int, double> heights = new SortedDictionary<int, double>();
            foreach (KeyValuePair<int, double> pair in rowHeights)
            {
                heights.Add(pair.Key >= row ? pair.Key + count : pair.Key, pair.Value);
            }
            rowHeights = heights;
        }

        internal void Changed()
        {
            text = null;
            _workbook.Changed();
        }

        /// <summary>
        /// This sheet in the text copy.
        /// </summary>
        internal string Text()
        {
            if (text != null)
            {
                return text;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Sheet: " + _name);
            if (columnWidths.Count > 0)
            {
                sb.AppendLine("column widths: " + string.Join(" ", columnWidths.Select(p => ColumnName(p.Key) + "=" + p.Value)));
            }
            if (rowHeights.Count > 0)
            {
                sb.AppendLine("row heights: " + string.Join(" ", rowHeights.Select(p => p.Key + "=" + p.Value)));
            }
            if (merges.Count > 0)
            {
                sb.AppendLine("merged: " + string.Join(" ", merges.Select(m => Address(m[0], m[1]) + ":" + Address(m[2], m[3]))));
            }
            foreach (KeyValuePair<long, CellData> pair in cells.OrderBy(p => p.Key))
            {
                int r = (int)(pair.Key / (MaxColumn + 1)), c = (int)(pair.Key % (MaxColumn + 1));
                sb.AppendLine(Address(r, c) + "\t" + pair.Value.Value + "\t" + pair.Value.Format());
            }
            text = sb.ToString();
            return text;
        }

        internal static string Address(int row, int column)
        {
            return ColumnName(column) + row;
        }

        internal static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        private static long Key(int row, int column)
        {
            return (long)row * (MaxColumn + 1) + column;
        }
    }

    /// <summary>
    /// What one cell holds.
    /// </summary>
    internal class CellData
    {
        public object Value;
        public string FontName;
        public double FontSize;
        public bool Bold;
        public XlRgbColor? FontColor;
        public XlRgbColor? Fill;
        public XlHAlign? HorizontalAlignment;
        public XlLineStyle? Border;

        public string Format()
        {
            List<string> parts = new List<string>();
            if (FontName != null) parts.Add("font=" + FontName);
            if (FontSize != 0) parts.Add("size=" + FontSize);
            if (Bold) parts.Add("bold");
            if (FontColor != null) parts.Add("color=" + FontColor);
            if (HorizontalAlignment != null) parts.Add("align=" + HorizontalAlignment);
            if (Fill != null) parts.Add("fill=" + Fill);
            if (Border != null) parts.Add("border=" + Border);
            return string.Join(" ", parts);
        }
    }
}
