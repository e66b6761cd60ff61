/*
 * Configures GridSplittered2 for this grid kind: tagable tables get a blue background and others a
 * maroon one, and cells use PanelMulBuhOtch panels.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonLib;
using WpfFormsLib.forms;
using CommonWpfLib.utils;

namespace WpfFormsLib.classes.fake {
	public class GridBuhOtch: GridSplittered2 {
		public GridBuhOtch(int r, int c): base(r, c) {
		}
		public GridBuhOtch(): base() {
		}

		protected override System.Windows.Media.Brush getBackForTable(bool tagable) {
			if(tagable) {
				return Brushes.Blue;
			}
			return Brushes.Maroon;
		}

		protected override PanelMul getPanelMul() {
			return new PanelMulBuhOtch();
		}
	}
}
