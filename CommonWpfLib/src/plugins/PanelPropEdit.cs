/*
 * Declares a Panel subclass that adds no members.
 */
using System.Windows.Controls;
using System.Windows;

namespace CommonWpfLib.plugins
{
    public class PanelPropEdit:Panel
    {
    }
}
