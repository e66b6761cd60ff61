/*
 * A small editor for multi-line text. Each edit in tb1 rebuilds tbBottom as a preview made of Runs
 * separated by LineBreaks. init loads the Run texts of an existing TextBlock into tb1, and
 * setNewInlines copies the preview's inlines into another TextBlock. The OK and cancel buttons, or
 * Ctrl+Enter and Escape, raise OnButtonClick with true or false. Simple mode hides the buttons and
 * the preview and turns those shortcuts off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace WpfFormsEditor.compo
{
    /// <summary>
    /// Логика взаимодействия для panel_inl.xaml
    /// </summary>
    public partial class panel_inl : UserControl
    {

        public panel_inl()
        {
            this.InitializeComponent();
        }
        public event Action<bool> OnButtonClick;

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            refr();
        }
        void refr()
        {
            string s = tb1.Text;
            // Splits on carriage return only, so in "a\r\nb" the second piece is "\nb"; the Trim
            // below strips the newline, giving lines "a" and "b".
            string[] sa = s.Split("\r".ToArray());
            tbBottom.Inlines.Clear();
            for (int i = 0; i < sa.Length; i++)
            {
                string s1 = sa[i].Trim("\n".ToArray());
                Run r = new Run(s1);

                tbBottom.Inlines.Add(r);
                // A LineBreak goes only between pieces, so the preview has no trailing break;
                // empty text gives a single empty Run.
                if (i < sa.Length - 1) tbBottom.Inlines.Add(new LineBreak());
            }
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Raises true; with no subscriber nothing happens.
            if (OnButtonClick != null) OnButtonClick(true);
        }

        private void cancel_Click_1(object sender, RoutedEventArgs e)
        {
            if (OnButtonClick != null) OnButtonClick(false);
        }
        public event Action<object,KeyEventArgs> OnKeyDown;
      
        private void tb1_KeyDown(object sender, KeyEventArgs e)
        {
            // In simple mode Escape and Ctrl+Enter are ignored.
            if (IsSimpleMode) return;

            if (e.Key == Key.Escape)
            {
                cancel_Click_1(null, null);
            }
            // Only the left Ctrl key is checked.
            if (e.Key == Key.Return && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                ok_Click(null, null);
            }
        }

        bool simple = false;
        public void init(TextBlock tbExist)
        {
            List<string> list1 = new List<string>();
            foreach (Inline i in tbExist.Inlines)
            {
                if (i is Run) list1.Add((i as Run).Text);
            }
            // Each Run becomes its own CRLF-separated line and LineBreaks in the source are
            // ignored, so Runs that shared a line end up on separate lines.
            tb1.Text = string.Join("\r\n", list1.ToArray());
            // The caret is moved to the end and then all text is selected, so typing replaces the
            // loaded text.
            tb1.CaretIndex = int.MaxValue;
            tb1.SelectAll();
            tb1.Focus();
        }

        /// <summary>
        /// переносит строки из нижней панели в указанную
        /// </summary>
        public void setNewInlines(TextBlock tb)
        {
            setNewInlines1(tb, tbBottom);
        }
        public void setNewInlines1(TextBlock tb,TextBlock tbOld)
        {
            // Both Text and Inlines are cleared before copying so no old content remains.
            tb.Text = "";
            tb.Inlines.Clear();
            int cnt = 0;
            foreach (Inline i in tbOld.Inlines)
            {
                if (i is Run)
                {
                    // A new Run is built because a WPF Inline can belong to only one inline
                    // collection.
                    tb.Inlines.Add(new Run((i as Run).Text));
                }
                if (i is LineBreak)
                    if (cnt != tbOld.Inlines.Count - 1)
                        tb.Inlines.Add(new LineBreak());
                // cnt counts every inline, so a LineBreak in the source's last position is dropped
                // and the target never ends with an empty line.
                cnt++;
            }
        }

        public bool IsSimpleMode
        {
            get { return simple; }
            set
            {
                // Hidden rather than Collapsed, so the buttons and preview keep their layout
                // space.
                simple = value;
                if (simple)
                {
                    panelButtons.Visibility = Visibility.Hidden;
                    tbBottom.Visibility = Visibility.Hidden;
                }
                else
                {
                    panelButtons.Visibility = Visibility.Visible;
                    tbBottom.Visibility = Visibility.Visible;
                }
            }
        }

        private void tb1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

    }
}
