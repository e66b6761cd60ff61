/*
 * Tags an undo entry as concerning either a Table or a Stack.
 */
using CommonWpfLib.rapid;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.rapid2
{
    public enum UndoEntryType { Table, Stack }
}
