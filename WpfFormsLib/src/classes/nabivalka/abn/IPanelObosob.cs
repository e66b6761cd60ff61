/*
 * Requires an implementer to hand out a WPF Grid through getGrid.
 */
using System.Windows.Controls;

namespace WpfFormsLib.classes.nabivalka.abn
{
    public interface IPanelObosob {
        Grid getGrid();
    }
}
