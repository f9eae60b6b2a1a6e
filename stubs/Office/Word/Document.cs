// Stand-in for the Microsoft Word automation library (Microsoft.Office.Interop.Word): a document as
// a list of paragraphs (a paragraph may hold a table or pictures), ranges over a paragraph or a
// table cell, and the plain-text copy kept in the temp folder while Word is visible.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// One document.
    /// </summary>
    public class Document
    {
        private static int copyCount = 0;

        private Application _application;
        private string _name;
        private List<Paragraph> paragraphs = new List<Paragraph>();
        private Tables _tables;
        private InlineShapes _inlineShapes;
        private string copyPath;

        internal Document(Application application, string name)
        {
            _application = application;
            _name = name;
            _tables = new Tables(this);
            _inlineShapes = new InlineShapes(this);
            paragraphs.Add(new Paragraph(this));
        }

        public Paragraphs Paragraphs
        {
            get
            {
                return new Paragraphs(paragraphs);
            }
        }

        public Tables Tables
        {
            get
            {
                return _tables;
            }
        }

        public InlineShapes InlineShapes
        {
            get
            {
                return _inlineShapes;
            }
        }

        internal void InsertParagraphAfter(Paragraph paragraph)
        {
            paragraphs.Insert(paragraphs.IndexOf(paragraph) + 1, new Paragraph(this));
            Changed();
        }

        /// <summary>
        /// Rewrites the text copy when Word is visible. The copy's path is chosen and printed the
        /// first time.
        /// </summary>
        internal void Changed()
        {
            if (!_application.Visible)
            {
                return;
            }
            bool first = copyPath == null;
            if (first)
            {
                int n = Interlocked.Increment(ref copyCount);
                copyPath = Path.Combine(Path.GetTempPath(), "Word-" + System.Diagnostics.Process.GetCurrentProcess().Id + "-" + n + "-" + _name + ".txt");
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Word document " + _name);
            sb.AppendLine("(plain-text copy kept by the Word stand-in: paragraphs; tables row by row, cells split by \" | \"; pictures saved beside this file)");
            sb.AppendLine();
            foreach (Paragraph paragraph in paragraphs)
            {
                paragraph.Write(sb);
            }
            File.WriteAllText(copyPath, sb.ToString(), new UTF8Encoding(false));
            if (first)
            {
                Console.WriteLine("Word (stand-in) document " + _name + ": " + copyPath);
            }
        }

        /// <summary>
        /// Where a picture of this document is saved beside the text copy.
        /// </summary>
        internal string PicturePath(InlineShape shape)
        {
            return Path.ChangeExtension(copyPath, null) + "-picture" + shape.Number + Path.GetExtension(shape.FileName);
        }
    }

    /// <summary>
    /// The paragraphs of a document.
    /// </summary>
    public class Paragraphs
    {
        private List<Paragraph> list;

        internal Paragraphs(List<Paragraph> list)
        {
            this.list = list;
        }

        public Paragraph Last
        {
            get
            {
                return list[list.Count - 1];
            }
        }
    }

    /// <summary>
    /// Text with one font: a paragraph of the document or a table cell.
    /// </summary>
    internal abstract class TextBlock
    {
        public Document Document;
        public string Text = "";
        public float FontSize;
        public bool Bold;

        public abstract void InsertParagraphAfter();

        public string Format()
        {
            List<string> parts = new List<string>();
            if (FontSize != 0) parts.Add("size=" + FontSize);
            if (Bold) parts.Add("bold");
            return parts.Count == 0 ? "" : "\t[" + string.Join(" ", parts) + "]";
        }
    }

    /// <summary>
    /// One paragraph: text, or a table, and any pictures placed in it.
    /// </summary>
    public class Paragraph
    {
        private Block block;
        private Table table;
        private List<InlineShape> pictures = new List<InlineShape>();

        internal Paragraph(Document document)
        {
            block = new Block(this);
            block.Document = document;
        }

        public Range Range
        {
            get
            {
                return new Range(block);
            }
        }

        /// <summary>
        /// The table this paragraph holds, or null.
        /// </summary>
        internal Table Table
        {
            get
            {
                return table;
            }

            set
            {
                table = value;
            }
        }

        internal List<InlineShape> Pictures
        {
            get
            {
                return pictures;
            }
        }

        internal void Write(StringBuilder sb)
        {
            if (table != null)
            {
                table.Write(sb);
            }
            else if (block.Text != "" || pictures.Count == 0)
            {
                sb.AppendLine(block.Text + block.Format());
            }
            foreach (InlineShape shape in pictures)
            {
                shape.Write(sb);
            }
        }

        internal class Block : TextBlock
        {
            public Paragraph Paragraph;

            public Block(Paragraph paragraph)
            {
                Paragraph = paragraph;
            }

            public override void InsertParagraphAfter()
            {
                Document.InsertParagraphAfter(Paragraph);
            }
        }
    }

    /// <summary>
    /// The text of a paragraph or of a table cell.
    /// </summary>
    public class Range
    {
        private TextBlock block;

        internal Range(TextBlock block)
        {
            this.block = block;
        }

        internal TextBlock Block
        {
            get
            {
                return block;
            }
        }

        public string Text
        {
            get
            {
                return block.Text;
            }

            set
            {
                block.Text = value;
                block.Document.Changed();
            }
        }

        public Font Font
        {
            get
            {
                return new Font(block);
            }
        }

        /// <summary>
        /// A new empty paragraph after this one (in a cell: a paragraph mark at the end of its text).
        /// </summary>
        public void InsertParagraphAfter()
        {
            block.InsertParagraphAfter();
        }
    }

    /// <summary>
    /// The font of a range's text.
    /// </summary>
    public class Font
    {
        private TextBlock block;

        internal Font(TextBlock block)
        {
            this.block = block;
        }

        public float Size
        {
            get
            {
                return block.FontSize;
            }

            set
            {
                block.FontSize = value;
                block.Document.Changed();
            }
        }

        public bool Bold
        {
            get
            {
                return block.Bold;
            }

            set
            {
                block.Bold = value;
                block.Document.Changed();
            }
        }
    }
}
