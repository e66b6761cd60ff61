/*
 * Rebuilds a grid of bordered panels as a list of row panels. Each grid row becomes a new PanelMul
 * whose grid holds fresh TextBox1 copies of that row's cell texts and tag names. Its TagName comes
 * from the row's first non-blank RowNodeName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using WpfFormsLib.classes;
using Microsoft.Win32;
using CommonWpfLib;
using CommonLib;
using System.Collections;
using WpfFormsLib.forms;
using CommonWpfLib.utils;

namespace WpfFormsLib
{
	public class PanelMulBuhOtch :   PanelMul 
	{ 
		const string ROW_NAME = "ROW_NODE_DEF";

		public override IList getChildrenList()
		{
			Grid g = Child as Grid; 
			 
			Dictionary<int, List<UIElement>> map = CommonHelper.getMapOfRowsSorted(g);
					
			List<PanelMul> list = new List<PanelMul>();
			// The map keys run 0..Count-1 with no gaps.
			for (int i = 0; i < map.Count; i++)
			{
				List<UIElement> ss = map[i];
				Grid r = new Grid();
				String s = ROW_NAME;
				// Each row element must be a Border whose Child is a Panel of ITagableAttrib
				// items, because the typed foreach casts each element it meets.
				foreach (Border bTop in ss)
				{
					Panel pp = bTop.Child as Panel;
					foreach (ITagableAttrib wrapTb in pp.Children)
					{
						String txt = wrapTb.getText();
						Border b = getBorderPacked(txt, wrapTb.TagName);
						r.Children.Add(b);

						// Only the first non-blank RowNodeName is kept; a row without one keeps
						// ROW_NAME as its tag.
						if (!String.IsNullOrWhiteSpace(wrapTb.RowNodeName) && s == ROW_NAME)
						{
							s = wrapTb.RowNodeName;
						}

					}
				}
				PanelMul pm = new PanelMul();
				pm.TagName = s;
				pm.Child = r;
				list.Add(pm);
			}
			
			return list;
		}
		
		private Border getBorderPacked(String txt,String tag)
		{
			TextBox1 tb = new TextBox1();
			tb.TagName = tag;
			tb.Text = txt;
			WrapPanel wp = new System.Windows.Controls.WrapPanel();
			Border b = new Border();
			wp.Children.Add(tb);
			b.Child = wp;
			return b;
		}
	}

	public class PanelMulPfr : PanelMul
	{

	}




}
