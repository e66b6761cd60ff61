/*
 * Plugin contract that builds a Panel for a given FrameworkElement and exposes a name.
 */
using System;

using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.plugins
{
	public interface IPropEditor : IWPFPlugin
	{
		Panel getPanel(FrameworkElement fe);
		String name { get; }
	}
}
