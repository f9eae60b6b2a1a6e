using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// The tree of records in the main window.
    /// </summary>
    public class MyTreeView : TreeView
    {
    }
}
