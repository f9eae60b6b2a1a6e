// Stand-in for the Microsoft Excel automation library (Microsoft.Office.Interop.Excel): the
// Application object, its workbooks and, while it is visible, a plain-text copy of each workbook.
// Excel is not on this machine and no package registry serves it. This library keeps what the
// program's ReportExcel tells it (sheets, cells, merges, formats) and, while Visible, rewrites
// <temp folder>/Excel-<process>-<n>-<workbook>.txt after every change, printing that path once.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One running Excel: its workbooks and whether it is shown to the user.
    /// </summary>
    public class Application
    {
        private bool _visible;
        private Workbooks _workbooks;

        public Application()
        {
            _workbooks = new Workbooks(this);
        }

        /// <summary>
        /// Showing Excel writes the text copy of every open workbook; from then on each change
        /// rewrites it.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }

            set
            {
                _visible = value;
                if (_visible)
                {
                    foreach (Workbook book in _workbooks.List)
                    {
                        book.Changed();
                    }
                }
            }
        }

        public Workbooks Workbooks
        {
            get
            {
                return _workbooks;
            }
        }
    }

    /// <summary>
    /// The open workbooks of one Application.
    /// </summary>
    public class Workbooks
    {
        private Application _application;
        private List<Workbook> _list = new List<Workbook>();

        internal Workbooks(Application application)
        {
            _application = application;
        }

        internal List<Workbook> List
        {
            get
            {
                return _list;
            }
        }

        /// <summary>
        /// A new workbook "BookN" holding one empty sheet "Sheet1".
        /// </summary>
        public Workbook Add()
        {
            Workbook book = new Workbook(_application, "Book" + (_list.Count + 1));
            _list.Add(book);
            book.Changed();
            return book;
        }
    }
}
