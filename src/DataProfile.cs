using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A profile scan (剖面扫描).
    /// </summary>
    [Serializable]
    public class DataProfile : DataNormal
    {
    }
}
