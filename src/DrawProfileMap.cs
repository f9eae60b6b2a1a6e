/*
 * Renders rebar cover-thickness charts and rebar grid or plan views with GDI+ into an off-screen
 * Bitmap, paints that bitmap once onto a WinForms TabPage through CreateGraphics, and, in all but
 * DrawWaveMapFromPoint and SaveTopViewToBmp, saves it to the shared static tempPath, so each call
 * overwrites the image left by the one before. The chart methods start from a nominal 923-by-545
 * layout that grows with the page, put the origin at the top-left axis corner, and let values grow
 * rightward and downward; DrawWaveMapFromPoint instead draws bottom-left axes on a page-sized
 * bitmap. The plan-view path runs PointsToDrawPoints to place every row's points inside a 0 to
 * 1000 mm square, gathers the col-th point of each row, and fits a line through them with
 * GetLinePoints or LeastSquare2, which clip that line to the square's edges. SaveTopViewToBmp
 * draws the same plan view at a fixed size to a caller-given path and touches no control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// 在标签页上绘制钢筋配筋图
    /// </summary>
    class DrawProfileMap
    {
        //保存绘图数据的临时位置
        public static string tempPath = Path.GetTempPath() + "截图temp.bmp";

        /// <summary>
        /// 在标签页上绘制混凝土保护层厚度（以点的个数为横坐标）
        /// </summary>
        /// <param name="page">要绘制图片的标签页</param>
        /// <param name="pointList">绘制图片的模型数据</param>
        public static void DrawProfileMapFromPoint(TabPage page, List<PointInfo> pointList, int setValue)
        {
            // Builds the whole chart in a bitmap first and copies it to the page at the end.
            // Points are placed by their Position in mm along X and by cover thickness downward
            // from the top axis, with an alarm line at setValue. The vertical scale comes from the
            // larger of setValue and the list's maximum thickness. The horizontal scale comes from
            // the last point's Position, so the list is expected to be sorted by Position.
            int width = 923;  //标签页大小（要绘制图片页上的标签页大小）：923*545
            int height = 545;
            int paddingLeft = 50;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
             int padding_up = 70;
            int tuli = 40;
            int recBlank_Height = height - 40;
            // The last element (pointList[count - 1]) is read below, so an empty list cannot be
            // charted by this method.
            int count = pointList.Count;       //所含点的个数
            //设置画布大小
            if (page.Width > width)
            {
                // A page wider than 923 widens the plot so the right edge follows the page. For
                // example, a 1100-wide page gives recBlank_Width 1060 and a 1100-wide bitmap.
                recBlank_Width = page.Width - 40;
            }
            if (page.Height > height)
            {
                recBlank_Height = page.Height - 40;
            }
            // The tuli margin of 40 makes the bitmap exactly 923 by 545 at the nominal size (883 +
            // 40, 505 + 40), or the page size when the page is larger.
            Bitmap map = new Bitmap(recBlank_Width + tuli, recBlank_Height + tuli);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);
            // AutoScrollPosition is zero or negative, so this shifts every later drawing call by
            // the scrolled amount, and a scrolled page still shows the part of the chart that is
            // in view.
            g.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            // Keeps the page scrollable down to the nominal 923-by-545 layout when the page is
            // smaller than that.
            page.AutoScrollMinSize = new Size(width, height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            // The X axis runs along the top at y = 70 with its arrow pointing right, and the Y
            // axis runs down from the same corner, so larger thicknesses are drawn lower on the
            // page.
            Point p1 = new Point(paddingLeft, padding_up);
            Point p2 = new Point(recBlank_Width + 20, padding_up);
            g.DrawLine(pen, p1, p2);
            p1 = new Point(paddingLeft, padding_up);
            p2 = new Point(paddingLeft, recBlank_Height + 20);
            g.DrawLine(pen, p1, p2);
            //绘制文字，坐标轴名称
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            // With Far alignment the title ends at x = recBlank_Width + 20, just at the arrow tip.
            // The vertical-direction flag set next makes the Y title read top to bottom, ending
            // near the bottom arrow.
            g.DrawString("X方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(recBlank_Width + 20, 5), format);
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            g.DrawString("保护层厚度(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(3, recBlank_Height + 20), format);
            //绘制坐标轴刻度
            int thick_y, thick_Floor;
            // thick_y is the value that maps to the bottom of the plot. It is the larger of
            // setValue and the maximum thickness, rounded down to tens and raised by 20 so the top
            // value has room. For example, a maximum of 47 with setValue 30 gives 40 + 20 = 60.
            if (setValue > PublicData.MaxThick(pointList))
            {
                thick_y = setValue / 10 * 10 + 20;
                // The lower bound is the smaller value rounded down to tens minus 20, clamped at
                // 0. A minimum of 33 gives 10, and a minimum of 25 gives 0.
                thick_Floor = PublicData.MinThick(pointList) / 10 * 10 - 20 > 0 ? PublicData.MinThick(pointList) / 10 * 10 - 20 : 0;

            }
            else if (setValue < PublicData.MinThick(pointList))
            {
                thick_y = PublicData.MaxThick(pointList) / 10 * 10 + 20;
                thick_Floor = setValue / 10 * 10 - 20 > 0 ? setValue / 10 * 10 - 20 : 0;
            }
            else
            {
                thick_y = PublicData.MaxThick(pointList) / 10 * 10 + 20;
                thick_Floor = PublicData.MinThick(pointList) / 10 * 10 - 20 > 0 ? PublicData.MinThick(pointList) / 10 * 10 - 20 : 0;

            }
            // The dash pattern of 5 pixels on and 5 off is shared by the green alarm line and,
            // after its colour is changed further down, by the black position markers.
            Pen dashedPen = new Pen(Brushes.LimeGreen, 1);
            dashedPen.DashStyle = DashStyle.Custom;
            dashedPen.DashPattern = new float[] { 5, 5 };
            // Declaring iy as double makes i / iy a fractional division, so the vertical axis gets
            // 4 equal intervals and 5 labelled ticks, at 0, 1/4, 1/2, 3/4 and 1 of the height.
            double iy = 4;    //横坐标轴上划分（iy+1）份

            for (int i = 0; i <= iy; i++)
            {
                // The pixel row of tick i is padding_up plus i/4 of the plot height. With
                // recBlank_Height 505 the height is 435, so the ticks fall at 70, 179, 288, 396
                // and 505 after rounding.
                p1 = new Point(paddingLeft - 5, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                p2 = new Point(paddingLeft, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                // Tick labels are evenly spaced values from 0 to thick_y. For thick_y 60 they read
                // 0, 15, 30, 45 and 60.
                String t = Convert.ToInt32(thick_y * i / iy).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                StringFormat f1 = new StringFormat();
                f1.Alignment = StringAlignment.Far;
                f1.LineAlignment = StringAlignment.Center;
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(paddingLeft - 6, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up)), f1);
                // No grid line is drawn at i = 0 because that row is the X axis itself.
                if (i != 0)
                {
                    p1 = new Point(paddingLeft, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                    p2 = new Point(recBlank_Width, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                    g.DrawLine(new Pen(Brushes.LightGray, 1), p1, p2);
                }
                //绘制报警值虚线
                p1 = new Point(paddingLeft, padding_up + Convert.ToInt32(setValue * (recBlank_Height - padding_up) / thick_y));
                p2 = new Point(recBlank_Width, padding_up + Convert.ToInt32(setValue * (recBlank_Height - padding_up) / thick_y));
                g.DrawLine(dashedPen, p1, p2);
                f1.Alignment = StringAlignment.Near;
                // The alarm value is written left-aligned just right of the Y axis and 6 pixels
                // above the dashed line.
                g.DrawString(setValue.ToString(), new Font("黑体", 10), Brushes.LimeGreen, new Point(paddingLeft + 3, padding_up - 6 + Convert.ToInt32(setValue * (recBlank_Height - padding_up) / thick_y)), f1);
            }

            //横坐标轴
            double dx;
            int dis;


            // When the run ends within 1000 mm, the width always spans 1000 mm with 10 ticks of
            // 100 mm. dx is pixels per mm, for example 833 / 1000 = 0.833 at the nominal width.
            if (pointList[count - 1].Position <= 1000)
            {
                dx = (recBlank_Width - paddingLeft) / 1000.0;
                dis = 10;
            }
            else
            {
                // A longer run is stretched so the last point lands on the right edge, with one
                // tick per whole 100 mm. For example, a last Position of 2500 with 833 usable
                // pixels gives dx 0.3332 and dis 25, so ticks run from 0 to 2500.
                dx = (recBlank_Width - paddingLeft) * 1.0 / pointList[count - 1].Position;
                dis = pointList[count - 1].Position / 100;

            }
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            // Tick i sits at i * 100 mm. Labels are centred 13 pixels above the axis, and the
            // NoWrap flag set just above replaces the vertical flag used for the Y title.
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), padding_up - 5);
                p2 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), padding_up);
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), padding_up - 13), format);
            }
            p1 = new Point(paddingLeft, padding_up - 30);
            p2 = new Point(Convert.ToInt32(pointList[count - 1].Position * dx + paddingLeft), padding_up - 30);
            g.DrawLine(new Pen(Brushes.Black, 1), p1, p2);
            // The recoloured dashed pen marks the origin with a black vertical from 50 pixels
            // above the axis. The same pen then marks every point below.
            p1 = new Point(paddingLeft, padding_up - 50);
            p2 = new Point(paddingLeft, padding_up);
            dashedPen.Color = Color.Black;
            g.DrawLine(dashedPen, p1, p2);

            //绘制点的连线和点，用绿色标记超标点和不超标点
            for (int i = 0; i < count; i++)
            {
                // Position in mm times pixels-per-mm, offset by the left padding. This uses the
                // same dx as the ticks, so a point at 500 mm lines up with the 500 tick.
                int x = Convert.ToInt32(pointList[i].Position * dx + paddingLeft);
                // Thickness maps downward with the same scale as the alarm line, so a point deeper
                // than the dashed line has a larger thickness than setValue.
                int y = padding_up + Convert.ToInt32(pointList[i].Thick * (recBlank_Height - padding_up) / thick_y);
                p1 = new Point(x, padding_up - 50);
                p2 = new Point(x, y);
                g.DrawLine(dashedPen, p1, p2);
                // A Qualified value of 1 draws a lime dot and label; any other value draws red.
                // The thickness text is centred 15 pixels below the dot.
                if (pointList[i].Qualified == 1)
                {
                    g.FillEllipse(Brushes.Lime, x - 6, y - 6, 12, 12);
                    g.DrawString(pointList[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Lime, new Point(x, y + 15), format);
                }
                else
                {
                    g.FillEllipse(Brushes.Red, x - 6, y - 6, 12, 12);
                    g.DrawString(pointList[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Red, new Point(x, y + 15), format);
                }
                String s;
                // The first label gives the point's distance from the origin. Each later label
                // gives the gap to the previous point, so the labels read as spacings between
                // consecutive bars.
                if (i == 0)
                {
                    s = pointList[i].Position.ToString();
                }
                else
                {
                    s = (pointList[i].Position - pointList[i - 1].Position).ToString();
                }
                // The label is parsed back to a number and shifted left by half its gap in pixels,
                // which centres it between the two markers. For example, a gap of 200 mm at dx
                // 0.833 shifts it about 83 pixels left of the current point.
                g.DrawString(s, new Font("宋体", 10, FontStyle.Bold), Brushes.Black, new Point(x - (int)(Convert.ToDouble(s) / 2 * dx), padding_up - 40), format);
            }
            // The page graphics are released by the using block right after the single DrawImage.
            // The bitmap's own Graphics is disposed only after the save below.
            using (Graphics pageGraphics = page.CreateGraphics())
                pageGraphics.DrawImage(map, 0, 0);
            // tempPath is shared by all the on-screen chart methods, so this file always holds the
            // most recent chart of any kind.
            map.Save(tempPath);
            g.Dispose();
            map.Dispose();
        }

        /// <summary>
        /// 绘制结构厚度
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pointList"></param>
        /// <param name="setValue"></param>
        public static void DrawJGJMapFromPoint(TabPage page, List<PointJGJ> pointList, int setValue)
        {
            // Draws the same thickness-against-alarm chart as DrawProfileMapFromPoint for PointJGJ
            // data, but the X axis counts point numbers instead of positions. Point i is drawn at
            // tick i + 1. Because no position is read, an empty list still gets axes and ticks,
            // provided the PublicData helpers accept it.
            int width = 923;  //标签页大小（要绘制图片页上的标签页大小）：923*545
            int height = 545;
            int paddingLeft = 50;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
             int padding_up = 70;
            int tuli = 40;
            int recBlank_Height = height - 40;
            int count = pointList.Count;       //所含点的个数
            //设置画布大小
            if (page.Width > width)
            {
                recBlank_Width = page.Width - 40;
            }
            if (page.Height > height)
            {
                recBlank_Height = page.Height - 40;
            }
            Bitmap map = new Bitmap(recBlank_Width + tuli, recBlank_Height + tuli);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);
            g.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            page.AutoScrollMinSize = new Size(width, height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            Point p1 = new Point(paddingLeft, padding_up);
            Point p2 = new Point(recBlank_Width + 20, padding_up);
            g.DrawLine(pen, p1, p2);
            p1 = new Point(paddingLeft, padding_up);
            p2 = new Point(paddingLeft, recBlank_Height + 20);
            g.DrawLine(pen, p1, p2);
            //绘制文字，坐标轴名称
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            // This title is placed 10 pixels down rather than 5 as in the position chart.
            g.DrawString("测点编号", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(recBlank_Width + 20, 10), format);
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            g.DrawString("保护层厚度(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(3, recBlank_Height + 20), format);
            //绘制坐标轴刻度
            int thick_y, thick_Floor;
            // This follows the same rounding rule as the position chart, taking the extremes from
            // the JGJ helpers. For example, a maximum of 52 with setValue 35 gives thick_y 70.
            if (setValue > PublicData.MaxThickJGJ(pointList))
            {
                thick_y = setValue / 10 * 10 + 20;
                thick_Floor = PublicData.MinThickJGJ(pointList) / 10 * 10 - 20 > 0 ? PublicData.MinThickJGJ(pointList) / 10 * 10 - 20 : 0;

            }
            else if (setValue < PublicData.MinThickJGJ(pointList))
            {
                thick_y = PublicData.MaxThickJGJ(pointList) / 10 * 10 + 20;
                thick_Floor = setValue / 10 * 10 - 20 > 0 ? setValue / 10 * 10 - 20 : 0;
            }
            else
            {
                thick_y = PublicData.MaxThickJGJ(pointList) / 10 * 10 + 20;
                thick_Floor = PublicData.MinThickJGJ(pointList) / 10 * 10 - 20 > 0 ? PublicData.MinThickJGJ(pointList) / 10 * 10 - 20 : 0;

            }
            Pen dashedPen = new Pen(Brushes.LimeGreen, 1);
            dashedPen.DashStyle = DashStyle.Custom;
            dashedPen.DashPattern = new float[] { 5, 5 };
            double iy = 4;    //横坐标轴上划分（iy+1）份

            for (int i = 0; i <= iy; i++)
            {
                p1 = new Point(paddingLeft - 5, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                p2 = new Point(paddingLeft, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                String t = Convert.ToInt32(thick_y * i / iy).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                StringFormat f1 = new StringFormat();
                f1.Alignment = StringAlignment.Far;
                f1.LineAlignment = StringAlignment.Center;
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(paddingLeft - 6, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up)), f1);
                if (i != 0)
                {
                    p1 = new Point(paddingLeft, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                    p2 = new Point(recBlank_Width, Convert.ToInt32((recBlank_Height - padding_up) * i / iy + padding_up));
                    g.DrawLine(new Pen(Brushes.LightGray, 1), p1, p2);
                }
                //绘制报警值虚线
                p1 = new Point(paddingLeft, padding_up + Convert.ToInt32(setValue * (recBlank_Height - padding_up) / thick_y));
                p2 = new Point(recBlank_Width, padding_up + Convert.ToInt32(setValue * (recBlank_Height - padding_up) / thick_y));
                g.DrawLine(dashedPen, p1, p2);
                f1.Alignment = StringAlignment.Near;
                g.DrawString(setValue.ToString(), new Font("黑体", 10), Brushes.LimeGreen, new Point(paddingLeft + 3, padding_up - 6 + Convert.ToInt32(setValue * (recBlank_Height - padding_up) / thick_y)), f1);
            }

            //横坐标轴
            double dx;
            int dis;


            // Up to 10 points use a fixed 10-tick axis, so a short list leaves empty ticks to the
            // right. More points spread one tick per point across the full width.
            if (pointList.Count <= 10)
            {
                dis = 10;
                dx = (recBlank_Width - paddingLeft) / 1000.0;
            }
            else
            {
                dis = pointList.Count;
                // The extra * 10 cancels the 100 used per tick below, so dis ticks fill the width
                // exactly. For example, 20 points at 833 usable pixels give dx 0.04165, which is
                // about 41.65 pixels per tick.
                dx = (recBlank_Width - paddingLeft) / 1000.0 / dis * 10;

            }
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), padding_up - 5);
                p2 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), padding_up);
                // Labels are the bare tick index 0..dis, so each point number sits under its own
                // tick.
                String t = i.ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), padding_up - 13), format);
            }
            // Point droplines in this chart are light grey and start at the axis, not 50 pixels
            // above it as in the position chart.
            dashedPen.Color = Color.LightGray;

            //绘制点的连线和点，用绿色标记超标点和不超标点
            for (int i = 0; i < count; i++)
            {
                // Index i is placed at tick i + 1, so tick 0 stays empty at the origin and the
                // last point lands on tick count when there are more than 10 points.
                int x = Convert.ToInt32((i + 1) * 100 * dx + paddingLeft);
                // This uses the same downward thickness mapping as the alarm line, so dots below
                // the dashed line are thicker than setValue.
                int y = padding_up + Convert.ToInt32(pointList[i].Thick * (recBlank_Height - padding_up) / thick_y);
                p1 = new Point(x, padding_up);
                p2 = new Point(x, y);
                g.DrawLine(dashedPen, p1, p2);
                // A Qualified value of 1 is drawn lime and anything else red. The label is centred
                // below the dot using the Center alignment set for the ticks.
                if (pointList[i].Qualified == 1)
                {
                    g.FillEllipse(Brushes.Lime, x - 6, y - 6, 12, 12);
                    g.DrawString(pointList[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Lime, new Point(x, y + 15), format);
                }
                else
                {
                    g.FillEllipse(Brushes.Red, x - 6, y - 6, 12, 12);
                    g.DrawString(pointList[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Red, new Point(x, y + 15), format);

                }
            }
            using (Graphics pageGraphics = page.CreateGraphics())
                pageGraphics.DrawImage(map, 0, 0);
            // The saved file is overwritten by whichever chart method ran last.
            map.Save(tempPath);
            g.Dispose();
            map.Dispose();
        }

        /// <summary>
        /// 绘制钢筋网格图
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pointListX"></param>
        /// <param name="pointListY"></param>
        /// <param name="finalPosition"></param>
        public static void DrawGridMapFromPoint(TabPage page, List<PointInfo> pointListX, List<PointInfo> pointListY, int finalPosition)
        {
            // Draws a rebar grid seen from above: each X point becomes a full-height grey bar and
            // each Y point a full-width blue bar, both labelled with thickness and spacing. Either
            // list may be empty; that direction then falls back to a 1000 mm scale and draws no
            // bars. paddingLeft is 70 here to leave room for the vertical spacing labels left of
            // the Y axis.
            int width = 923;  //标签页大小（要绘制图片页上的标签页大小）：923*545
            int height = 545;
            int paddingLeft = 70;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
            int paddingup = 70;
            int tuli = 40;
            int recBlank_Height = height - 40;
            // The counts gate every access to the last element below, so empty lists are handled
            // without indexing.
            int countX = pointListX.Count;       //所含点的个数
            int countY = pointListY.Count;       //所含点的个数
            //设置画布大小
            if (page.Width > width)
            {
                recBlank_Width = page.Width - 40;
            }
            if (page.Height > height)
            {
                recBlank_Height = page.Height - 40;
            }
            Bitmap map = new Bitmap(recBlank_Width + tuli, recBlank_Height + tuli);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);
            g.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            page.AutoScrollMinSize = new Size(width, height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            Point p1 = new Point(paddingLeft, paddingup);
            Point p2 = new Point(recBlank_Width + 20, paddingup);
            g.DrawLine(pen, p1, p2);
            p1 = new Point(paddingLeft, paddingup);
            p2 = new Point(paddingLeft, recBlank_Height + 20);
            g.DrawLine(pen, p1, p2);
            //绘制文字，坐标轴名称
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            g.DrawString("X方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(recBlank_Width + 20, 5), format);
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            g.DrawString("Y方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(3, recBlank_Height + 20), format);


            //横坐标轴
            double dX, dY;
            int dis;



            //分配横坐标
            if (countX <= 0)
            {
                // With no X points the axis still shows 0 to 1000 mm in 10 ticks.
                dX = (recBlank_Width - paddingLeft) / 1000.0;
                dis = 10;
            }
            else
            {
                // This reads the last X point, so pointListX is expected in ascending Position
                // order.
                if (pointListX[countX - 1].Position <= 1000)
                {
                    dX = (recBlank_Width - paddingLeft) / 1000.0;
                    dis = 10;
                }
                else
                {
                    // For runs over 1000 mm, finalPosition sets how many mm fill the width. The number of
                    // ticks still comes from the last X position.
                    dX = (recBlank_Width - paddingLeft) * 1.0 / finalPosition;
                    // finalPosition must be positive here. The ticks go up to the last position
                    // rounded down to 100. For example, a last X of 2350 gives 23 ticks, up to
                    // 2300.
                    dis = pointListX[countX - 1].Position / 100;
                }
            }


            //横轴刻度
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            // The light grey dashed pen draws the grid and is later recoloured black for the
            // origin and bar markers.
            Pen dashedPen = new Pen(Brushes.LightGray, 1);
            dashedPen.DashStyle = DashStyle.Custom;
            dashedPen.DashPattern = new float[] { 5, 5 };
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(Convert.ToInt32(i * 100 * dX + paddingLeft), paddingup - 5);
                p2 = new Point(Convert.ToInt32(i * 100 * dX + paddingLeft), paddingup);
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(Convert.ToInt32(i * 100 * dX + paddingLeft), paddingup - 13), format);

                //绘制虚线
                if (i != 0)
                {
                    // Each tick after the first extends as a dashed grid line from the X axis down
                    // to the bottom of the plot.
                    p1 = new Point(Convert.ToInt32(i * 100 * dX + paddingLeft), recBlank_Height);
                    g.DrawLine(dashedPen, p2, p1);
                }
            }


            //分配纵坐标
            if (countY <= 0)
            {
                // This mirrors the X logic, but the Y stretch uses the last Y position itself and
                // has no external final position. dis is reused for the Y tick count.
                dY = (recBlank_Height - paddingup) / 1000.0;
                dis = 10;
            }
            else
            {
                if (pointListY[countY - 1].Position <= 1000)
                {
                    dY = (recBlank_Height - paddingup) / 1000.0;
                    dis = 10;
                }
                else
                {
                    // For example, a last Y of 1500 with 435 usable pixels gives dY 0.29 and dis
                    // 15.
                    dY = (recBlank_Height - paddingup) * 1.0 / pointListY[countY - 1].Position;
                    dis = pointListY[countY - 1].Position / 100;
                }
            }


            //纵坐标
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                // Y ticks grow downward from the top axis, and their Far-aligned labels end 5
                // pixels left of the axis.
                p1 = new Point(paddingLeft - 5, Convert.ToInt32(i * 100 * dY + paddingup));
                p2 = new Point(paddingLeft, Convert.ToInt32(i * 100 * dY + paddingup));
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(paddingLeft - 5, Convert.ToInt32(i * 100 * dY + paddingup)), format);
                if (i != 0)
                {
                    // Each tick after the first extends as a dashed horizontal grid line across to
                    // the plot's right edge.
                    p1 = new Point(recBlank_Width, Convert.ToInt32(i * 100 * dY + paddingup));
                    g.DrawLine(dashedPen, p2, p1);
                }
            }


            //横坐标
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // X bars and their labels are drawn only when there is at least one X point; otherwise
            // only the grid remains.
            if (countX > 0)
            {
                p1 = new Point(paddingLeft, paddingup - 30);
                p2 = new Point(Convert.ToInt32(pointListX[countX - 1].Position * dX + paddingLeft), paddingup - 30);
                g.DrawLine(new Pen(Brushes.Black, 1), p1, p2);
                p1 = new Point(paddingLeft, paddingup - 50);
                p2 = new Point(paddingLeft, paddingup);
                dashedPen.Color = Color.Black;
                g.DrawLine(dashedPen, p1, p2);

                //绘制点和坐标
                for (int i = 0; i < countX; i++)
                {
                    // This uses the same mm-to-pixel mapping as the X ticks, so a bar at 300 mm
                    // sits on the 300 tick.
                    int x = Convert.ToInt32(pointListX[i].Position * dX + paddingLeft);
                    p1 = new Point(x, paddingup - 50);
                    p2 = new Point(x, paddingup);
                    g.DrawLine(dashedPen, p1, p2);

                    //绘制报警曲线
                    p1 = new Point(x, paddingup);
                    // Each X point is drawn as a 4-pixel grey bar through the whole plot height,
                    // representing one rebar.
                    p2 = new Point(x, recBlank_Height);
                     g.DrawLine(new Pen(Brushes.Gray, 4F), p1, p2);
                    // The bar's thickness value is centred 10 pixels below the plot bottom.
                    g.DrawString(pointListX[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Gray, new Point(x, recBlank_Height + 10), format);
                    string str;
                    if (i == 0)
                    {
                        str = pointListX[i].Position.ToString();
                    }
                    else
                    {
                        str = (pointListX[i].Position - pointListX[i - 1].Position).ToString();
                    }
                    // The first label is the distance from the origin, and later labels are the
                    // gap to the previous bar. Each is shifted left by half its gap in pixels so
                    // it sits between two bars.
                    g.DrawString(str, new Font("宋体", 10, FontStyle.Bold), Brushes.Black, new Point(x - (int)(Convert.ToDouble(str) / 2 * dX), paddingup - 40), format);
                }
            }


            //纵坐标

            if (countY > 0)
            {
                // The vertical dimension line runs 32 pixels left of the Y axis, from the origin
                // down to the last Y bar.
                p1 = new Point(paddingLeft - 32, paddingup);
                p2 = new Point(paddingLeft - 32, Convert.ToInt32(pointListY[countY - 1].Position * dY + paddingup));
                g.DrawLine(new Pen(Brushes.Black, 1), p1, p2);
                // A black dashed tick at the origin runs 50 pixels left of the axis, matching the
                // per-bar markers below.
                p1 = new Point(paddingLeft - 50, paddingup);
                p2 = new Point(paddingLeft, paddingup);
                dashedPen.Color = Color.Black;
                g.DrawLine(dashedPen, p1, p2);

                //绘制点和坐标
                for (int i = 0; i < countY; i++)
                {
                    // This is the same downward mapping as the Y ticks, so a bar at 400 mm sits on
                    // the 400 tick.
                    int y = Convert.ToInt32(pointListY[i].Position * dY + paddingup);
                    p1 = new Point(paddingLeft - 50, y);
                    p2 = new Point(paddingLeft, y);
                    g.DrawLine(dashedPen, p1, p2);

                    //绘制报警曲线
                    p1 = new Point(paddingLeft, y);
                    p2 = new Point(recBlank_Width, y);
                    // Each Y point becomes a 4-pixel steel-blue bar across the full plot width.
                    g.DrawLine(new Pen(Brushes.SteelBlue, 4F), p1, p2);
                    // The thickness is written 13 pixels right of the plot's right edge, level
                    // with the bar.
                    g.DrawString(pointListY[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.SteelBlue, new Point(recBlank_Width + 13, y), format);
                    String str;
                    if (i == 0)
                    {
                        str = pointListY[i].Position.ToString();
                    }
                    else
                    {
                        str = (pointListY[i].Position - pointListY[i - 1].Position).ToString();
                    }
                    // The spacing label sits at x = 25, left of the axis. It is moved up by half
                    // its gap in pixels so it falls between this bar and the previous one.
                    g.DrawString(str, new Font("宋体", 10, FontStyle.Bold), Brushes.Black, new Point(paddingLeft - 45, y - (int)(Convert.ToDouble(str) / 2 * dY)), format);
                }
            }
            using (Graphics pageGraphics = page.CreateGraphics())
                pageGraphics.DrawImage(map, 0, 0);
            // The saved file replaces whatever chart the previous method left at tempPath.
            map.Save(tempPath);
            g.Dispose();
            map.Dispose();
        }


        /// <summary>
        /// 在标签页上绘制混凝土保护层厚度（以点的位置为横坐标，即以距离来绘图）
        /// </summary>
        /// <param name="page">要绘制图片的标签页</param>
        /// <param name="pointList">绘制图片的模型数据</param>
        public static void DrawWaveMapFromPoint(TabPage page, List<PointInfo> pointList, int setValue)
        {
            // Draws only the two axes, with the origin at the bottom-left: the X arrow along y =
            // 505 and the Y arrow pointing up to y = 50. The result is painted on the page and is
            // not written to disk.
            int width = 1024, height = 545;  //标签页大小（要绘制图片页上的标签页大小）：1024*545
            int paddingLeft = 50;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
            int padding_up = 70;
            int recBlank_Height = height - 40;
            int count = pointList.Count;       //所含点的个数
            // The bitmap takes the page's current size, not the nominal layout, so the page needs
            // a positive width and height for the Bitmap constructor to accept it.
            Bitmap map = new Bitmap(page.Width, page.Height);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);
            g.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            page.AutoScrollMinSize = new Size(width, height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            // Unlike the other charts, the X axis is at the bottom and the Y axis grows upward.
            Point p1 = new Point(paddingLeft, recBlank_Height);
            Point p2 = new Point(recBlank_Width + 20, recBlank_Height);
            g.DrawLine(pen, p1, p2);
            p1 = new Point(paddingLeft, recBlank_Height);
            p2 = new Point(paddingLeft, padding_up - 20);
            g.DrawLine(pen, p1, p2);
            using (Graphics pageGraphics = page.CreateGraphics())
                pageGraphics.DrawImage(map, 0, 0);
            g.Dispose();
            map.Dispose();
        }
        #region 绘制测面图
        /// <summary>
        /// 绘制底图
        /// </summary>
        /// <param name="page">绘制的底图</param>
        /// <param name="ptRowList">绘制图片的模型数据</param>
        /// <param name="rowCount">行数</param>
        public static void DrawTopViewFromPoints(TabPage page, List<PointsRowImage> ptRowList, int rowCount, int reinforceDirect)
        {
            // Draws a plan view of a fixed 1000-by-1000 mm test face. Rows are converted by
            // PointsToDrawPoints, and the col-th point of every row is grouped into one rebar.
            // Each rebar is drawn as a fitted line plus its dots labelled with thickness.
            // reinforceDirect chooses whether the rebars from vertical rows, from horizontal rows,
            // or both are drawn; any other value draws only the axes and grid.
            int width = 923;  //标签页大小（要绘制图片页上的标签页大小）：923*545
            int height = 545;
            int paddingLeft = 60;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
            int paddingup = 70;
            int tuli = 40;
            int recBlank_Height = height - 40;
            //设置画布大小
            if (page.Width > width)
            {
                recBlank_Width = page.Width - 40;
            }
            if (page.Height > height)
            {
                recBlank_Height = page.Height - 40;
            }
            // The bitmap is 923 by 545 at the nominal size, or matches a larger page. Only the
            // plot area grows; the mm range stays 0 to 1000.
            Bitmap map = new Bitmap(recBlank_Width + tuli, recBlank_Height + tuli);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);              //设置背景颜色
            g.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            page.AutoScrollMinSize = new Size(width, height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            Point p1 = new Point(paddingLeft, paddingup);
            Point p2 = new Point(recBlank_Width + 20, paddingup);
            g.DrawLine(pen, p1, p2);                           //绘制横坐标箭头
            p1 = new Point(paddingLeft, paddingup);
            p2 = new Point(paddingLeft, recBlank_Height + 20);
            g.DrawLine(pen, p1, p2);                            //绘制纵坐标箭头
            //绘制文字，坐标轴名称
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            g.DrawString("X方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(recBlank_Width + 20, 10), format);
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            g.DrawString("Y方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(3, recBlank_Height + 20), format);
            Pen dashedPen = new Pen(Brushes.LightGray, 1);
            dashedPen.DashStyle = DashStyle.Custom;
            dashedPen.DashPattern = new float[] { 5, 5 };
            //绘制坐标轴刻度和网格
            //绘制横坐标
            double dx = (recBlank_Width - paddingLeft) / 1000.0;      //取1000mm
            double dis = 10;                                           //横坐标划分10份
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingup - 5);
                p2 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingup);
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingup - 16), format);
                if (i != 0)
                {
                    p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), recBlank_Height);
                    g.DrawLine(dashedPen, p2, p1);
                }
            }
            //绘制纵坐标
            double dy = (recBlank_Height - paddingup) / 1000.0;      //取1000mm
            dis = 10;                                           //横坐标划分10份
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(paddingLeft - 5, Convert.ToInt32(i * 100 * dy + paddingup));
                p2 = new Point(paddingLeft, Convert.ToInt32(i * 100 * dy + paddingup));
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(paddingLeft - 8, Convert.ToInt32(i * 100 * dy + paddingup)), format);
                if (i != 0)
                {
                    p1 = new Point(recBlank_Width, Convert.ToInt32(i * 100 * dy + paddingup));
                    g.DrawLine(dashedPen, p2, p1);
                }
            }
            //绘制钢筋定位直线
            //转换钢筋点的类型
            List<DrawImagePointRow> drawPtRowList = PointsToDrawPoints(ptRowList, rowCount);
            // maxPoints is the longest row's length, so every point of every row is visited in
            // exactly one col pass.
            int maxPoints = 0;
            foreach (DrawImagePointRow row in drawPtRowList)
                if (row.DrawPtList.Count > maxPoints)
                    maxPoints = row.DrawPtList.Count;
            for (int col = 0; col < maxPoints; col++)
            {
                //从各个图像行中提取一行点，分为横向和纵向的
                List<Point> hozPointList = new List<Point>();
                List<Point> vertPointList = new List<Point>();
                List<int> hozThickList = new List<int>();
                List<int> vertThickList = new List<int>();
                foreach (DrawImagePointRow row in drawPtRowList)
                {
                    // Rows shorter than col, and rows of the other direction, add nothing in this
                    // pass. The two lists can therefore differ in length from pass to pass.
                    if (row.DrawPtList.Count > col && row.Direct == (int)(eRowDriect.Horizontal))
                        //如果是横看
                    {
                        hozPointList.Add(row.DrawPtList[col].Point);
                        hozThickList.Add(row.DrawPtList[col].Thick);
                    }
                    if (row.DrawPtList.Count > col && row.Direct == (int)(eRowDriect.Vertical))
                    //如果是纵看
                    {
                        vertPointList.Add(row.DrawPtList[col].Point);
                        vertThickList.Add(row.DrawPtList[col].Thick);
                    }
                }
                //两条线分别处理
                //横向
                Point[] ps;
                // Points from vertical rows differ mainly in X (one column per row), so a fit of Y
                // on X suits them.
                ps = GetLinePoints(vertPointList);
                if (reinforceDirect == (int)(eReinforceDirect.VerticalRebar) || reinforceDirect == (int)(eReinforceDirect.AllTwo))
                {
                    // An all-zero result means no line (fewer than two points, or no edge crossing
                    // found), so only the dots are drawn.
                    if ((ps[0].X != 0 || ps[0].Y != 0 || ps[1].X != 0 || ps[1].Y != 0))
                    {
                        // The fitted ends are still in mm. They are scaled with truncation, while
                        // ticks use rounding, so a line can sit up to a pixel off its tick.
                        ps[0].X = (int)(ps[0].X * dx) + paddingLeft; ps[1].X = (int)(ps[1].X * dx) + paddingLeft;
                        ps[0].Y = (int)(ps[0].Y * dy) + paddingup; ps[1].Y = (int)(ps[1].Y * dy) + paddingup;
                        g.DrawLine(new Pen(Brushes.RoyalBlue, 4F), ps[0], ps[1]);                          //画直线
                    }
                    //画点
                    for (int i = 0; i < vertPointList.Count; i++)
                    {
                        // Each dot is scaled the same way as the line, and its thickness is
                        // written just below-left in blue.
                        Point p = new Point(); p.X = (int)(vertPointList[i].X * dx) + paddingLeft; p.Y = (int)(vertPointList[i].Y * dy) + paddingup;
                        g.FillEllipse(Brushes.DodgerBlue, p.X - 5, p.Y - 5, 10, 10);                                                     //画点
                        g.DrawString(vertThickList[i].ToString(), new Font("宋体", 8, FontStyle.Bold), Brushes.DodgerBlue, new Point(p.X - 8, p.Y + 8));  //写钢筋保护层厚度
                    }
                }
                //纵向
                ps = LeastSquare2(hozPointList);
                if (reinforceDirect == (int)(eReinforceDirect.HorizontalRebar) || reinforceDirect == (int)(eReinforceDirect.AllTwo))
                {
                    // Points from horizontal rows differ mainly in Y, which is why LeastSquare2
                    // above fits X as a function of Y. The same all-zero check guards the line.
                    if ((ps[0].X != 0 || ps[0].Y != 0 || ps[1].X != 0 || ps[1].Y != 0))
                    {
                        ps[0].X = (int)(ps[0].X * dx) + paddingLeft; ps[1].X = (int)(ps[1].X * dx) + paddingLeft;
                        ps[0].Y = (int)(ps[0].Y * dy) + paddingup; ps[1].Y = (int)(ps[1].Y * dy) + paddingup;
                        g.DrawLine(new Pen(Brushes.Gray, 4F), ps[0], ps[1]);                          //画直线
                    }
                    //画点
                    for (int i = 0; i < hozPointList.Count; i++)
                    {
                        // Dots from horizontal rows are black, with their thickness written to the
                        // upper right.
                        Point p = new Point(); p.X = (int)(hozPointList[i].X * dx) + paddingLeft; p.Y = (int)(hozPointList[i].Y * dy) + paddingup;
                        g.FillEllipse(Brushes.Black, p.X - 5, p.Y - 5, 10, 10);                                                     //画点
                        g.DrawString(hozThickList[i].ToString(), new Font("宋体", 8, FontStyle.Bold), Brushes.Black, new Point(p.X + 5, p.Y - 5));  //写钢筋保护层厚度
                    }
                }

            }
            
            using (Graphics pageGraphics = page.CreateGraphics())
                pageGraphics.DrawImage(map, 0, 0);
            // The plan view is also written to tempPath, replacing any earlier chart there.
            map.Save(tempPath);
            g.Dispose();
            map.Dispose();
        }

        /// <summary>
        /// 测面图专用，把点列类型转换成绘图用的带方向和定位距离的点列类型
        /// </summary>
        /// <param name="ptRowList">收到的点</param>
        /// <param name="rowCnt">行数</param>
        /// <returns></returns>
        public static List<DrawImagePointRow> PointsToDrawPoints(List<PointsRowImage> ptRowList, int rowCnt)
        {
            // Returns a new list holding one output row per input row, in the same order. A null
            // input gives an empty list, which leaves the plan-view loops with nothing to draw.
            List<DrawImagePointRow> drawPtRowList = new List<DrawImagePointRow>();
            if (ptRowList == null)
                return drawPtRowList;
            foreach (PointsRowImage row in ptRowList)
            {
                DrawImagePointRow drawPtRow = new DrawImagePointRow();
                // Row metadata is copied as is; only the points are rebuilt.
                drawPtRow.RowNum = row.RowNum; drawPtRow.RowfinalPos = row.RowfinalPos; drawPtRow.RowPointsCnt = row.RowPointsCnt;
                drawPtRow.DrawPtList = new List<DrawImagePoint>();
                // Row numbers 0..rowCnt-1 are horizontal rows and rowCnt..2*rowCnt-1 are vertical
                // rows, so rowCnt must be non-zero. Higher row numbers match neither branch: they
                // are still added, with an empty point list and no direction set here.
                if (row.RowNum / rowCnt == 0)                                                     //横排
                {
                    drawPtRow.Direct = (int)(eRowDriect.Horizontal);
                    foreach (PointInfo pt in row.PointList)
                    {
                        DrawImagePoint drawPt = new DrawImagePoint();
                        drawPt.Thick = pt.Thick; drawPt.Position = pt.Position;
                        // A horizontal row takes X from the measured position and sits at the
                        // centre of its band of height 1000/rowCnt. With rowCnt 4 and RowNum 1, Y
                        // = 1.5 * 250 = 375.
                        Point p = new Point(); p.X = pt.Position; p.Y = (int)((row.RowNum + 0.5) * (1000.0 / rowCnt));
                        drawPt.Point = p;
                        drawPtRow.DrawPtList.Add(drawPt);
                    }

                }
                else if (row.RowNum / rowCnt == 1)                                                         //竖排
                {
                    drawPtRow.Direct = (int)(eRowDriect.Vertical);
                    foreach (PointInfo pt in row.PointList)
                    {
                        DrawImagePoint drawPt = new DrawImagePoint();
                        drawPt.Thick = pt.Thick; drawPt.Position = pt.Position;
                        // A vertical row takes Y from the position and its X from its index within
                        // the second group. With rowCnt 4 and RowNum 5, X = (1 + 0.5) * 250 = 375.
                        Point p = new Point(); p.X = (int)((row.RowNum % rowCnt + 0.5) * (1000.0 / rowCnt)); p.Y = pt.Position;
                        drawPt.Point = p;
                        drawPtRow.DrawPtList.Add(drawPt);
                    }
                }
                drawPtRowList.Add(drawPtRow);
            }
            return drawPtRowList;
        }

        /// <summary>
        /// 求线性拟合的两个端点值，最小二乘法求解
        /// </summary>
        /// <param name="lp"></param>
        /// <returns></returns>
        public static Point[] LeastSquare2(List<Point> lp)
        {
            // The two endpoints start at (0,0). Callers treat both at (0,0) as no line, which is
            // also what fewer than two points return.
            Point[] p = new Point[2] { new Point(0, 0), new Point(0, 0) };
            if (lp.Count < 2)
                return p;

            int i;
            float A, B;
            // These sums feed the normal equations of the fit X = A*Y + B: the count, ΣY, ΣY², ΣX
            // and ΣXY.
            float xsum = 0.0f, y2sum = 0.0f, ysum = 0.0f, xysum = 0.0f;
            for (i = 0; i < lp.Count; i++)
            {
                // The fit regresses X on Y, not Y on X: y2sum collects Y squared, so the line
                // found is X = A*Y + B. Example: points (100,0) and (300,1000) give A = 0.2 and B
                // = 100, so the ends are (100,0) and (300,1000).
                ysum = ysum + lp[i].Y; y2sum = y2sum + (lp[i].Y) * (lp[i].Y);
                xsum = xsum + lp[i].X; xysum = xysum + (lp[i].X) * (lp[i].Y);
            }
            //根据公式计算A和B   
            //首先可以算x=0处    
            if (lp.Count * y2sum - ysum * ysum == 0)          //求还说明闯线垂直  
            {
                p[0].X = 0; p[0].Y = lp[0].Y;
                p[1].X = 1000; p[1].Y = lp[0].Y;
                return p;
            }
            // A zero numerator means X does not vary with Y (slope A would be 0). A vertical line
            // through the first point's X is returned, running from Y = 0 to Y = 1000.
            if (lp.Count * xysum - xsum * ysum == 0)           //求还说明闯线水平
            {
                p[0].X = lp[0].X; p[0].Y = 0;
                p[1].X = lp[0].X; p[1].Y = 1000;
                return p;
            }

            // These are the least-squares solution with Y as the input. B is the X value where the
            // line meets Y = 0.
            A = (lp.Count * xysum - xsum * ysum) / (lp.Count * y2sum - ysum * ysum);
            B = (y2sum * xsum - ysum * xysum) / (lp.Count * y2sum - ysum * ysum);
            // The line is clipped to the 0 to 1000 square by testing its crossings in order: Y = 0
            // (at X = B), X = 0, Y = 1000 and X = 1000. The first crossing found becomes p[0] and
            // a later one becomes p[1].
            if (B >= 0 && B <= 1000)
            {
                p[0].X = Convert.ToInt32(B); p[0].Y = 0;
                // -B / A is the Y value where the line reaches X = 0.
                if (((-B) / A) >= 0 && (-B / A) <= 1000)
                {
                    p[1].X = 0; p[1].Y = Convert.ToInt32(-B / A);
                }
                else if (A * 1000 + B >= 0 && A * 1000 + B <= 1000)
                {
                    // A * 1000 + B is the X value where the line reaches Y = 1000.
                    p[1].X = Convert.ToInt32(A * 1000 + B); p[1].Y = 1000;
                }
                else if (((1000 - B) / A) >= 0 && ((1000 - B) / A <= 1000))
                {
                    // (1000 - B) / A is the Y value where the line reaches X = 1000.
                    p[1].X = 1000; p[1].Y = Convert.ToInt32((1000 - B) / A);
                }
            }
            else if ((-B / A) >= 0 && (-B / A) <= 1000)
            {
                // This branch runs when the line misses the Y = 0 edge inside the square, so it
                // enters through the X = 0 edge.
                p[0].X = 0; p[0].Y = Convert.ToInt32(-B / A);
                if (A * 1000 + B >= 0 && A * 1000 + B <= 1000)
                {
                    p[1].X = Convert.ToInt32(A * 1000 + B); p[1].Y = 1000;
                }
                else if (((1000 - B) / A) >= 0 && ((1000 - B) / A <= 1000))
                {
                    p[1].X = 1000; p[1].Y = Convert.ToInt32((1000 - B) / A);
                }
            }
            else if (A * 1000 + B >= 0 && (A * 1000 + B) <= 1000)
            {
                // This branch is reached only when the line misses both the Y = 0 and X = 0 edges,
                // so it starts on the Y = 1000 edge.
                p[0].X = Convert.ToInt32(A * 1000 + B); p[0].Y = 1000;
                if (((1000 - B) / A) >= 0 && ((1000 - B) / A <= 1000))
                {
                    p[1].X = 1000; p[1].Y = Convert.ToInt32((1000 - B) / A);
                }
            }

            // Any endpoint that no test set is still (0,0). If both are, the caller draws no line.
            return p;
        }
        /// <summary>
        /// 通过最小二乘法获得对点拟合直线的两点
        /// </summary>
        /// <param name="ptList"></param>
        /// <returns></returns>
        public static Point[] GetLinePoints(List<Point> ptList)
        {
            // This is the same two-endpoint contract as LeastSquare2, but the fit is the ordinary
            // Y = k*X + b. Fewer than two points give two (0,0) ends.
            Point[] p = new Point[2] { new Point(0, 0), new Point(0, 0) };
            if (ptList.Count < 2)
                return p;

            // The means are taken first so the slope can be computed from deviations about them.
            double xAve = 0.0, yAve = 0.0;                          //点列集合x值的平均值
            foreach (Point pt in ptList)
            {
                xAve = xAve + pt.X; yAve = yAve + pt.Y;
            }
            xAve = xAve / ptList.Count; yAve = yAve / ptList.Count;
            double m = 0, n = 0;
            foreach (Point pt in ptList)
            {
                // m sums the products of X and Y deviations and n sums the squared X deviations,
                // so k = m / n is the least-squares slope.
                m = m + (pt.X - xAve) * (pt.Y - yAve); n = n + (pt.X - xAve) * (pt.X - xAve);
            }
            // n == 0 means every X is equal, so the slope would be undefined. A vertical line
            // through that X from Y = 0 to 1000 is returned.
            if (n == 0)
            {
                p[0].X = Convert.ToInt32(xAve); p[0].Y = 0; p[1].X = Convert.ToInt32(xAve); p[1].Y = 1000;
                return p;
            }
            else if (m == 0)
            {
                // m == 0 gives a zero slope, so a horizontal line at the mean Y across the square
                // is returned.
                p[0].X = 0; p[0].Y = Convert.ToInt32(yAve); p[1].X = 1000; p[1].Y = Convert.ToInt32(yAve);
                return p;
            }
            // For example, points (0,200) and (1000,400) have means 500 and 300, m = 100000 and n
            // = 500000. That gives k = 0.2 and b = 300 - 100 = 200, so the ends are (0,200) and
            // (1000,400).
            double k = m / n, b = yAve - k * xAve;
            // b is the Y value at X = 0. The edges are tried in order: X = 0, Y = 0 (at -b/k), X =
            // 1000 (at b + 1000k) and Y = 1000 (at (1000 - b)/k).
            if (b >= 0 && b <= 1000)
            {
                p[0].X = 0; p[0].Y = Convert.ToInt32(b);
                if (-b / k >= 0 && -b / k <= 1000)
                {
                    p[1].X = Convert.ToInt32(-b / k); p[1].Y = 0;
                }
                else if (b + k * 1000 >= 0 && b + k * 1000 <= 1000)
                {
                    p[1].X = 1000; p[1].Y = Convert.ToInt32(b + k * 1000);
                }
                else if ((1000 - b) / k >= 0 && (1000 - b) / k <= 1000)
                {
                    p[1].X = Convert.ToInt32((1000 - b) / k); p[1].Y = 1000;
                }
            }
            else if (-b / k >= 0 && -b / k <= 1000)
            {
                // This branch runs when the line misses the X = 0 edge inside the square, so it
                // starts on the Y = 0 edge.
                p[0].X = Convert.ToInt32(-b / k); p[0].Y = 0;
                if (b + k * 1000 >= 0 && b + k * 1000 <= 1000)
                {
                    p[1].X = 1000; p[1].Y = Convert.ToInt32(b + k * 1000);
                }
                else if ((1000 - b) / k >= 0 && (1000 - b) / k <= 1000)
                {
                    p[1].X = Convert.ToInt32((1000 - b) / k); p[1].Y = 1000;
                }
            }
            else if (b + k * 1000 >= 0 && b + k * 1000 <= 1000)
            {
                // This branch is reached only after missing both the X = 0 and Y = 0 edges, so it
                // starts on the X = 1000 edge.
                p[0].X = 1000; p[0].Y = Convert.ToInt32(b + k * 1000);
                if ((1000 - b) / k >= 0 && (1000 - b) / k <= 1000)
                {
                    p[1].X = Convert.ToInt32((1000 - b) / k); p[1].Y = 1000;
                }
            }
            // An endpoint that no test set stays (0,0), and the callers skip the line only when
            // both are.
            return p;
        }

        /// <summary>
        /// 保存底图数据
        /// </summary>
        /// <param name="ptRowList">绘制图片的模型数据</param>
        /// <param name="rowCount">行数</param>
        /// <param name="savePath">保存路径加名称</param>
        public static void SaveTopViewToBmp(List<PointsRowImage> ptRowList, int rowCount, int reinforceDirect, string savePath)
        {
            // Draws the same plan view as DrawTopViewFromPoints, with the same colours and the
            // same reinforceDirect filter, but always at 923 by 545 with no scroll offset. The
            // result goes only to savePath, so the image does not depend on any page's size or
            // scroll state.
            int width = 923;  //标签页大小（要绘制图片页上的标签页大小）：923*545
            int height = 545;
            int paddingLeft = 60;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
            int paddingup = 70;
            int tuli = 40;
            int recBlank_Height = height - 40;

            // The size is fixed because there is no page to follow. The plot always spans 883 by
            // 505 pixels.
            Bitmap map = new Bitmap(recBlank_Width + tuli, recBlank_Height + tuli);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);              //设置背景颜色
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            Point p1 = new Point(paddingLeft, paddingup);
            Point p2 = new Point(recBlank_Width + 20, paddingup);
            g.DrawLine(pen, p1, p2);                           //绘制横坐标箭头
            p1 = new Point(paddingLeft, paddingup);
            p2 = new Point(paddingLeft, recBlank_Height + 20);
            g.DrawLine(pen, p1, p2);                            //绘制纵坐标箭头
            //绘制文字，坐标轴名称
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            g.DrawString("X方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(recBlank_Width + 20, 10), format);
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            g.DrawString("Y方向位置(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(3, recBlank_Height + 20), format);
            Pen dashedPen = new Pen(Brushes.LightGray, 1);
            dashedPen.DashStyle = DashStyle.Custom;
            dashedPen.DashPattern = new float[] { 5, 5 };
            //绘制坐标轴刻度和网格
            //绘制横坐标
            double dx = (recBlank_Width - paddingLeft) / 1000.0;      //取1000mm
            double dis = 10;                                           //横坐标划分10份
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingup - 5);
                p2 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingup);
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingup - 16), format);
                if (i != 0)
                {
                    p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), recBlank_Height);
                    g.DrawLine(dashedPen, p2, p1);
                }
            }
            //绘制纵坐标
            double dy = (recBlank_Height - paddingup) / 1000.0;      //取1000mm
            dis = 10;                                           //横坐标划分10份
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(paddingLeft - 5, Convert.ToInt32(i * 100 * dy + paddingup));
                p2 = new Point(paddingLeft, Convert.ToInt32(i * 100 * dy + paddingup));
                String t = (i * 100).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(paddingLeft - 8, Convert.ToInt32(i * 100 * dy + paddingup)), format);
                if (i != 0)
                {
                    p1 = new Point(recBlank_Width, Convert.ToInt32(i * 100 * dy + paddingup));
                    g.DrawLine(dashedPen, p2, p1);
                }
            }
            //绘制钢筋定位直线
            //转换钢筋点的类型
            List<DrawImagePointRow> drawPtRowList = PointsToDrawPoints(ptRowList, rowCount);
            int maxPoints = 0;
            foreach (DrawImagePointRow row in drawPtRowList)
                if (row.DrawPtList.Count > maxPoints)
                    maxPoints = row.DrawPtList.Count;
            for (int col = 0; col < maxPoints; col++)
            {
                //从各个图像行中提取一行钢筋点，分为横向和纵向的
                List<Point> hozPointList = new List<Point>();
                List<Point> vertPointList = new List<Point>();
                List<int> hozThickList = new List<int>();
                List<int> vertThickList = new List<int>();
                foreach (DrawImagePointRow row in drawPtRowList)
                {
                    if (row.DrawPtList.Count > col && row.Direct == (int)(eRowDriect.Horizontal))
                    //如果是横看
                    {
                        hozPointList.Add(row.DrawPtList[col].Point);
                        hozThickList.Add(row.DrawPtList[col].Thick);
                    }
                    if (row.DrawPtList.Count > col && row.Direct == (int)(eRowDriect.Vertical))
                    //如果是纵看
                    {
                        vertPointList.Add(row.DrawPtList[col].Point);
                        vertThickList.Add(row.DrawPtList[col].Thick);
                    }
                }
                //两条线分别处理
                //求线性拟合的两点
                //横向
                Point[] ps;
                // Vertical-row points are fitted as Y on X and drawn in blue when reinforceDirect
                // is VerticalRebar or AllTwo.
                ps = GetLinePoints(vertPointList);
                if (reinforceDirect == (int)(eReinforceDirect.VerticalRebar) || reinforceDirect == (int)(eReinforceDirect.AllTwo))
                {
                    if ((ps[0].X != 0 || ps[0].Y != 0 || ps[1].X != 0 || ps[1].Y != 0))
                    {
                        ps[0].X = (int)(ps[0].X * dx) + paddingLeft; ps[1].X = (int)(ps[1].X * dx) + paddingLeft;
                        ps[0].Y = (int)(ps[0].Y * dy) + paddingup; ps[1].Y = (int)(ps[1].Y * dy) + paddingup;
                        g.DrawLine(new Pen(Brushes.RoyalBlue, 4F), ps[0], ps[1]);                          //画直线
                    }
                    //画点
                    for (int i = 0; i < vertPointList.Count; i++)
                    {
                        Point p = new Point(); p.X = (int)(vertPointList[i].X * dx) + paddingLeft; p.Y = (int)(vertPointList[i].Y * dy) + paddingup;
                        g.FillEllipse(Brushes.DodgerBlue, p.X - 5, p.Y - 5, 10, 10);                                                     //画点
                        g.DrawString(vertThickList[i].ToString(), new Font("宋体", 8, FontStyle.Bold), Brushes.DodgerBlue, new Point(p.X - 8, p.Y + 8));  //写钢筋点保护层厚度
                    }
                }
                //纵向
                ps = LeastSquare2(hozPointList);
                // Direction filter as on screen: gray lines for HorizontalRebar or AllTwo.
                if (reinforceDirect == (int)(eReinforceDirect.HorizontalRebar) || reinforceDirect == (int)(eReinforceDirect.AllTwo))
                {
                    // Both endpoints at (0,0) mean no fitted line, and the dots are still drawn.
                    if ((ps[0].X != 0 || ps[0].Y != 0 || ps[1].X != 0 || ps[1].Y != 0))
                    {
                        ps[0].X = (int)(ps[0].X * dx) + paddingLeft; ps[1].X = (int)(ps[1].X * dx) + paddingLeft;
                        ps[0].Y = (int)(ps[0].Y * dy) + paddingup; ps[1].Y = (int)(ps[1].Y * dy) + paddingup;
                        g.DrawLine(new Pen(Brushes.Gray, 4F), ps[0], ps[1]);                          //画直线
                    }
                    //画点
                    for (int i = 0; i < hozPointList.Count; i++)
                    {
                        Point p = new Point(); p.X = (int)(hozPointList[i].X * dx) + paddingLeft; p.Y = (int)(hozPointList[i].Y * dy) + paddingup;
                        g.FillEllipse(Brushes.Black, p.X - 5, p.Y - 5, 10, 10);                                                     //画点
                        g.DrawString(hozThickList[i].ToString(), new Font("宋体", 8, FontStyle.Bold), Brushes.Black, new Point(p.X + 5, p.Y - 5));  //写钢筋保护层厚度
                    }
                }

            }
            // Only savePath is written; tempPath and every page are left untouched.
            map.Save(savePath);
            g.Dispose();
            map.Dispose();
        }
        #endregion
        /// <summary>
        /// 绘制钢筋配筋图
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pointList"></param>
        /// <param name="setValue"></param>
        public static void DrawThickMapFromPoint(TabPage page, List<PointInfo> pointList, int setValue)
        {
            // The same numbered-point thickness chart as DrawJGJMapFromPoint, built from PointInfo
            // data with the PublicData MaxThick and MinThick helpers. Positions are not used for
            // placement: point i is drawn at tick i + 1.
            int width = 923;  //标签页大小（要绘制图片页上的标签页大小）：923*545
            int height = 545;
            int paddingLeft = 50;  //直角坐标系到标签边框间距
            int recBlank_Width = width - 40;  //矩形坐标系的宽和高
            int paddingUp = 70;
            int tuli = 40;
            int recBlank_Height = height - 40;
            int count = pointList.Count;       //所含点的个数
            //设置画布大小
            if (page.Width > width)
            {
                recBlank_Width = page.Width - 40;
            }
            if (page.Height > height)
            {
                recBlank_Height = page.Height - 40;
            }
            Bitmap map = new Bitmap(recBlank_Width + tuli, recBlank_Height + tuli);
            Graphics g = Graphics.FromImage(map);
            g.Clear(Color.White);
            g.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            page.AutoScrollMinSize = new Size(width, height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制坐标轴
            Pen pen = new Pen(Brushes.Black, 3);
            pen.CustomEndCap = new AdjustableArrowCap(3, 4);
            Point p1 = new Point(paddingLeft, paddingUp);
            Point p2 = new Point(recBlank_Width + 20, paddingUp);
            g.DrawLine(pen, p1, p2);
            p1 = new Point(paddingLeft, paddingUp);
            p2 = new Point(paddingLeft, recBlank_Height + 20);
            g.DrawLine(pen, p1, p2);
            //绘制文字，坐标轴名称
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            g.DrawString("测点编号", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(recBlank_Width + 20, 10), format);
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            g.DrawString("保护层厚度(mm)", new Font("宋体", 11, FontStyle.Bold), Brushes.DodgerBlue, new Point(3, recBlank_Height + 20), format);
            //绘制坐标轴刻度
            int thick_y, thick_Floor;
            // The bottom of the scale is the larger of setValue and the maximum thickness, rounded
            // down to tens plus 20. For example, setValue 45 above a maximum of 38 gives 60.
            if (setValue > PublicData.MaxThick(pointList))
            {
                thick_y = setValue / 10 * 10 + 20;
                thick_Floor = PublicData.MinThick(pointList) / 10 * 10 - 20 > 0 ? PublicData.MinThick(pointList) / 10 * 10 - 20 : 0;

            }
            else if (setValue < PublicData.MinThick(pointList))
            {
                thick_y = PublicData.MaxThick(pointList) / 10 * 10 + 20;
                thick_Floor = setValue / 10 * 10 - 20 > 0 ? setValue / 10 * 10 - 20 : 0;
            }
            else
            {
                thick_y = PublicData.MaxThick(pointList) / 10 * 10 + 20;
                thick_Floor = PublicData.MinThick(pointList) / 10 * 10 - 20 > 0 ? PublicData.MinThick(pointList) / 10 * 10 - 20 : 0;

            }
            Pen dashedPen = new Pen(Brushes.LimeGreen, 1);
            dashedPen.DashStyle = DashStyle.Custom;
            dashedPen.DashPattern = new float[] { 5, 5 };
            double iy = 4;    //横坐标轴上划分（iy+1）份

            for (int i = 0; i <= iy; i++)
            {
                p1 = new Point(paddingLeft - 5, Convert.ToInt32((recBlank_Height - paddingUp) * i / iy + paddingUp));
                p2 = new Point(paddingLeft, Convert.ToInt32((recBlank_Height - paddingUp) * i / iy + paddingUp));
                String t = Convert.ToInt32(thick_y * i / iy).ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                StringFormat f1 = new StringFormat();
                f1.Alignment = StringAlignment.Far;
                f1.LineAlignment = StringAlignment.Center;
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(paddingLeft - 6, Convert.ToInt32((recBlank_Height - paddingUp) * i / iy + paddingUp)), f1);
                if (i != 0)
                {
                    p1 = new Point(paddingLeft, Convert.ToInt32((recBlank_Height - paddingUp) * i / iy + paddingUp));
                    p2 = new Point(recBlank_Width, Convert.ToInt32((recBlank_Height - paddingUp) * i / iy + paddingUp));
                    g.DrawLine(new Pen(Brushes.LightGray, 1), p1, p2);
                }
                //绘制报警值虚线
                p1 = new Point(paddingLeft, paddingUp + Convert.ToInt32(setValue * (recBlank_Height - paddingUp) / thick_y));
                p2 = new Point(recBlank_Width, paddingUp + Convert.ToInt32(setValue * (recBlank_Height - paddingUp) / thick_y));
                g.DrawLine(dashedPen, p1, p2);
                f1.Alignment = StringAlignment.Near;
                g.DrawString(setValue.ToString(), new Font("黑体", 10), Brushes.LimeGreen, new Point(paddingLeft + 3, paddingUp - 6 + Convert.ToInt32(setValue * (recBlank_Height - paddingUp) / thick_y)), f1);
            }
            //横坐标轴
            double dx;
            int dis;
            // Up to 10 points keep a 10-tick axis; more points give one tick per point, spread
            // across the width.
            if (pointList.Count <= 10)
            {
                dis = 10;
                dx = (recBlank_Width - paddingLeft) / 1000.0;
            }
            else
            {
                dis = pointList.Count;
                // For example, 15 points at 833 usable pixels give dx 0.0555, so each tick is
                // about 55.5 pixels wide.
                dx = (recBlank_Width - paddingLeft) / 1000.0 / dis * 10;
            }
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            for (int i = 0; i <= dis; i++)
            {
                p1 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingUp - 5);
                p2 = new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingUp);
                String t = i.ToString();
                g.DrawLine(new Pen(Brushes.Black, 3), p1, p2);
                g.DrawString(t, new Font("宋体", 10, FontStyle.Bold), Brushes.DodgerBlue, new Point(Convert.ToInt32(i * 100 * dx + paddingLeft), paddingUp - 13), format);
            }

            dashedPen.Color = Color.LightGray;
            //绘制点的连线和点，用绿色标记超标点和不超标点
            for (int i = 0; i < count; i++)
            {
                // Point i sits on tick i + 1, leaving tick 0 at the origin empty.
                int x = Convert.ToInt32((i + 1) * 100 * dx + paddingLeft);
                // The thickness maps downward on the same scale as the alarm line.
                int y = paddingUp + Convert.ToInt32(pointList[i].Thick * (recBlank_Height - paddingUp) / thick_y);
                p1 = new Point(x, paddingUp);
                p2 = new Point(x, y);
                g.DrawLine(dashedPen, p1, p2);
                // A Qualified value of 1 shows lime, and every other value shows red.
                if (pointList[i].Qualified == 1)
                {
                    g.FillEllipse(Brushes.Lime, x - 6, y - 6, 12, 12);
                    g.DrawString(pointList[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Lime, new Point(x, y + 15), format);
                }
                else
                {
                    g.FillEllipse(Brushes.Red, x - 6, y - 6, 12, 12);
                    g.DrawString(pointList[i].Thick.ToString(), new Font("宋体", 10, FontStyle.Bold), Brushes.Red, new Point(x, y + 15), format);

                }
            }
            using (Graphics pageGraphics = page.CreateGraphics())
                pageGraphics.DrawImage(map, 0, 0);
            // Like the other on-screen charts, this overwrites the shared tempPath file.
            map.Save(tempPath);
            g.Dispose();
            map.Dispose();
        }

    }
}
