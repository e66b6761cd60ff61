/*
 * Helpers for simple modal dialogs: a free-standing text window, string and integer prompts, and
 * message boxes. Each prompt shows its form with ShowDialog and returns the entered value only
 * when the dialog result is true. Otherwise it returns null, so callers can tell a cancel from an
 * empty answer. The message boxes take their caption from the assembly of the main window's type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.forms;

namespace CommonWpfLib.utils
{
    
    public class DialogWpf {
        
        /// <summary>
        /// Builds a 640×480 window whose whole content is one scrollable TextBox holding the text.
        /// It is returned without being shown, so the caller decides whether to call Show or
        /// ShowDialog.
        /// </summary>
        public static Window getWindowWithTextBox(string text)
        {
            Window w = new Window();
            w.ShowInTaskbar = false;
            w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            w.Width = 640;
            w.Height = 480;

            TextBox tb = new TextBox();
            tb.Text = text;            
            tb.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            tb.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            w.Content = tb;

            return w;
        }        

        public static String AskString(String title="Введите строку", int max=32000, string defValue="") {
            FormAskString f = new FormAskString();
            f.MaxLength = max;
            f.Caption = title;
            f.Text = defValue;
            var ret = f.ShowDialog();
            // ShowDialog returns a nullable bool, so both false and null count as a cancel.
            if (ret == true) {                
                return f.Text;
            }
            return null;
        }

        public static int? AskInteger(String title="Введите число", int defNum=10) {
            FormAskNumeric f = new FormAskNumeric(title, defNum);            
            var ret = f.ShowDialog();
            if (ret == true) {
                // The value is parsed with int.Parse, so text that isn't an integer throws instead
                // of returning null.
                return int.Parse(f.textBox1.Text);
            }
            return null;
        }

        public static void Tell(String s)
        {
            // With no WPF Application the caption is empty.
            string caption = (Application.Current == null) ? "" : Application.Current.MainWindow.GetType().Assembly.GetName().Name;
            MessageBox.Show(s, caption);
        }

        public static bool Ask(String s)
        {
            // The caption is the name of the assembly that defines the main window's type, or empty
            // when there is no WPF Application.
            string caption = (Application.Current == null) ? "" : Application.Current.MainWindow.GetType().Assembly.GetName().Name;
            MessageBoxResult r = MessageBox.Show(s, caption, MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
            // Only the Yes button gives true.
            return r == MessageBoxResult.Yes;
        }
    }
}
