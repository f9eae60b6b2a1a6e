// Stand-in for the enumerations of the Microsoft Excel automation library (Microsoft.Office.Interop.Excel)
// that the program names. Excel is not on this machine; see Application.cs.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Horizontal alignment of a cell's text.
    /// </summary>
    public enum XlHAlign
    {
        xlHAlignGeneral = 1,
        xlHAlignCenter = -4108
    }

    /// <summary>
    /// Named colours; the value is the colour as Excel stores it (0x00BBGGRR), so 0 is black.
    /// </summary>
    public enum XlRgbColor
    {
        rgbBlack = 0x000000,
        rgbYellow = 0x00FFFF,
        rgbLightGreen = 0x90EE90
    }

    /// <summary>
    /// Line style of cell borders.
    /// </summary>
    public enum XlLineStyle
    {
        xlLineStyleNone = -4142,
        xlContinuous = 1
    }
}
