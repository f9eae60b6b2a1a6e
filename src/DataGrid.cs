/*
 * Adds the Y-direction counterparts of the DataNormal settings, adjustment and point list to a
 * grid scan. Each property is a plain read/write wrapper over its own backing field, with no
 * checks. Because the class is [Serializable], binary serialization stores these private fields by
 * name, so renaming one changes the stored form.
 */
using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A grid scan: the X side in DataNormal, the Y side here.
    /// </summary>
    [Serializable]
    public class DataGrid : DataNormal
    {
        private int _setThickY;
        private int _setDiamY;
        private int _setSpaceY;
        private int _finalPositionY;
        private int _pointsCntY;
        private int _justValueY;
        /// <summary>
        /// Null until assigned; AddComponent.NewGridRecord sets it to a new list holding one point.
        /// </summary>
        private List<PointInfo> _pointListY;

        /// <summary>
        /// Keeps no link to SetThick; NewGridRecord copies the X value once, at creation.
        /// </summary>
        public int SetThickY
        {
            get
            {
                return _setThickY;
            }

            set
            {
                _setThickY = value;
            }
        }

        public int SetDiamY
        {
            get
            {
                return _setDiamY;
            }

            set
            {
                _setDiamY = value;
            }
        }

        /// <summary>
        /// NewGridRecord leaves this at 0.
        /// </summary>
        public int SetSpaceY
        {
            get
            {
                return _setSpaceY;
            }

            set
            {
                _setSpaceY = value;
            }
        }

        public int FinalPositionY
        {
            get
            {
                return _finalPositionY;
            }

            set
            {
                _finalPositionY = value;
            }
        }

        public int PointsCntY
        {
            get
            {
                return _pointsCntY;
            }

            set
            {
                _pointsCntY = value;
            }
        }

        public int JustValueY
        {
            get
            {
                return _justValueY;
            }

            set
            {
                _justValueY = value;
            }
        }

        public List<PointInfo> PointListY
        {
            get
            {
                return _pointListY;
            }

            set
            {
                _pointListY = value;
            }
        }
    }
}
