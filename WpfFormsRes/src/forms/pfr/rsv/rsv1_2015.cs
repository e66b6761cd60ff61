/*
 * Declares an inactive generic_pfr form that wraps the panels from Раздел21 up to Раздел31 in one
 * extra XML element. beforePanelWriting opens the wrapper at Раздел21 and closes it at Раздел31.
 */
using System;
using WpfFormsLib.forms;
using System.Xml;
using WpfFormsLib;
using CommonLib.util;


namespace WpfFormsRes.forms.pfr.rsv {
	public class rsv1_2015 : generic_pfr {
		const String ID_RAZDEL_21 = "Раздел21";
		const String ID_RAZDEL_31 = "Раздел31";

		//for disabled forms
		protected override string getMainTagName() {
			string main = "РАСЧЕТ_ПО_СТРАХОВЫМ_ВЗНОСАМ_НА_ОПС_И_ОМС_ПЛАТЕЛЬЩИКАМИ_ПРОИЗВОДЯЩИМИ_ВЫПЛАТЫ_ФЛ_2015";
			main = "РАСЧЕТ_2015";
			return main;
		}

		public override bool IsActive() { return false; }

		/// <summary>
		/// Tracks the open wrapper so endInfo can close it if Раздел31 is never written.
		/// </summary>
		private bool isOpenTag = false;

		protected override void beforePanelWriting(XmlTextWriter w, PanelMul pan1, string pan_id) {
			if (pan_id == ID_RAZDEL_21) {
				start(w, "Раздел2РасчетПоТарифуИдопТарифу");
				isOpenTag = true;
			}
			if (pan_id == ID_RAZDEL_31) {
				end(w);
				isOpenTag = false;
			}
		}

		public override void endInfo(XmlTextWriter w) {
			if (isOpenTag) {
				// The wrapper is closed before base.endInfo writes anything further.
				end(w);
			}
			base.endInfo(w);
		}
	}
}
