using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A single-line test (单线测试).
    /// </summary>
    [Serializable]
    public class DataLine : DataNormal
    {
    }
}
