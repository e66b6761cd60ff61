/*
 * A user control with a text box (tb1) and a browse button that fills tb1 from a folder picker or
 * a file-open dialog, depending on the flag given at construction. As an ICheckPlugin it reads and
 * writes tb1's text, and its check never reports an error. Every edit of tb1 raises OnTextChange1
 * with the box and its text, and then OnChange with the control itself. Both events are stored in
 * private delegate fields and updated by compare-and-swap loops.
 */
using CommonLib.util.check;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.utils.check
{
	/// <summary>
	/// Interaction logic for PanelFilename1.xaml
	/// </summary>
	public partial class PanelFilename1 : UserControl, ICheckPlugin
	{
		/// <summary>
		/// Defaults to false, so the parameterless constructor gives file mode and only the other
		/// constructor can switch to folder mode.
		/// </summary>
		private bool isDirectory;
		public PanelFilename1()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Chains to this() so InitializeComponent has built tb1 before the flag is set.
        /// </summary>
        public PanelFilename1(bool isDirectory1) : this()
        {
            this.isDirectory = isDirectory1;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled dialog leaves tb1 as it was in either branch.
            if (isDirectory)
            {
                var fbd = new System.Windows.Forms.FolderBrowserDialog();
                var res = fbd.ShowDialog();
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    tb1.Text = fbd.SelectedPath;
                }
            }
            else
            {
                var fbd = new Microsoft.Win32.OpenFileDialog();
                var res = fbd.ShowDialog();
                // The WPF dialog returns bool?, so a null result and a false result both count as
                // cancel.
                if (res == true)
                {
                    tb1.Text = fbd.FileName;
                }
            }
        }

        private Action<ICheckPlugin> change;
        public event Action<ICheckPlugin> OnChange
        {
            add
            {
                Action<ICheckPlugin> prev;
                Action<ICheckPlugin> fst;
                // Reads the current delegate, builds the combined one and stores it only if the
                // field still holds what was read; if another thread swapped it in between, the
                // loop retries with the fresh value.
                do
                {
                    fst = change;
                    prev = fst;
                    var next = (Action<ICheckPlugin>) Delegate.Combine(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change, next, prev);
                }
                while ((object) fst != (object) prev);
            }
            remove
            {
                Action<ICheckPlugin> prev;

                Action<ICheckPlugin> fst;
                // Same retry loop as add, but it removes the handler; removing a handler that is
                // not subscribed leaves the delegate unchanged.
                do
                {
                    fst = change;
                    prev = fst;
                    var next = (Action<ICheckPlugin>)Delegate.Remove(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change, next, prev);
                }
                while ((object)fst != (object)prev);
            }
        }

        bool req;
        public bool Req
        {
            get { return this.req; }
            set { this.req = value; }
        }

        public string getValue()
        {
            return this.tb1.Text;
        }

        public void setValue(object o)
        {
            // Null becomes an empty string, and any other object is stored through ToString.
            // Setting Text also fires tb1_TextChanged, so both events are raised.
            this.tb1.Text = o == null ? "" : o.ToString();
        }

        /// <summary>
        /// A null result means no validation error, so this control always passes.
        /// </summary>
        public string check()
        {
            return null;
        }

        private Action<TextBox, string> change1 = null;
        public event Action<TextBox, string> OnTextChange1
        {
            add
            {
                Action<TextBox, string> prev;
                Action<TextBox, string> fst;
                do
                {
                    fst = change1;
                    prev = fst;
                    var next = (Action<TextBox, string>)Delegate.Combine(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change1, next, prev);
                }
                while ((object)fst != (object)prev);
            }
            remove
            {
                Action<TextBox, string> prev;

                Action<TextBox, string> fst;
                do
                {
                    fst = change1;
                    prev = fst;
                    var next = (Action<TextBox, string>)Delegate.Remove(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change1, next, prev);
                }
                while ((object)fst != (object)prev);
            }
        }

        private void tb1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // OnTextChange1 listeners run before OnChange listeners on every text change.
            if (change1 != null)
                change1(sender as TextBox, tb1.Text);
            // Copying the field to a local means an unsubscribe made after the null check cannot
            // leave c null when it is called.
            var c = change;
            if (c != null)
                c(this);
        }
    }
}
