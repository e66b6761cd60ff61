/*
 * Dialog for choosing a picture file. The browse button lets the user pick a .jpg or .bmp file and
 * puts its full path in textBox1. The text box stays editable through the Filename property, and
 * OK closes the dialog with a true result. RelatedPath mirrors checkBox1 directly.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace CommonWpfLib.rapid2.forms
{
    /// <summary>
    /// Interaction logic for FormSelectPicture.xaml
    /// </summary>
    public partial class FormSelectPicture : Window
    {
        public FormSelectPicture()
        {
            InitializeComponent();
        }
        
        private string filenameFull = null;

        // текущий файл, в котором находимся (сохранение не настало, но имя определено)
        public string CurrentFileName { get; set; }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Картинки|*.jpg;*.bmp";
            
            var sel = dlg.ShowDialog();

            // A cancelled file dialog leaves the text box and filenameFull unchanged.
            if (sel.GetValueOrDefault() && sel.HasValue)
            {
                filenameFull = dlg.FileName;

                textBox1.Text = dlg.FileName;
            }
        }

        public bool RelatedPath
        {
            // Value is only defined while the checkbox is checked or unchecked; an indeterminate
            // state would make it throw.
            get { return checkBox1.IsChecked.Value; }
            set { checkBox1.IsChecked = value; }
        }

        private void showFullOrRelativeWay()
        {
            string s = filenameFull;

            textBox1.Text = s;
        }

        /// <summary>
        /// Returns the path of CurrentFileName relative to the location of s; both strings must be
        /// absolute paths, or the Uri constructor throws.
        /// </summary>
        private string recalc(string s)
        {
            var Filename = this.CurrentFileName;
            System.Uri current = new System.Uri(Filename);
            System.Uri pic = new Uri(s);

            System.Uri offset = pic.MakeRelativeUri(current);
            string ret = offset.OriginalString;

            return ret;
        }

        public string Filename 
        {
            get
            {
                // The value is trimmed, so leading or trailing spaces typed by the user are
                // dropped.
                return textBox1.Text.Trim();
            }
            set
            {
                textBox1.Text = value.Trim();
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Puts a fixed relative path into the text box, which Filename then returns as typed.
            textBox1.Text = @"..\1\pics\0710099_5.05_shtr19.JPG";
        }
    }
}
