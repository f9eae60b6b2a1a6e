/*
 * Holds the data of one scanned component in sixteen private fields behind plain get/set
 * properties, with no checks and no logic. It is the shared base for the shown line-scan types.
 * DataLine, DataProfile, DataProfileC and DataThick add nothing to it, while DataSignal and
 * DataJGJ each add one list. Because the class is [Serializable], its private field names are part
 * of the serialized form. Renaming a field changes what a formatter writes and expects to read.
 */
using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// One scanned component: its settings and the points along one line. Type is 板 or 梁.
    /// </summary>
    [Serializable]
    public class DataNormal
    {
        private string _name;
        private string _scanType;
        /// <summary>
        /// Any string is accepted. Nothing here limits it to 板 or 梁, so a value from another source
        /// is kept as it is.
        /// </summary>
        private string _type;
        private string _rebarType;
        private string _comParts;
        private string _description;
        /// <summary>
        /// Both dates are kept as text, not DateTime. No parsing or format check happens here, and
        /// null or empty strings are stored as given.
        /// </summary>
        private string _testDate;
        private string _dateCompletion;
        /// <summary>
        /// On a new object each int setting holds 0 until its setter runs. No range is enforced, so
        /// negative or zero values pass through unchanged.
        /// </summary>
        private int _setThick;
        private int _setDiam;
        private int _setSpace;
        private int _finalPosition;
        /// <summary>
        /// Kept separately from _pointList and never derived from it. After points are inserted or
        /// deleted it differs from PointList.Count unless it is set as well. For example, 12 points
        /// with one deleted leaves 12 here and 11 in the list.
        /// </summary>
        private int _pointsCnt;
        private int _justValue;
        private int _numPass;
        /// <summary>
        /// Null on a new object until PointList is assigned, so reading its Count before then
        /// throws NullReferenceException.
        /// </summary>
        private List<PointInfo> _pointList;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public string ScanType
        {
            get
            {
                return _scanType;
            }

            set
            {
                _scanType = value;
            }
        }

        public string Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        public string RebarType
        {
            get
            {
                return _rebarType;
            }

            set
            {
                _rebarType = value;
            }
        }

        public string ComParts
        {
            get
            {
                return _comParts;
            }

            set
            {
                _comParts = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                _description = value;
            }
        }

        public string TestDate
        {
            get
            {
                return _testDate;
            }

            set
            {
                _testDate = value;
            }
        }

        public string DateCompletion
        {
            get
            {
                return _dateCompletion;
            }

            set
            {
                _dateCompletion = value;
            }
        }

        public int SetThick
        {
            get
            {
                return _setThick;
            }

            set
            {
                _setThick = value;
            }
        }

        public int SetDiam
        {
            get
            {
                return _setDiam;
            }

            set
            {
                _setDiam = value;
            }
        }

        public int SetSpace
        {
            get
            {
                return _setSpace;
            }

            set
            {
                _setSpace = value;
            }
        }

        public int FinalPosition
        {
            get
            {
                return _finalPosition;
            }

            set
            {
                _finalPosition = value;
            }
        }

        public int PointsCnt
        {
            get
            {
                return _pointsCnt;
            }

            set
            {
                _pointsCnt = value;
            }
        }

        public int JustValue
        {
            get
            {
                return _justValue;
            }

            set
            {
                _justValue = value;
            }
        }

        public int NumPass
        {
            get
            {
                return _numPass;
            }

            set
            {
                _numPass = value;
            }
        }

        public List<PointInfo> PointList
        {
            get
            {
                return _pointList;
            }

            // Stores the caller's list reference itself. Later changes made through either
            // reference are seen by both.
            set
            {
                _pointList = value;
            }
        }
    }
}
