/*
 * Configures GridSplittered2 with green or rosy-brown table backgrounds and PanelMulPfr panels. It
 * also replaces each cell's designer content with a runtime element wrapped in a PanelMul. Tab
 * order then targets the element inside that wrapper.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonLib;
using WpfFormsLib.forms;
using CommonWpfLib.utils;

namespace WpfFormsLib.classes.fake {
    public class GridPfr: GridSplittered2 {
		public GridPfr() {
		}
		public GridPfr(int r, int c): base(r, c) {
		}

		protected override System.Windows.Media.Brush getBackForTable(bool tagable) {
			if(tagable) {
				return Brushes.Green;
			}
			return Brushes.RosyBrown;
		}
		/// <summary>
		/// Expects the cell's child to be a Panel whose first child is an IFakeAttrib. Only that
		/// first child is turned into a runtime element with the wide_full style; replacing
		/// bForCell.Child drops the rest. A row whose element has IsDup set is added to listDupRows
		/// once. Every cell gets a one-pixel black border.
		/// </summary>
		protected override void processInnerBorder(FormProcGeneric proc, Border bForCell, int row1, int col1, List<int> listDupRows) {
			var sp1 = bForCell.Child as Panel;
			var list = new List<UIElement>();
			foreach(UIElement ch in sp1.Children) {
				list.Add(ch);
			}
			if(list.Count > 0) {
				var frCur = list[0];
				var ifa = frCur as IFakeAttrib;
				ifa.IsInnerText = true;
				ifa.StyleName = "wide_full";
				var pm = new PanelMul();
				var u2 = ifa.getElement(proc);
				// Stretching the inner control and removing its border lets the cell's own border
				// frame the field.
				var co2 = getCon(u2);
				if(co2 != null) {
					co2.VerticalAlignment = VerticalAlignment.Stretch;
					co2.BorderThickness = new Thickness(0);
				}
				pm.Child = u2;

				pm.TagName = ifa.TagName;
				bForCell.Child = pm;

				if(frCur is ICheckAttrib && (frCur as ICheckAttrib).IsDup ) {
					int ind = row1;
					if(!listDupRows.Contains(ind)) listDupRows.Add(ind);
				}
			}
			bForCell.BorderBrush = Brushes.Black;
			bForCell.BorderThickness = new Thickness(1);
		}

		/// <summary>
		/// Finds the control to restyle: the element itself when it is a TextBox or DatePicker, or
		/// the first child of a Grid taken as a TextBox. Any other element gives null.
		/// </summary>
		private Control getCon(UIElement u2) {
			if(u2 is TextBox) {
				var strlen = u2 as TextBox;
				return strlen;
			}else if(u2 is DatePicker) {
				return u2 as DatePicker;
			} else if(u2 is Grid) {
				var grid = u2 as Grid;
				return grid.Children[0] as TextBox;
			}
			return null;
		}
		/// <summary>
		/// Unwraps a PanelMul so tab order is set on the runtime element rather than on its
		/// wrapper.
		/// </summary>
		protected override List<UIElement> getElementsToSetTabOrder(Border bb) {
			var bchi = bb.Child;
			var bx = bchi;
			if(bchi is PanelMul) bx = (bchi as PanelMul).Child;
			return new List<UIElement> { bx };
		}

		protected override PanelMul getPanelMul() {
			return new PanelMulPfr();
		}
	}
}
