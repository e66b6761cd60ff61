/*
 * Shows a label with one ICheckPlugin beside it; setPlugin replaces the plugin and
 * getValueOfPligin reads its text back.
 */
using CommonLib.util.check;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.utils.check
{
	/// <summary>
	/// A titled row holding one check plugin.
	/// </summary>
	public class PanelCheck : StackPanel
	{
		Label lbl = new Label() { MinWidth = 150 };
		ICheckPlugin plugin = null;

		public PanelCheck()
		{
			Orientation = Orientation.Horizontal;
			Children.Add(lbl);
		}

		public string Title
		{
			get { return lbl.Content as string; }
			set { lbl.Content = value; }
		}

		public void setPlugin(ICheckPlugin pl)
		{
			// Removes the earlier plugin, keeping one beside the label.
			if (plugin != null) Children.Remove(plugin as UIElement);
			plugin = pl;
			// A plugin that is not a FrameworkElement is kept but not shown.
			var fe = pl as FrameworkElement;
			if (fe != null)
			{
				if (fe is TextBox) fe.MinWidth = 200;
				Children.Add(fe);
			}
		}

		public string getValueOfPligin()
		{
			return plugin == null ? null : plugin.getValue();
		}
	}
}
