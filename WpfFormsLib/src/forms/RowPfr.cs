/*
 * Filters one row of grid cells down to the PanelMul panels whose Child is not a TextBlock1, and
 * keeps the given panel's TagName beside them; both are read back through the two getters.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes;

namespace WpfFormsLib.forms {
public class RowPfr {
    private string wrapperDef;
	private List<UIElement> listSorted;
	public RowPfr(List<UIElement> listSorted1, PanelMulPfr pfr) {
	    wrapperDef = pfr.TagName;
		listSorted = new List<UIElement>();
		// Each element is cast to Border here, so anything else in the list throws.
		foreach (Border b1 in listSorted1) {
		    UIElement ue1 = b1.Child;
            if (ue1 is PanelMul) {
                PanelMul p1 = ue1 as PanelMul;
                UIElement cc = p1.Child;
                if (cc is TextBlock1) continue;
                listSorted.Add(ue1);
                continue;
            }
		    //Не дай бог, вставят текст
        }
	}

	public List<UIElement> getList() {
	    return listSorted;
	}

    public string getWrap() {
        return wrapperDef;
    }
}
}
