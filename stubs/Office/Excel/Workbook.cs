// Stand-in for the Microsoft Excel automation library (Microsoft.Office.Interop.Excel): a workbook,
// its sheets, and the plain-text copy of it that is kept in the temp folder while Excel is visible.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One workbook: an ordered list of worksheets.
    /// </summary>
    public class Workbook
    {
        private static int copyCount = 0;

        private Application _application;
        private string _name;
        private Sheets _worksheets;
        private string _copyPath;

        internal Workbook(Application application, string name)
        {
            _application = application;
            _name = name;
            _worksheets = new Sheets(this);
            _worksheets.Add();
        }

        public Sheets Worksheets
        {
            get
            {
                return _worksheets;
            }
        }

        /// <summary>
        /// Rewrites the text copy when Excel is visible. The copy's path is chosen and printed the
        /// first time.
        /// </summary>
        internal void Changed()
        {
            if (!_application.Visible)
            {
                return;
            }
            if (_copyPath == null)
            {
                int n = Interlocked.Increment(ref copyCount);
                _copyPath = Path.Combine(Path.GetTempPath(), "Excel-" + System.Diagnostics.Process.GetCurrentProcess().Id + "-" + n + "-" + _name + ".txt");
                WriteCopy();
                Console.WriteLine("Excel (stand-in) workbook " + _name + ": " + _copyPath);
                return;
            }
            WriteCopy();
        }

        private void WriteCopy()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Excel workbook " + _name);
            sb.AppendLine("(plain-text copy kept by the Excel stand-in: one line per cell, address TAB value TAB format)");
            foreach (Worksheet sheet in _worksheets.List)
            {
                sb.AppendLine();
                sb.Append(sheet.Text());
            }
            File.WriteAllText(_copyPath, sb.ToString(), new UTF8Encoding(false));
        }
    }

    /// <summary>
    /// The worksheets of a workbook, by name.
    /// </summary>
    public class Sheets
    {
        private Workbook _workbook;
        private List<Worksheet> _list = new List<Worksheet>();
        private int _added = 0;

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        internal List<Worksheet> List
        {
            get
            {
                return _list;
            }
        }

        /// <summary>
        /// The sheet with this name, or null.
        /// </summary>
        public Worksheet this[string name]
        {
            get
            {
                return _list.Find(s => s.Name == name);
            }
        }

        /// <summary>
        /// A new empty sheet "SheetN" after the last one.
        /// </summary>
        public Worksheet Add()
        {
            _added++;
            Worksheet sheet = new Worksheet(_workbook, "Sheet" + _added);
            _list.Add(sheet);
            _workbook.Changed();
            return sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            _list.Remove(sheet);
            _workbook.Changed();
        }
    }
}
