// Stand-in for the Microsoft Excel automation library (Microsoft.Office.Interop.Excel): a range of
// cells and the parts of it the program sets (value, font, fill, borders, alignment, merge, sizes).
using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A rectangle of cells on one sheet, from (Row, Column) to its last row and column.
    /// </summary>
    public class Range
    {
        private Worksheet sheet;
        private int row;
        private int column;
        private int lastRow;
        private int lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        internal int Row
        {
            get
            {
                return row;
            }
        }

        internal int Column
        {
            get
            {
                return column;
            }
        }

        internal int LastRow
        {
            get
            {
                return lastRow;
            }
        }

        internal int LastColumn
        {
            get
            {
                return lastColumn;
            }
        }

        internal Worksheet Sheet
        {
            get
            {
                return sheet;
            }
        }

        /// <summary>
        /// One cell, counted 1-based from this range's top-left cell.
        /// </summary>
        public Range this[int rowIndex, int columnIndex]
        {
            get
            {
                return new Range(sheet, row + rowIndex - 1, column + columnIndex - 1, row + rowIndex - 1, column + columnIndex - 1);
            }
        }

        /// <summary>
        /// The top-left cell's value; setting it sets every cell of the range.
        /// </summary>
        public object Value
        {
            get
            {
                CellData cell = sheet.FindCell(row, column);
                return cell == null ? null : cell.Value;
            }

            set
            {
                Each(cell => cell.Value = value);
            }
        }

        public XlHAlign HorizontalAlignment
        {
            get
            {
                CellData cell = sheet.FindCell(row, column);
                return cell == null || cell.HorizontalAlignment == null ? XlHAlign.xlHAlignGeneral : cell.HorizontalAlignment.Value;
            }

            set
            {
                Each(cell => cell.HorizontalAlignment = value);
            }
        }

        /// <summary>
        /// Width of the first column; setting it sets every column of the range.
        /// </summary>
        public double ColumnWidth
        {
            get
            {
                return sheet.GetColumnWidth(column);
            }

            set
            {
                for (int c = column; c <= lastColumn; c++)
                {
                    sheet.SetColumnWidth(c, value);
                }
                sheet.Changed();
            }
        }

        /// <summary>
        /// Height of the first row; setting it sets every row of the range.
        /// </summary>
        public double RowHeight
        {
            get
            {
                return sheet.GetRowHeight(row);
            }

            set
            {
                for (int r = row; r <= lastRow; r++)
                {
                    sheet.SetRowHeight(r, value);
                }
                sheet.Changed();
            }
        }

        public Font Font
        {
            get
            {
                return new Font(this);
            }
        }

        public Interior Interior
        {
            get
            {
                return new Interior(this);
            }
        }

        public Borders Borders
        {
            get
            {
                return new Borders(this);
            }
        }

        /// <summary>
        /// The whole rows this range lies in.
        /// </summary>
        public Range EntireRow
        {
            get
            {
                return new Range(sheet, row, 1, lastRow, Worksheet.MaxColumn);
            }
        }

        /// <summary>
        /// Merges the range into one cell that keeps the top-left value.
        /// </summary>
        public void Merge()
        {
            sheet.Merge(row, column, lastRow, lastColumn);
            sheet.Changed();
        }

        /// <summary>
        /// Inserts as many empty rows as the range has, above it; what was there moves down.
        /// </summary>
        public void Insert()
        {
            sheet.InsertRows(row, lastRow - row + 1);
            sheet.Changed();
        }

        internal CellData First()
        {
            return sheet.FindCell(row, column);
        }

        internal void Each(Action<CellData> set)
        {
            for (int r = row; r <= lastRow; r++)
            {
                for (int c = column; c <= lastColumn; c++)
                {
                    set(sheet.Cell(r, c));
                }
            }
            sheet.Changed();
        }
    }

    /// <summary>
    /// The font of a range's cells.
    /// </summary>
    public class Font
    {
        private Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public string Name
        {
            get
            {
                CellData cell = range.First();
                return cell == null ? null : cell.FontName;
            }

            set
            {
                range.Each(cell => cell.FontName = value);
            }
        }

        public double Size
        {
            get
            {
                CellData cell = range.First();
                return cell == null ? 0 : cell.FontSize;
            }

            set
            {
                range.Each(cell => cell.FontSize = value);
            }
        }

        public bool Bold
        {
            get
            {
                CellData cell = range.First();
                return cell != null && cell.Bold;
            }

            set
            {
                range.Each(cell => cell.Bold = value);
            }
        }

        public XlRgbColor Color
        {
            get
            {
                CellData cell = range.First();
                return cell == null || cell.FontColor == null ? XlRgbColor.rgbBlack : cell.FontColor.Value;
            }

            set
            {
                range.Each(cell => cell.FontColor = value);
            }
        }
    }

    /// <summary>
    /// The fill of a range's cells.
    /// </summary>
    public class Interior
    {
        private Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public XlRgbColor Color
        {
            get
            {
                CellData cell = range.First();
                return cell == null || cell.Fill == null ? 0 : cell.Fill.Value;
            }

            set
            {
                range.Each(cell => cell.Fill = value);
            }
        }
    }

    /// <summary>
    /// The borders around each of a range's cells.
    /// </summary>
    public class Borders
    {
        private Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public XlLineStyle LineStyle
        {
            get
            {
                CellData cell = range.First();
                return cell == null || cell.Border == null ? XlLineStyle.xlLineStyleNone : cell.Border.Value;
            }

            set
            {
                range.Each(cell => cell.Border = value);
            }
        }
    }
}
