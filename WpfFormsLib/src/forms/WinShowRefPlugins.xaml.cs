/*
 * A window that lists the RefPluginGeneric types returned by AssemblyHelper.loadSomeTypes, shown
 * by name. Its button turns the selected type into a "custom:" reference string.
 */
#pragma warning disable 1591 
#pragma warning disable 1587
using System;
using System.Windows;
using CommonLib.util;
using WpfFormsLib.classes.refplugins;


namespace WpfFormsLib.forms {
    /// <summary>
    /// отладка 
    /// </summary>
    public partial class WinShowRefPlugins : Window {
        public WinShowRefPlugins() {

            InitializeComponent();

            var list = AssemblyHelper.loadSomeTypes(typeof(RefPluginGeneric), typeof(RefPluginGeneric));
            listBox1.ItemsSource = list;
            listBox1.DisplayMemberPath = "Name";

        }

        private void Button_Click(object sender, RoutedEventArgs e) {

            if (listBox1.SelectedItems.Count == 0)
                return;

            var ty = listBox1.SelectedItems[0] as Type;
            // The string is shown in tb1 and also copied to the clipboard. Nothing happens if no
            // type is selected.
            tb1.Text = "custom:" + ty.Name;
            Clipboard.SetText(tb1.Text);

        }
    }
}
#pragma warning restore 1587
#pragma warning restore 1591 
