/*
 * Data holders for grid sorting: ItemForSort ties a UIElement to its row and column, and SortInfo
 * pairs a GridSort.SortOrder with a column index.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.components.gridsort
{
public class ItemForSort {
    int col;
    UIElement childMain;
    string bz;
    int ce;
    /// <summary>
    /// Text is not set here and stays null until assigned.
    /// </summary>
    public ItemForSort(System.Windows.UIElement childMain1, int r, int c1) {
        Row = r;
        childMain = childMain1;
        col = c1;
    }
    public int Col {
        get { return col; }
        set { col = value; }
    }
    public UIElement ChildMain {
        get { return childMain; }
        set { childMain = value; }
    }
    public string Text {
        get { return bz; }
        set { bz = value; }
    }
    public int Row {
        get { return ce; }
        set { ce = value; }
    }

    /// <summary>
    /// Returns the TextBlock's text and the row, e.g. "Name, 3"; any other element gives just ",
    /// 3".
    /// </summary>
    public override string ToString() {
        string r = "";
        if (ChildMain is TextBlock) r = (ChildMain as TextBlock).Text;
        return r + ", " + Row.ToString();
    }

}

public class SortInfo
{
    GridSort.SortOrder so;
    public GridSort.SortOrder sortOrder { get { return so; } set { so = value; } }
    int c;
    public int colIndex { get { return c; } set { c = value; } }
}
}
