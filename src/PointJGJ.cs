/*
 * Holds one point for JGJ records: an integer point number, three thickness values and a Qualified
 * value, all stored as given. PublicData's MaxThickJGJ, MinThickJGJ and AveThickJGJ read only
 * Thick, so Thick1 and Thick2 do not affect those results.
 */
using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// Serializable, so lists of these points can be deep-copied by PublicData.Clone.
    /// </summary>
    [Serializable]
    public class PointJGJ
    {
        private int _pointNum;
        private int _thick;
        private int _thick1;
        private int _thick2;
        private int _qualified;


        public int PointNum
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

        public int Thick1
        {
            get
            {
                return _thick1;
            }

            set
            {
                _thick1 = value;
            }
        }

        public int Thick2
        {
            get
            {
                return _thick2;
            }

            set
            {
                _thick2 = value;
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
    }
}
