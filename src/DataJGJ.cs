using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A scan by the inspection code (规程): two readings a point.
    /// </summary>
    [Serializable]
    public class DataJGJ : DataNormal
    {
        private List<PointJGJ> _pointJGJList;

        public List<PointJGJ> PointJGJList
        {
            get
            {
                return _pointJGJList;
            }

            set
            {
                _pointJGJList = value;
            }
        }
    }
}
