/*
 * Reads the CORR_FORM_ID value of a row map as an int. The lookup happens on each access, and the
 * map is kept by reference.
 */
using System.Collections.Generic;

namespace WpfFormsLib.classes {
	public class FormHistoryLastCorr {
		public FormHistoryLastCorr(Dictionary<string, object> map1) {
			map = map1;
		}
		public int IdForm {
			get {
				return (int)map["corr_form_id".ToUpper()];
			}
		}
		Dictionary<string, object> map;
	}
}
