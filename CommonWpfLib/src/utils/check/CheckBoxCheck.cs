/*
 * Adapts a CheckBox to ICheckPlugin: bool text as value, OnChange on each click, and a check that
 * never reports an error.
 */
using CommonLib.util.check;
using System;
using System.Windows.Controls;

namespace CommonWpfLib.utils.check
{
	/// <summary>
	/// CheckBox whose value is "True" or "False".
	/// </summary>
	public class CheckBoxCheck : CheckBox, ICheckPlugin
	{
		public CheckBoxCheck()
		{
			Click += (s, e) => { if (OnChange != null) OnChange(this); };
		}

		public bool Req { get; set; }

		public event Action<ICheckPlugin> OnChange;

		public string getValue()
		{
			// An indeterminate (null) state reads as "False".
			return (IsChecked == true).ToString();
		}

		public void setValue(object o)
		{
			bool b;
			// Other input leaves IsChecked unchanged.
			if (o is string && bool.TryParse((string)o, out b))
				IsChecked = b;
		}

		public virtual string check()
		{
			return null;
		}
	}
}
