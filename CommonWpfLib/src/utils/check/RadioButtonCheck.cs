/*
 * A radio button that acts as an ICheckPlugin and exchanges its checked state as the strings
 * "True" and "False".
 */
using CommonLib.util.check;
using System;
using System.Windows.Controls;

namespace CommonWpfLib.utils.check
{
    public class RadioButtonCheck : RadioButton, ICheckPlugin
    {
        public string getValue()
        {
            // An unset (null) IsChecked reads as "False".
            return (this.IsChecked == true).ToString();
        }

        bool req;
        public bool Req
        {
            get { return this.req; }
            set { this.req = value; }
        }

        public event Action<ICheckPlugin> OnChange;

        public void setValue(object o)
        {
            // Values that are not strings, and strings bool.TryParse rejects, are ignored, so the
            // current state stays as it was.
            if (!(o is string))
                return;
            var s = (string)o;
            bool result1;
            if (bool.TryParse(s, out result1))
                this.IsChecked = result1;
        }

        /// <summary>
        /// Returns null, meaning no error. It is virtual so subclasses can add a real check.
        /// </summary>
        public virtual string check()
        {
            return null;
        }
    }
}
