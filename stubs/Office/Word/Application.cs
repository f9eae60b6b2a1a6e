// Stand-in for the Microsoft Word automation library (Microsoft.Office.Interop.Word): the
// Application object and its documents. Word is not on this machine and no package registry serves
// it. This library keeps what the program's wordReportSetForm tells it (paragraphs, tables,
// pictures) and, while Visible, rewrites <temp folder>/Word-<process>-<n>-<document>.txt after every
// change (pictures beside it), printing that path once.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// One running Word: its documents and whether it is shown to the user.
    /// </summary>
    public class Application
    {
        private bool _visible;
        private Documents _documents;

        public Application()
        {
            _documents = new Documents(this);
        }

        /// <summary>
        /// Showing Word writes the text copy of every open document; from then on each change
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
                    foreach (Document doc in _documents.List)
                    {
                        doc.Changed();
                    }
                }
            }
        }

        public Documents Documents
        {
            get
            {
                return _documents;
            }
        }
    }

    /// <summary>
    /// The open documents of one Application.
    /// </summary>
    public class Documents
    {
        private Application _application;
        private List<Document> _list = new List<Document>();

        internal Documents(Application application)
        {
            _application = application;
        }

        internal List<Document> List
        {
            get
            {
                return _list;
            }
        }

        /// <summary>
        /// A new document "DocumentN" holding one empty paragraph.
        /// </summary>
        public Document Add()
        {
            Document doc = new Document(_application, "Document" + (_list.Count + 1));
            _list.Add(doc);
            doc.Changed();
            return doc;
        }
    }
}
