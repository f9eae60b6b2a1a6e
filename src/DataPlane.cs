using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A plane test (平面测试) of the measurement block.
    /// </summary>
    [Serializable]
    public class DataPlane : DataImage
    {
    }
}
