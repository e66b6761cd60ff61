/*
 * A window that points its browser control at a given address; showHtml opens it modally.
 */
#pragma warning disable 1591 
#pragma warning disable 1587
using System;
using System.Windows;

namespace WpfFormsLib.forms {
    /// <summary>
    /// (не используется) 
    /// </summary>
    public partial class WinWebBrowser : Window {

        public WinWebBrowser(string s, string title) {
            InitializeComponent();

            if (!string.IsNullOrWhiteSpace(title))
                this.Title = title;

            // new Uri throws on a malformed or relative string. showHtml catches that exception,
            // so nothing is shown.
            web1.Source = new Uri(s);
        }

        public static void showHtml(string s, string tit = "") {
            WinWebBrowser win = null;
            try {
                

                win = new WinWebBrowser(s,tit);
                win.ShowDialog();

            } catch (Exception) {
              
            }
            finally {
                // The window is closed only if it was created; win stays null when the constructor
                // throws.
                if (win != null) win.Close();
            }

        }


    }
}
#pragma warning restore 1587
#pragma warning restore 1591 
