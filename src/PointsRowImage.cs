/*
 * Groups the PointInfo entries of one image row with a row number, a final position and a point
 * count. Unlike DrawImagePointRow it has no direction field.
 */
using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    [Serializable]
    public class PointsRowImage
    {
        private int _rowNum;
        private int _rowfinalPos;
        private int _rowPointsCnt;
        /// <summary>
        /// Null until assigned, and nothing here keeps RowPointsCnt equal to the list's Count.
        /// </summary>
        private List<PointInfo> _pointList;

        public int RowNum
        {
            get
            {
                return _rowNum;
            }

            set
            {
                _rowNum = value;
            }
        }

        public int RowfinalPos
        {
            get
            {
                return _rowfinalPos;
            }

            set
            {
                _rowfinalPos = value;
            }
        }

        public int RowPointsCnt
        {
            get
            {
                return _rowPointsCnt;
            }

            set
            {
                _rowPointsCnt = value;
            }
        }

        public List<PointInfo> PointList
        {
            get
            {
                return _pointList;
            }

            set
            {
                _pointList = value;
            }
        }
    }
}
