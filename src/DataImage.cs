/*
 * Holds one image scan's data in four private fields behind plain get/set properties, with no
 * checks or logic. The setters store whatever reference they are given, so a list passed in stays
 * shared with the caller, and null is accepted. No member here reads another, so the row count and
 * the two row lists are never compared or kept in step.
 */
using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// An image scan: rows of points in each direction; PointList and PointListY hold the same points flattened.
    /// </summary>
    [Serializable]
    public class DataImage : DataGrid
    {
        private int _area_Id;
        /// <summary>
        /// Stored on its own: no setter updates it, so it can differ from the Count of either row
        /// list.
        /// </summary>
        private int _rowsCnt;
        private List<PointsRowImage> _pointsRowList;
        /// <summary>
        /// A new object holds null here until PointsRowListY is assigned.
        /// </summary>
        private List<PointsRowImage> _pointsRowListY;

        public int Area_Id
        {
            get
            {
                return _area_Id;
            }

            set
            {
                _area_Id = value;
            }
        }

        public int RowsCnt
        {
            get
            {
                return _rowsCnt;
            }

            set
            {
                _rowsCnt = value;
            }
        }

        public List<PointsRowImage> PointsRowList
        {
            get
            {
                return _pointsRowList;
            }

            set
            {
                _pointsRowList = value;
            }
        }

        public List<PointsRowImage> PointsRowListY
        {
            get
            {
                return _pointsRowListY;
            }

            set
            {
                _pointsRowListY = value;
            }
        }
    }
}
