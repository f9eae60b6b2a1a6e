/*
 * Holds one measured point: a text point number, a thickness, a position, an int Qualified value
 * and a distance, each in a plain field with no checks. PublicData's MaxThick, MinThick and
 * AveThick read only Thick from lists of these, and the serializable mark lets PublicData.Clone
 * copy them.
 */
using System;

namespace 钢筋检测分析软件
{
    [Serializable]
    public class PointInfo
    {
        /// <summary>
        /// Kept as a string here, while PointJGJ stores its point number as an int.
        /// </summary>
        private string _pointNum;
        private int _thick;
        private int _position;
        private int _qualified;
        private int _distance;

        public string PointNum
        {
            get
            {
                return _pointNum;
            }

            set
            {
                _pointNum = value;
            }
        }

        public int Thick
        {
            get
            {
                return _thick;
            }

            set
            {
                _thick = value;
            }
        }

        public int Position
        {
            get
            {
                return _position;
            }

            set
            {
                _position = value;
            }
        }

        public int Qualified
        {
            get
            {
                return _qualified;
            }

            set
            {
                _qualified = value;
            }
        }

        public int Distance
        {
            get
            {
                return _distance;
            }

            set
            {
                _distance = value;
            }
        }
    }
}
