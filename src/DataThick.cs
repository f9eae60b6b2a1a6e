using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A cover thickness test (厚度测试).
    /// </summary>
    [Serializable]
    public class DataThick : DataNormal
    {
    }
}
