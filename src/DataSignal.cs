using System;
using System.Collections.Generic;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A fine scan (精细扫描) with its signal wave.
    /// </summary>
    [Serializable]
    public class DataSignal : DataNormal
    {
        private List<int> _waveList;

        public List<int> WaveList
        {
            get
            {
                return _waveList;
            }

            set
            {
                _waveList = value;
            }
        }
    }
}
