// Stand-in for the Microsoft Word automation library (Microsoft.Office.Interop.Word): pictures
// placed in the text of a document.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The pictures of a document, numbered in the order they were added.
    /// </summary>
    public class InlineShapes
    {
        private Document document;
        private List<InlineShape> list = new List<InlineShape>();

        internal InlineShapes(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Places a copy of the picture file at the end of the range's paragraph. The document
        /// keeps the picture itself, so the file may be deleted afterwards.
        /// </summary>
        public InlineShape AddPicture(string fileName, Range range)
        {
            Paragraph paragraph = ((Paragraph.Block)range.Block).Paragraph;
            InlineShape shape = new InlineShape(document, list.Count + 1, fileName);
            list.Add(shape);
            paragraph.Pictures.Add(shape);
            document.Changed();
            return shape;
        }
    }

    /// <summary>
    /// One picture: the bytes of the file it was made from and its size in pixels.
    /// </summary>
    public class InlineShape
    {
        private Document document;
        private int number;
        private string fileName;
        private byte[] data;
        private int width;
        private int height;
        private string savedPath;

        internal InlineShape(Document document, int number, string fileName)
        {
            this.document = document;
            this.number = number;
            this.fileName = fileName;
            data = File.ReadAllBytes(fileName);
            using (Image image = Image.FromStream(new MemoryStream(data)))
            {
                width = image.Width;
                height = image.Height;
            }
        }

        internal int Number
        {
            get
            {
                return number;
            }
        }

        internal string FileName
        {
            get
            {
                return fileName;
            }
        }

        internal int Width
        {
            get
            {
                return width;
            }
        }

        internal int Height
        {
            get
            {
                return height;
            }
        }

        /// <summary>
        /// Saves the picture beside the text copy (once) and names it there.
        /// </summary>
        internal void Write(StringBuilder sb)
        {
            if (savedPath == null)
            {
                savedPath = document.PicturePath(this);
                File.WriteAllBytes(savedPath, data);
            }
            sb.AppendLine("[picture " + number + ": " + width + "x" + height + ", " + savedPath + "]");
        }
    }
}
