using System;

namespace 钢筋检测分析软件
{
    /// <summary>
    /// A grid scan of the measurement block.
    /// </summary>
    [Serializable]
    public class DataGridC : DataGrid
    {
    }
}
