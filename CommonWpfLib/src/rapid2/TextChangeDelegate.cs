/*
 * Parameterless, void-returning callback signature used for text-change notifications.
 */
using CommonWpfLib.rapid;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.rapid2
{
    public delegate void TextChangeDelegate();
}
