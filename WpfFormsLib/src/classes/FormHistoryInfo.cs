/*
 * Gives typed, read-only access to one row map keyed by uppercase column names. Every property
 * casts on each read, so a missing key or a value of a different type throws at the point of
 * access.
 */
using System;
using System.Collections.Generic;


namespace WpfFormsLib.classes {
	public class FormHistoryInfo {
		public FormHistoryInfo(Dictionary<string, object> map1) {
			map = map1;
		}

		public DateTime Date {
			get {
				return (DateTime)map["FH_DATE"];
			}
            
		}

        /// <summary>
        /// The cast yields null when the map holds null for this column.
        /// </summary>
        public DateTime? DateDelete {
			get {
				return (DateTime?)map["FH_DATE_DELETE"];
			}
		}
		public int FormCode {
			get {
				return (int)map["FH_FORM_CODE"];
			}
            
		}

		public int Id {
			get {
				return (int)map["FH_ID"];
			}
		}
		public string Period {
			get {
				var v = map["fh_period".ToUpper()];
				return (string)v;
			}
            
		}

		public int Corr { get {
			return (int)map["FH_CORR"];
		} }

		public int Abn { get {
			return (int)map["FH_ABN_ID"];
		} }

		public int User { get {
			return (int)map["FH_USR_ID"];
		} }

        public override string ToString() {
			return string.Format("Id: {0}, Abn: {1}, Corr: {2}, Per: {3}", Id, Abn, Corr, Period);
		}

		/// <summary>
		/// The map is held by reference, so later changes to it show through the properties.
		/// </summary>
		private Dictionary<string, object> map;
	}
}
