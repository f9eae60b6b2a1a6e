namespace 钢筋检测分析软件
{
    /// <summary>
    /// Direction of a scanned row; a row left at 0 matches neither.
    /// </summary>
    public enum eRowDriect
    {
        Horizontal = 1,
        Vertical = 2
    }

    /// <summary>
    /// Which rebars a top view draws: both, the X rows or the Y rows.
    /// </summary>
    public enum eReinforceDirect
    {
        AllTwo = 0,
        HorizontalRebar = 1,
        VerticalRebar = 2
    }
}
