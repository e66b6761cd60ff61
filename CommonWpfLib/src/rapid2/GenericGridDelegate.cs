/*
 * Callback signatures that each receive a single Grid2 or a single Border2.
 */
using CommonWpfLib.rapid;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.rapid2
{
    public delegate void GenericGridDelegate(Grid2 grid2);
    public delegate void GenericBorderDelegate(Border2 border2);
}
