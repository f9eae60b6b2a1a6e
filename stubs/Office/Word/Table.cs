// Stand-in for the Microsoft Word automation library (Microsoft.Office.Interop.Word): tables of a
// document and their cells.
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The tables of a document, numbered in the order they were added.
    /// </summary>
    public class Tables
    {
        private Document document;
        private List<Table> list = new List<Table>();

        internal Tables(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// An empty table of numRows by numColumns in place of the range's paragraph; a new empty
        /// paragraph follows it.
        /// </summary>
        public Table Add(Range range, int numRows, int numColumns)
        {
            Paragraph paragraph = ((Paragraph.Block)range.Block).Paragraph;
            Table table = new Table(document, list.Count + 1, numRows, numColumns);
            list.Add(table);
            paragraph.Table = table;
            document.InsertParagraphAfter(paragraph);
            return table;
        }
    }

    /// <summary>
    /// A table: rows of cells.
    /// </summary>
    public class Table
    {
        private int number;
        private Cell[,] cells;

        internal Table(Document document, int number, int numRows, int numColumns)
        {
            this.number = number;
            cells = new Cell[numRows, numColumns];
            for (int r = 0; r < numRows; r++)
            {
                for (int c = 0; c < numColumns; c++)
                {
                    cells[r, c] = new Cell(document);
                }
            }
        }

        internal int RowsCount
        {
            get
            {
                return cells.GetLength(0);
            }
        }

        internal int ColumnsCount
        {
            get
            {
                return cells.GetLength(1);
            }
        }

        /// <summary>
        /// The cell at a 1-based row and column.
        /// </summary>
        public Cell Cell(int row, int column)
        {
            return cells[row - 1, column - 1];
        }

        internal void Write(StringBuilder sb)
        {
            sb.AppendLine("[table " + number + ": " + RowsCount + " rows x " + ColumnsCount + " columns]");
            for (int r = 0; r < RowsCount; r++)
            {
                List<string> row = new List<string>();
                for (int c = 0; c < ColumnsCount; c++)
                {
                    row.Add(cells[r, c].Range.Text);
                }
                sb.AppendLine(string.Join(" | ", row));
            }
            sb.AppendLine("[end of table " + number + "]");
        }
    }

    /// <summary>
    /// One table cell.
    /// </summary>
    public class Cell
    {
        private Block block;

        internal Cell(Document document)
        {
            block = new Block();
            block.Document = document;
        }

        public Range Range
        {
            get
            {
                return new Range(block);
            }
        }

        private class Block : TextBlock
        {
            public override void InsertParagraphAfter()
            {
                Text += "\r";
                Document.Changed();
            }
        }
    }
}
