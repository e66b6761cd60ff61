/*
 * A PanelCheck preset with a folder-mode PanelFilename1, so its browse button picks directories.
 * It passes the inner control's text changes on through its own OnTextChange1, adding itself as
 * the first argument so a listener can tell which panel changed. Good starts out true.
 */
using CommonLib.util.check;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace CommonWpfLib.utils.check
{
    public class PanelFilenameCheck : PanelCheck
    {

        public PanelFilenameCheck() : base()
        {
            Good = true;
            // The argument true selects the folder picker instead of the file dialog.
            PanelFilename1 pf = new PanelFilename1(true);
            pf.OnTextChange1 += pf_OnTextChange1;
            setPlugin(pf);
        }

        /// <summary>
        /// Passes the inner TextBox and the new text through unchanged and adds this panel as the
        /// sender; it does nothing when there are no subscribers.
        /// </summary>
        void pf_OnTextChange1(TextBox arg1, string arg2)
        {
            if (change1 != null)
                change1(this,arg1, arg2);
        }

        Action<PanelFilenameCheck, TextBox, string> change1 = null;
        public event Action<PanelFilenameCheck, TextBox , string> OnTextChange1
        {
            // Uses the same compare-and-swap retry loop as the events in PanelFilename1.
            add
            {
                Action<PanelFilenameCheck, TextBox , string> prev;
                Action<PanelFilenameCheck, TextBox , string> fst;
                do
                {
                    fst = change1;
                    prev = fst;
                    var next = (Action<PanelFilenameCheck, TextBox , string>)Delegate.Combine(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change1, next, prev);
                }
                while ((object)fst != (object)prev);
            }
            remove
            {
                Action<PanelFilenameCheck, TextBox , string> prev;

                Action<PanelFilenameCheck, TextBox , string> fst;
                do
                {
                    fst = change1;
                    prev = fst;
                    var next = (Action<PanelFilenameCheck, TextBox , string>)Delegate.Remove(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change1, next, prev);
                }
                while ((object)fst != (object)prev);
            }
        }



        /// <summary>
        /// Nothing in this class reads this flag. It is set only by the constructor and by outside
        /// callers.
        /// </summary>
        bool good;
        public bool Good
        {
            get { return this.good; }
            set { this.good = value; }
        }
    }
}
