/*
 * Declares a generic_pfr form that reports itself inactive and supplies a fixed main tag name.
 */
using WpfFormsLib.forms;
using WpfFormsLib;
using CommonLib.util;
using System.Windows.Controls;
using WpfFormsLib.classes;


namespace WpfFormsRes.forms.pfr.rsv {
	public class rsv1_2014 : generic_pfr {
		public override bool IsActive()//пфр
		{
			return false;
		}

		protected override string getMainTagName() {
			return "112233";
		}
	}
}
