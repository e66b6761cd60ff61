/*
 * Parameterless, void-returning callback signature used for table-related notifications.
 */
using CommonWpfLib.rapid;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.rapid2
{
    public delegate void TablesCallbackDelegate();
}
