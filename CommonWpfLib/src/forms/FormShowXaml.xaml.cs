/*
 * Displays XML text in the window's text box. The text comes from a raw string that is then
 * formatted, or from XAML serialized from an object. When a file name comes with an element, the
 * element is written to an indented file instead of being shown. The buttons act on whatever the
 * box holds.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;
using System.Xml;
using System.Windows.Markup;
using CommonWpfLib.utils;

namespace CommonWpfLib.forms
{
    /// <summary>
    /// Логика взаимодействия для formShowXaml.xaml
    /// </summary>
    public partial class FormShowXaml : Window
    {
        public FormShowXaml(string xamlNotFormatted)
        {
            InitializeComponent();
            this.tb1.Text = xamlNotFormatted;
            CommonHelper.FormatXmlInTextbox(tb1);
        }

        public FormShowXaml(object o)
        {
            InitializeComponent();
            string xamlFull = CommonHelper.getXamlFromElement(o);
            this.tb1.Text = xamlFull;
        }

        /// <summary>
        /// Both parameters are optional, so a call with no arguments comes here and leaves the box
        /// empty. A single FrameworkElement argument also binds here rather than to the object
        /// overload, because its parameter type is the closer match.
        /// </summary>
        public FormShowXaml(FrameworkElement fe = null, string filename = null)
        {
            InitializeComponent();
            if (fe != null)
            {
                if (filename == null)
                {
                    string xamlFull = CommonHelper.getXamlFromElement(fe);
                    this.tb1.Text = xamlFull;
                }
                else
                {
                    // Indent puts each element on its own line in the saved file, and the text box
                    // stays empty in this branch.
                    XmlWriterSettings set = new XmlWriterSettings();
                    set.Indent = true;
                    // The writer is disposed here, so the saved file is complete before the
                    // message is shown.
                    using (XmlWriter wr = XmlWriter.Create(filename, set))
                    {
                        System.Windows.Markup.XamlWriter.Save(fe, wr);
                    }
                    MessageBox.Show("сохранено: " + filename);
                }
            }
        }

        private void cbWrap_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so .Value expects the box never to be in its
            // indeterminate state.
            tb1.TextWrapping = cbWrap.IsChecked.Value ? TextWrapping.Wrap : TextWrapping.NoWrap;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnCopyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            tb1.SelectAll();
            tb1.Copy();
            // Copying needs the whole text selected; the selection is then collapsed back to the
            // start.
            tb1.Select(0, 0);
        }

        private void btnOpenInIE_Click(object sender, RoutedEventArgs e)
        {
            string s = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp_xaml.xml");
            // The same file in the program folder is overwritten on every click, written as UTF-16
            // with a byte order mark.
            System.IO.File.WriteAllText(s, tb1.Text, Encoding.Unicode);
            System.Diagnostics.Process.Start(s);//имя должно обязательно иметь расширение xml
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFile = new Microsoft.Win32.SaveFileDialog();
            saveFile.Filter = "XML *.xml|*.xml";
            // ShowDialog returns a nullable bool, so a cancelled or closed dialog saves nothing.
            if (saveFile.ShowDialog() == true)
            {
                File.WriteAllText(saveFile.FileName, tb1.Text, Encoding.Unicode);
            }
        }
    }
}
