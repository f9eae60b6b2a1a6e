using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A profile scan of the measurement block.
    /// </summary>
    [Serializable]
    public class DataProfileC : DataNormal
    {
    }
}
