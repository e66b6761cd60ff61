/*
 * A sortable grid whose cells are plain text blocks with a 3-unit margin, plus a case-insensitive
 * search that selects the first row containing a given text.
 */
using System;
using CommonWpfLib.utils;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using CommonLib;
using CommonWpfLib;
using WpfFormsLib;
using CommonWpfLib.components.gridsort;

namespace WpfFormsLib.uc
{
	public class Grid22 : GridSort
	{

		public Grid22(String[] widths)
			: base(widths)
		{


		}
		protected override FrameworkElement getTextBlock(String s, Brush brText)
		{
			FrameworkElement t = base.getTextBlock(s, brText);
			t.Margin = new Thickness(3);	
			return t;
		}
		/// <summary>
		/// Cells are built from getTextBlock alone, so every cell gets the 3-unit margin.
		/// </summary>
		protected override FrameworkElement getPanel(string ss, Brush brr)
		{
			FrameworkElement t = getTextBlock(ss, brr);
			
			return t;
		}

		public bool selectRowByText1(string s, int start)
		{
			if (String.IsNullOrWhiteSpace(s)) return false;
			// Row 0 is never searched, because a start of 0 becomes 1. Example: searching "abc"
			// from 0 checks rows 1, 2 and onward, and stops at the first cell whose joined inline
			// text, lowercased, contains "abc".
			if (start == 0) start = 1;
			s = s.ToLower();
			Dictionary<int, List<UIElement>> map = forms.generic_rosstat.getMapOfRows(this);
			for (int i = start; i < map.Count; i++)
			{
				List<UIElement> ss = map[i];

				foreach (Border wrapTb in ss)
				{
					System.Windows.Controls.TextBlock tb = wrapTb.Child as System.Windows.Controls.TextBlock;
				
					String txt = CommonHelper.getInlinesTextsOneString(tb," ").ToLower();
					if (txt.Contains(s))
					{
						tb.BringIntoView();
						selRow(i);
						return true;
					}
				}
			}
			return false;
		}

	}

}
