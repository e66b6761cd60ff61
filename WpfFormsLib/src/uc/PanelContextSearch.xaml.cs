/*
 * Builds a row of filter boxes, one per searchable header of a DirGeneric, over a ListView whose
 * items are FormInfo objects. Any change in a box gathers the lowercased texts of all boxes in
 * order and installs a view filter that hands them to each item's ProcInfo.filterize. It then
 * reports the visible count through the callback. fill must run before any box changes, since the
 * handler reads the list view it stores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using CommonWpfLib.utils;
using System.Windows.Markup;
using CommonWpfLib.components.gridsort;

using System.Windows.Data;
using System.Windows.Documents;
using WpfFormsLib.classes.refplugins;
using WpfFormsLib;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.forms;
using WpfFormsLib.classes;


namespace WpfFormsLib.uc
{
	/// <summary>
	/// Interaction logic for PanelContextSearch.xaml
	/// </summary>
	public partial class PanelContextSearch : UserControl
	{
		 

		ListView listView2;
		private List<String> listFilterValues;
		Action<String> showCount;
		public PanelContextSearch()
		{
			this.InitializeComponent();
		}

		public void fill(DirGeneric dg,ListView lv,Action<String> showCount1)
		{
			showCount = showCount1;
			listView2 = lv;
			Panel pan = panel;
			List<String> ll = dg.getHeadersToSearch();
			pan.Children.Clear();
			double b1 = 20;
			double b2 = 14.0;

			for (int i = 0; i < ll.Count; i++)
			{
				TextBlock tbTitle = new TextBlock();
				tbTitle.VerticalAlignment = VerticalAlignment.Center;
				tbTitle.Margin = new Thickness(3,0,6,0);
				tbTitle.Text = ll[i];
				pan.Children.Add(tbTitle);
				TextBox tbFilter = new TextBox();
				tbFilter.Width = ((i == 0) ? 200 : 100);
				// Only the first box is restored from the previous filter values. Its text is set
				// before the handler is attached, so the restored text filters nothing until run
				// is called.
				if (i == 0 && listFilterValues != null && listFilterValues.Count > 0) tbFilter.Text = listFilterValues[0];
				tbFilter.TextChanged += contextFilter_TextChanged;
				// The panel stored in Tag lets the handler find every sibling filter box.
				tbFilter.Tag = pan;
				pan.Children.Add(tbFilter);
				Button b0 = new Button();
				var im = WpfFormsLib.forms.PanelNabivalka.getImagePng("cancel");
				im.HorizontalAlignment = HorizontalAlignment.Center;
				im.VerticalAlignment = VerticalAlignment.Center;

				b0.Margin = new Thickness(0, 0, 5, 0);
				b0.Height = b1;
				b0.Width = b1;
				b0.Padding = new Thickness(0);
				im.Margin = new Thickness(0);
				im.Width = im.Height = b2;
				b0.Content = im;
				b0.Click += (s, e) =>
				{
					// Clearing the text fires TextChanged, which re-filters.
					tbFilter.Text = "";
				};
				pan.Children.Add(b0);
			}


		}

	
		private void contextFilter_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox t = sender as TextBox;
			Panel p = t.Tag as Panel;

			CollectionView dataView = (CollectionView)CollectionViewSource.GetDefaultView(listView2.ItemsSource);
			listFilterValues = new List<string>();
			foreach (var pp in p.Children)
			{
				if (pp is TextBox) listFilterValues.Add(((TextBox)pp).Text.ToLower());

			}
			dataView.Filter = (obj) =>
			{
				FormInfo dz = obj as FormInfo;
				bool b = dz.ProcInfo.filterize(listFilterValues.ToArray());
				return b;
			};
			dataView.Refresh();
			if (showCount != null) showCount(listView2.Items.Count.ToString());

		}

		/// <summary>
		/// Reapplies the current filter texts; each call rebuilds the same value list, so the
		/// result equals a single call.
		/// </summary>
		public void run()
		{
			foreach (var item in panel.Children)
			{
				if (item is TextBox)
				{
					contextFilter_TextChanged(item as TextBox, null);
				}
			}
		}




	}
}
