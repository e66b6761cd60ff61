using CommonWpfLib.components;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CommonWpfLib.forms
{
	/// <summary>
	/// Dialog that shows a list of objects in a ListVewWpf (one column per property) and returns
	/// the chosen one.
	/// </summary>
	public class WindowSelectListView : Window
	{
		DockPanel dp = new DockPanel();
		ListVewWpf lv = null;
		PanelOkCancel pok = new PanelOkCancel();
		object result = null;

		public WindowSelectListView(IList list, ImageSource icon, string[] headers, int[] wides)
		{
			Width = 800; Height = 480;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
			if (icon != null) Icon = icon;
			DockPanel.SetDock(pok, Dock.Bottom);
			pok.OnOkClick += o => select();
			dp.Children.Add(pok);
			Content = dp;
			refreshList(list, headers, wides);
		}

		public void refreshList(IList list, string[] headers, int[] wides)
		{
			if (lv != null) dp.Children.Remove(lv);
			lv = new ListVewWpf(list, headers, wides) { SelectionMode = SelectionMode.Single };
			lv.MouseDoubleClick += (s, e) => select();
			dp.Children.Add(lv);
		}

		/// <summary>
		/// Puts the element above the list.
		/// </summary>
		public void addExtraTools(FrameworkElement fe)
		{
			DockPanel.SetDock(fe, Dock.Top);
			dp.Children.Insert(0, fe);
		}

		void select()
		{
			if (lv.SelectedItem == null) return;
			result = lv.SelectedItem;
			DialogResult = true;
		}

		public object getResult()
		{
			return result;
		}
	}
}
