/*
 * btnCreate_Click starts Word, writes a title from the typed project name, then works through the
 * twelve checked lists one type after another. Image and plane records go through
 * WriteImageRecord, which also adds a top-view bitmap, and all others go straight to WriteRecord,
 * which writes the record's header lines, one or two tables through AddTable and a pass rate from
 * PassCount. Every write appends at the document's last paragraph through AddParagraph, so the
 * order of calls is the order of the report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// 生成Word报告：输入工程名称后，把树中勾选的构件（ImportWordData的各个列表）写进一个新的Word文档。
    /// </summary>
    public partial class wordReportSetForm : Form
    {
        /// <summary>
        /// Each header fixes the column count of its tables: AddTable makes head.Length columns and
        /// reads that many entries from every row, so a row built with fewer strings than its
        /// header would fail.
        /// </summary>
        private static readonly string[] headPoint = { "序号", "厚度", "位置", "合格" };
        private static readonly string[] headJGJ = { "序号", "厚度1", "厚度2", "平均" };
        private static readonly string[] headThick = { "序号", "厚度" };
        private static readonly string[] headDiam = { "序号", "直径", "厚度" };

        public wordReportSetForm()
        {
            InitializeComponent();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Word stays hidden while the document is built and is shown only after every record
            // has been written.
            Word.Application app = new Word.Application();
            Word.Document doc = app.Documents.Add();
            Word.Range title = AddParagraph(doc, txtProjectName.Text + "钢筋检测报告");
            title.Font.Size = 16;
            title.Font.Bold = true;

            // 按树中的顺序写入各类构件
            foreach (DataNormal dn in ImportWordData.lsNormalChecked)
                WriteRecord(doc, dn, headPoint, PointRows(dn.PointList), null);
            foreach (DataJGJ dj in ImportWordData.lsJGJChecked)
                WriteRecord(doc, dj, headJGJ, dj.PointJGJList.Select((p, i) => new string[] { (i + 1).ToString(), p.Thick1.ToString(), p.Thick2.ToString(), p.Thick.ToString() }).ToList(), null);
            foreach (DataGrid dg in ImportWordData.lsGridChecked)
                WriteRecord(doc, dg, headPoint, PointRows(dg.PointList), PointRows(dg.PointListY));
            foreach (DataProfile dp in ImportWordData.lsProfileChecked)
                WriteRecord(doc, dp, headPoint, PointRows(dp.PointList), null);
            foreach (DataSignal ds in ImportWordData.lsSignalChecked)
                WriteRecord(doc, ds, headPoint, PointRows(ds.PointList), null);
            foreach (DataImage di in ImportWordData.lsImageChecked)
                WriteImageRecord(doc, di);
            foreach (DataThick dt in ImportWordData.lsThickChecked)
                WriteRecord(doc, dt, headThick, dt.PointList.Select((p, i) => new string[] { (i + 1).ToString(), p.Thick.ToString() }).ToList(), null);
            foreach (DataDiam dd in ImportWordData.lsDiamChecked)
                WriteRecord(doc, dd, headDiam, dd.PointList.Select((p, i) => new string[] { (i + 1).ToString(), p.Position.ToString(), p.Thick.ToString() }).ToList(), null);
            foreach (DataLine dl in ImportWordData.lsLineChecked)
                WriteRecord(doc, dl, headPoint, PointRows(dl.PointList), null);
            foreach (DataGridC dgc in ImportWordData.lsGridCChecked)
                WriteRecord(doc, dgc, headPoint, PointRows(dgc.PointList), PointRows(dgc.PointListY));
            foreach (DataProfileC dpc in ImportWordData.lsProfileCChecked)
                WriteRecord(doc, dpc, headPoint, PointRows(dpc.PointList), null);
            foreach (DataPlane dpl in ImportWordData.lsPlaneChecked)
                WriteImageRecord(doc, dpl);

            app.Visible = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 构件的名称、扫描类型、构件类型、设计厚度和检测日期，测点表格（有Y方向数据时X、Y各一张），合格率
        /// </summary>
        private void WriteRecord(Word.Document doc, DataNormal dn, string[] head, List<string[]> rows, List<string[]> rowsY)
        {
            AddParagraph(doc, dn.Name).Font.Bold = true;
            AddParagraph(doc, "扫描类型：" + dn.ScanType + "    构件类型：" + dn.Type);
            AddParagraph(doc, "设计厚度(mm)：" + dn.SetThick + "    检测日期：" + dn.TestDate);
            if (rowsY != null)
            {
                AddParagraph(doc, "X方向数据");
            }
            AddTable(doc, head, rows);
            if (rowsY != null)
            {
                AddParagraph(doc, "Y方向数据");
                AddTable(doc, head, rowsY);
            }
            // 合格率按X方向测点计算
            if (rows.Count > 0)
            {
                AddParagraph(doc, (rowsY != null ? "X方向合格率：" : "合格率：") + (Convert.ToDouble(PassCount(dn)) / rows.Count * 100).ToString("0.00") + "%");
            }
        }

        /// <summary>
        /// X方向合格的测点数(NumPass只在构件显示时更新，这里按测点的合格标记计数)
        /// </summary>
        private static int PassCount(DataNormal dn)
        {
            // Each record type keeps its points in a different list: JGJ records in PointJGJList,
            // image records (plane records as well, since WriteImageRecord passes them here)
            // flattened from their rows, and the rest in PointList, so the count covers the same
            // points that form the table rows.
            DataJGJ dj = dn as DataJGJ;
            if (dj != null)
            {
                return dj.PointJGJList.Count(p => p.Qualified == 1);
            }
            DataImage di = dn as DataImage;
            List<PointInfo> lp = di != null ? di.PointsRowList.SelectMany(r => r.PointList).ToList() : dn.PointList;
            return lp.Count(p => p.Qualified == 1);
        }

        /// <summary>
        /// 图像扫描和平面测试：各行的测点按X、Y方向写入，再插入俯视图
        /// </summary>
        private void WriteImageRecord(Word.Document doc, DataImage di)
        {
            WriteRecord(doc, di, headPoint, PointRows(di.PointsRowList.SelectMany(r => r.PointList).ToList()), PointRows(di.PointsRowListY.SelectMany(r => r.PointList).ToList()));
            // The bitmap gets a fixed name in the temp folder; AddPicture embeds it rather than
            // linking by default, so deleting the file afterwards leaves the picture in place.
            // Rows of both directions are drawn together.
            string bmpPath = Path.Combine(Path.GetTempPath(), "topView.bmp");
            DrawProfileMap.SaveTopViewToBmp(di.PointsRowList.Concat(di.PointsRowListY).ToList(), di.Area_Id + 2, (int)eReinforceDirect.AllTwo, bmpPath);
            AddParagraph(doc, "俯视图");
            doc.InlineShapes.AddPicture(bmpPath, doc.Paragraphs.Last.Range);
            // The new paragraph after the picture makes the next AddParagraph write below it
            // instead of replacing the paragraph that holds the picture.
            doc.Paragraphs.Last.Range.InsertParagraphAfter();
            File.Delete(bmpPath);
        }

        private static List<string[]> PointRows(List<PointInfo> lp)
        {
            // Any Qualified value other than 1 prints 否.
            return lp.Select((p, i) => new string[] { (i + 1).ToString(), p.Thick.ToString(), p.Position.ToString(), p.Qualified == 1 ? "是" : "否" }).ToList();
        }

        /// <summary>
        /// 在文档末尾写一段文字，返回这段文字的范围
        /// </summary>
        private static Word.Range AddParagraph(Word.Document doc, string text)
        {
            Word.Range range = doc.Paragraphs.Last.Range;
            range.Text = text;
            // The paragraph mark added after the text becomes the new empty last paragraph, so the
            // next write lands after this one, while the returned range still covers this text for
            // formatting such as the title's font.
            range.InsertParagraphAfter();
            return range;
        }

        /// <summary>
        /// 在文档末尾加一张表：第一行为表头，其后每行一个测点
        /// </summary>
        private static void AddTable(Word.Document doc, string[] head, List<string[]> rows)
        {
            // One header row plus one row per point: 3 points under 4 headers give a 4×4 table
            // with the points in rows 2 to 4, since Cell indices start at 1; with no points only
            // the header row is made.
            Word.Table table = doc.Tables.Add(doc.Paragraphs.Last.Range, rows.Count + 1, head.Length);
            for (int c = 0; c < head.Length; c++)
            {
                table.Cell(1, c + 1).Range.Text = head[c];
            }
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < head.Length; c++)
                {
                    table.Cell(r + 2, c + 1).Range.Text = rows[r][c];
                }
            }
        }
    }
}
