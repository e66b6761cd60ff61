/*
 * Extends the 0.8 form to version 0.9 with a tab61 section holding F4DOGOV panels. loadReferences
 * caches that section in razdel61, and endInfo and xmlLoadFromDoc both use it. When writing, the
 * section's content is output before base.endInfo unless it is excluded. When loading, each
 * F4DOGOV node under the root is cloned into a panel and filled, and the section is then marked as
 * included.
 */
using System.Windows;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using CommonLib.util;
using System.Xml;
using System.Windows.Controls;
using CommonLib.attrs;

namespace WpfFormsRes.forms.fss {
	[php_impl]
	public class form_4fss09 : form_4fss08 {
		PanelMul razdel61;

		protected override void loadReferences() {
			base.loadReferences();
			PanelMul[] arr = getRazdelsById("tab61");
			// Only the first panel returned for tab61 is kept.
			razdel61 = arr[0];
		}

		/// <summary>
		/// only display F4Dogov
		/// </summary>
		public override void endInfo(XmlTextWriter w) {
			if (!razdel61.Excluded) {
				processTags(w, ((Decorator)razdel61).Child as FrameworkElement);
			}
			base.endInfo(w);
		}

		public override void processTags(XmlTextWriter w, UIElement ui) {
			if (ui is PanelMul) {
				if ((ui as PanelMul).TagName == "F4DOGOV") {
				}
			}
			base.processTags(w, ui);
		}

		public override void init(XmlDocument doc) {
			base.init(doc);
			bool isDevMod = engineLib.IsDevMode;
			if (!isDevMod)
				return;
		}

		/// <summary>
		/// for existing xml
		/// </summary>
		public override void xmlLoadFromDoc(XmlDocument doc) {
			base.xmlLoadFromDoc(doc);
			string ml = "F4DOGOV";
			string ss = "a:" + ml;
			// Nodes are matched with the prefix "a" through nsm; cloned panel i is filled from
			// node i.
			var rr = doc.DocumentElement.SelectNodes(ss, nsm);
			if (rr.Count > 0) {
				PanelMul parent = razdel61.findPanelByTagName(ml);
				var lp = xmlClonePanelsFromNodesList(parent, rr);
				for (int i = 0; i < lp.Count; i++) {
					setValuesToPanelWithStates(lp[i], rr[i]);
				}
				// Found nodes un-exclude the section so that endInfo writes it back out.
				razdel61.Excluded = false;
			}
		}

		protected override string getVersion() {
			return "0.9";
		}

	}
}
