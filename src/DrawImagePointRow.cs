/*
 * Groups the drawable points of one row with a row number, a final position, a point count and a
 * direction, all stored as given without validation. RowPointsCnt is its own field, so nothing
 * here keeps it equal to DrawPtList.Count.
 */
using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// Serializable, so a row and the DrawImagePoint items in its list can pass through
    /// PublicData.Clone together.
    /// </summary>
    [Serializable]
    public class DrawImagePointRow
    {
        private int _rowNum;
        private int _rowfinalPos;
        private int _rowPointsCnt;
        /// <summary>
        /// Starts as null, so a caller must assign a list before adding points or reading Count.
        /// </summary>
        private List<DrawImagePoint> _drawPtList;
        private int _direct;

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

        public List<DrawImagePoint> DrawPtList
        {
            get
            {
                return _drawPtList;
            }

            set
            {
                _drawPtList = value;
            }
        }

        public int Direct
        {
            get
            {
                return _direct;
            }

            set
            {
                _direct = value;
            }
        }
    }
}
