/*
 * Declares a parameterless table-update callback and a show callback taking a sender.
 */
using System.Windows.Controls;

namespace CommonWpfLib.rapid
{
    public delegate void UpdateTableDelegate();
    public delegate void ShowDelegate(object sender);
	
}
