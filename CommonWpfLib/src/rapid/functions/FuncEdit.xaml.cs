/*
 * User control for editing the XML markup of a cell function in textBoxXML. Template buttons
 * insert if, concat or getsequence snippets through insertToXml, which replaces the selection or
 * inserts at the caret and then reformats the whole text with CommonHelper.FormatXml. The node
 * button opens an XsdOpener, records the chosen full path in XPathFull and inserts either that
 * path or its part relative to RelativeXPath. Edits made through these buttons and the clear
 * button raise RefreshingData. CellInfo packs the text, full path and absolute flag for the
 * caller.
 */
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.utils;
using CommonWpfLib.components;

namespace CommonWpfLib.rapid.functions
{
    public partial class FuncEdit : UserControl
    {
        string _xpFull;

        public FuncEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new CellInfo on each read, so an instance already returned does not follow
        /// later edits.
        /// </summary>
        public CellInfo CellInfo
        {
            get
            {
                var res = new CellInfo()
                {
                    xPath = this.Text,
                    xPathFull = this.XPathFull,
                    AbsolutePath = this.Absolute
                };
                return res;
            }
        }

        /// <summary>
        /// Resets all three values without raising RefreshingData.
        /// </summary>
        public void clear()
        {
            this.Absolute = false;
            this.Text = "";
            this.XPathFull = null;
        }

        public bool Absolute
        {
            // IsChecked is nullable; reading Value assumes the box is never left in the
            // indeterminate state.
            get { return this.checkBoxAbsolutePath.IsChecked.Value; }
            set { this.checkBoxAbsolutePath.IsChecked = value; }
        }

        public string Text
        {
            get { return textBoxXML.Text; }
            set { textBoxXML.Text = value; }
        }
        
        void insertToXml(string s)
        {
            // A selection is replaced by the snippet; with no selection, the snippet goes in at
            // the caret and focus returns to the box.
            if (textBoxXML.SelectedText.Length > 0)
            {
                textBoxXML.SelectedText = s;
                textBoxXML.Text = CommonWpfLib.utils.CommonHelper.FormatXml(textBoxXML.Text, null);
            }
            else
            {
                int index = textBoxXML.CaretIndex;
                textBoxXML.Text = textBoxXML.Text.Insert(index, s);
                textBoxXML.CaretIndex = index + s.Length;
                textBoxXML.Text = CommonWpfLib.utils.CommonHelper.FormatXml(textBoxXML.Text, null);
                textBoxXML.Focus();
            }

            if (RefreshingData != null)
                RefreshingData(this);
        }

        private void btnIf_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The condition comes first, then the value for true and the value for false, matching
            // the order in which myIf reads its list.
            string s = "<function name=\"if\">\r\n<param value=\"1\" />\r\n<param value=\"2\" />\r\n<param value=\"3\" />\r\n</function>";

            insertToXml(s);
        }

        string _rel;

        public string RelativeXPath
        {
            get { return _rel; }
            set { _rel = value; }
        }

        private void btnSum_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Two-parameter concat template; concat joins its parameters with no separator.
            string s = "<function name=\"concat\">\r\n<param value=\"1\" />\r\n<param value=\"2\" />\r\n</function>";

            insertToXml(s);
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.selectNodeAndInsertInTextBlock(textBoxXML);
        }

        public string XPathFull
        {
            get { return _xpFull; }
            set
            {
                _xpFull = value;
                // Null or whitespace clears the label instead of showing an empty path.
                if (!string.IsNullOrWhiteSpace(_xpFull))
                    this.lblXPath.Content = "Полный путь: " + _xpFull;
                else
                    this.lblXPath.Content = "";
            }
        }

        public event RefreshingSampleDelegate RefreshingData;

        void selectNodeAndInsertInTextBlock(TextBox tBox)
        {
            XsdOpener opener = new XsdOpener();
            opener.IsAbsolute = checkBoxAbsolutePath.IsChecked.Value;
            // An empty or whitespace result leaves the text and XPathFull unchanged.
            string xpathFull = opener.getNode(RelativeXPath, true);

            if (!string.IsNullOrWhiteSpace(xpathFull))
            {
                this.XPathFull = xpathFull;

                string basePathFull;

                // With the absolute box checked, the full path is inserted; otherwise
                // VisEngine.getRelativeSubPath derives the part relative to RelativeXPath.
                if (checkBoxAbsolutePath.IsChecked.Value)
                    basePathFull = xpathFull;
                else
                    basePathFull = VisEngine.getRelativeSubPath(xpathFull, this.RelativeXPath);

                if (tBox.SelectedText.Length == 0)
                {
                    int index = tBox.CaretIndex;
                    tBox.Text = tBox.Text.Insert(index, basePathFull);
                }
                else
                    tBox.SelectedText = basePathFull;

                if (RefreshingData != null)
                    RefreshingData(this);
            }
        }

        private void btnClear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.textBoxXML.Text = "";
            if (RefreshingData != null)
                RefreshingData(this);
        }

        private void textBoxXML_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Reformats the text in place without raising RefreshingData.
            this.textBoxXML.Text = CommonWpfLib.utils.CommonHelper.FormatXml(textBoxXML.Text, null);
        }

        private void btnSeq_Click(object sender, RoutedEventArgs e)
        {
            // The node element carries the XPath of the items to join and the param carries the
            // separator, as getsequence reads list[0] and list[1].
            string s = "<function name=\"getsequence\">\r\n<node value=\"1\" />\r\n<param value=\"_\" />\r\n</function>";

            insertToXml(s);
        }
    }
}
