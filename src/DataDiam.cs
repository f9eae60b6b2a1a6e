using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A diameter test (直径测试): Position holds the diameter.
    /// </summary>
    [Serializable]
    public class DataDiam : DataNormal
    {
    }
}
