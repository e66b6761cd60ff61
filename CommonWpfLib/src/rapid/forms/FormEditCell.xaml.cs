/*
 * Dialog for editing one table cell shown as a TextBlockEx: its text or XPath binding, border
 * widths, font settings, minimum row height and an XML function expression. The constructor fills
 * the border and font lists. The caller then passes the selected elements to InitIncomingElements,
 * which copies the cell's current state into the controls while the loading flag keeps the preview
 * from reacting. Later user edits refresh the tbSample preview through updateSampleText, and XPath
 * picks go through XsdOpener into either the text box or the XML box. The entered values are
 * exposed through getBorderFromCombo, MinHeight, IsAutocalced and RelativeXPath.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using CommonLib;

namespace CommonWpfLib.rapid.forms
{
    /// <summary>
    /// Interaction logic for FormEditCell.xaml
    /// </summary>
    public partial class FormEditCell : Window
    {
        /// <summary>
        /// True while controls are being filled from code. updateSampleText returns early in that
        /// state, so check and selection changes made during loading do not rewrite the preview.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// The border combos offer widths from 0 to MAX_BORDER - 1, that is, 0 to 4.
        /// </summary>
        private const int MAX_BORDER = 5;
        /// <summary>
        /// Upper limit for the preview font size and for the plus button.
        /// </summary>
        private const double MAX_FONT_SIZE = 40;

        public FormEditCell()
        {
            InitializeComponent();

            // The rich-text button stays visible only on the machine with the compared name and is
            // collapsed on every other machine.
            if (!System.Environment.MachineName.Equals("DEVHOST"))
                btnRichText.Visibility = Visibility.Collapsed;

            SetInitialValues();
        }

       

        private void SetInitialValues()
        {
            // Set around the list fills so that any selection change they cause is ignored by
            // updateSampleText.
            this.loading = true;
            lblXPath.Content = null;
            
            
            initComboBox(cbTop);
            initComboBox(cbBottom);
            initComboBox(cbLeft);
            initComboBox(cbRight);

            loadSystemFonts();

            this.loading = false;
        }

        /// <summary>
        /// Collects the fonts in the system Fonts folder and lists every family name each font
        /// carries, so a family named in several languages appears once per name. The names are
        /// sorted first, and the placeholder is inserted afterwards so it stays at index 0.
        /// </summary>
        void loadSystemFonts()
        {
            System.Collections.Generic.List<System.Windows.Media.FontFamily> ff = new System.Collections.Generic.List<System.Windows.Media.FontFamily>();

            ff.AddRange(System.Windows.Media.Fonts.GetFontFamilies(System.Environment.GetFolderPath(Environment.SpecialFolder.Fonts)));

            System.Collections.Generic.List<string> fontNames = new System.Collections.Generic.List<string>();
            cbFontFamylies.Items.Clear();
            List<string> sortedFamilies = new List<string>();
            foreach (FontFamily fontFamily in ff)
            {
                List<string> names = new List<string>();
                names.AddRange(fontFamily.FamilyNames.Values);
                foreach (string familyName in names)
                {
                    fontNames.Add(familyName);
                    sortedFamilies.Add(familyName);
                }
            }

            sortedFamilies.Sort();
            foreach (string familyName in sortedFamilies)
                cbFontFamylies.Items.Add(familyName);

            cbFontFamylies.Items.Insert(0, "<без шрифта>");
        }

        /// <summary>
        /// Fills the combo with "0" to "4" and preselects index 1, a border one unit wide.
        /// </summary>
        void initComboBox(ComboBox cb)
        {
            cb.Items.Clear();
            for (int i = 0; i < MAX_BORDER; i++)
                cb.Items.Add(i.ToString());
            cb.SelectedIndex = 1;
        }

        /// <summary>
        /// Only a single TextBlockEx is loaded into the form. A single element of another type
        /// leaves the controls at their defaults, and several elements only disable the XPath
        /// picker. The block's Tag is expected to be a CellInfo, and the parent of its border a
        /// BorderEx.
        /// </summary>
        public void InitIncomingElements(FrameworkElement[] farr)
        {
            if (farr.Length == 1)
            {
                var element0 = farr[0];

                if (element0 is TextBlockEx)
                {
                    this.loading = true;
                    TextBlockEx block = element0 as TextBlockEx;
                    GridEx parentGrid = block.ParentGridEx;

                    RelativeXPath = parentGrid.RelativeXPath;

                    lblXPath.Content = (block.Tag as CellInfo).xPath;
                    //Если xPath не задан, показываем текст ячейки
                    if (String.IsNullOrWhiteSpace((block.Tag as CellInfo).xPath))
                    {
                        tbEditableText.Text = block.Text;
                    }
                    else //иначе - xPath
                    {
                        tbEditableText.Text = (block.Tag as CellInfo).xPath;
                        // An absolute cell shows xPathFull instead of the relative xPath and ticks
                        // the absolute box.
                        if ((block.Tag as CellInfo).AbsolutePath)
                        {
                            tbEditableText.Text = (block.Tag as CellInfo).xPathFull;
                            cbAbsolute.IsChecked = true;
                        }

                        // Any cell bound to an XPath is treated as autocalculated, both in the
                        // property and in its check box.
                        this.IsAutocalced = true;
                        cbAutocalced.IsChecked = true;
                    }
                    Border bord = block.ParentalBorder;

                    setComboFromBorder(bord);

                    

                    canvasColor.Background = (block.Tag as CellInfo).Background;

                    tbEditableText.SelectAll();

                    // The preview copies the block's font first. The check boxes, font list and
                    // size box are then derived from the preview, not from the block.
                    tbSample.FontSize = block.FontSize;
                    tbSample.FontFamily = block.FontFamily;
                    tbSample.FontWeight = block.FontWeight;
                    tbSample.FontStyle = block.FontStyle;
                    tbSample.TextDecorations = block.TextDecorations;

                    
                    // Any weight other than Normal, such as SemiBold, counts as bold here, while
                    // updateSampleText writes back only Bold or Normal.
                    cbBold.IsChecked = tbSample.FontWeight != FontWeights.Normal;
                    cbItalic.IsChecked = tbSample.FontStyle == FontStyles.Italic;
                    
                    string st = utils.CommonHelper.verboseDecoration(tbSample.TextDecorations);
                    
                    // Underline is ticked only when verboseDecoration returns exactly the
                    // Underline name, so other results leave it unticked.
                    cbUnderline.IsChecked = st.Equals(TextDecorationLocation.Underline.ToString());
                    
                    setFontFamily(tbSample.FontFamily);
                    tbFontSize.Text = tbSample.FontSize.ToString();

                    // tbHeight shows the MinHeight of the BorderEx that holds the cell's border,
                    // while the label shows that border's current rendered height.
                    this.tbHeight.Text = ((block.ParentalBorder.Parent as BorderEx).MinHeight.ToString());
                    this.lblActualHeight.Content = block.ParentalBorder.ActualHeight.ToString();

                    this.textBoxXML.Text = block.GetXmlFunctionString();
                    // Existing XML is reformatted only when it is not blank.
                    if (!string.IsNullOrWhiteSpace(textBoxXML.Text))
                        this.formatXml();


                    this.loading = false;
                }

            }
            else //если горбится много элементов сразу, то выбор XPath на них переопределить нельзя
            {
                btnSelectXPath.IsEnabled = false;
            }
        }
        /// <summary>
        /// Returns the minimum row height entered in tbHeight, not the window's own height. Text
        /// that does not parse after trimming gives 20.
        /// </summary>
        public double MinHeight
        {
            get
            {
                double result;
                if (!double.TryParse(this.tbHeight.Text.Trim(),out result))
                    result = 20;

                return result;
            }
        }


        /// <summary>
        /// Пытается обнаружить подходящий шрифт в списках шрифтов, автоматически выбирая его
        /// </summary>
        /// <param name="ff"></param>
        void setFontFamily(FontFamily ff)
        {
            // Compares FontFamily.ToString() with each listed name. With no exact match, the
            // placeholder at index 0 is selected.
            string s = ff.ToString();

            for (int i = 0; i < cbFontFamylies.Items.Count; i++)
                if (cbFontFamylies.Items[i].ToString().Equals(s))
                {
                    cbFontFamylies.SelectedIndex = i;
                    return;
                }

            cbFontFamylies.SelectedIndex = 0;
        }

        /// <summary>
        /// Обновление свойств образца текста
        /// </summary>
        void updateSampleText()
        {
            if (this.loading) return;

            // Rebuilds the preview entirely from the controls, so weights other than Bold and
            // Normal, and decorations other than underline, are dropped.
            this.tbSample.FontStyle = cbItalic.IsChecked.Value ? FontStyles.Italic : FontStyles.Normal;
            this.tbSample.FontWeight = cbBold.IsChecked.Value ? FontWeights.Bold : FontWeights.Normal;
            this.tbSample.FontFamily = new FontFamily(cbFontFamylies.Items[cbFontFamylies.SelectedIndex].ToString());

            // Dots in the size text become commas before parsing. A value above MAX_FONT_SIZE is
            // capped in the preview, so 55 becomes 40 while the text box still shows 55.
            double tbFontSizeParsed = double.Parse(this.tbFontSize.Text.Trim().Replace(".", ","));
            this.tbSample.FontSize = tbFontSizeParsed <= MAX_FONT_SIZE ? 
                tbFontSizeParsed : 
                MAX_FONT_SIZE;

            this.tbSample.TextDecorations = cbUnderline.IsChecked.Value ? TextDecorations.Underline : null;
        }

        void setComboFromBorder(Border b)
        {
            cbTop.Text= b.BorderThickness.Top.ToString();
            cbBottom.Text= b.BorderThickness.Bottom.ToString();
            cbLeft.Text = b.BorderThickness.Left.ToString();
            cbRight.Text = b.BorderThickness.Right.ToString();
        }

        /// <summary>
        /// Starts from a uniform thickness of 1, then overwrites all four sides from the combo
        /// texts, which must parse as numbers.
        /// </summary>
        public Thickness getBorderFromCombo()
        {
            Thickness th=new Thickness(1);
            
            th.Top=double.Parse(cbTop.Text);
            th.Bottom=double.Parse(cbBottom.Text);
            th.Left = double.Parse(cbLeft.Text);
            th.Right = double.Parse(cbRight.Text);

            return th;
        }

        private void btnChildren_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Empty or whitespace-only XML counts as valid. Otherwise the text is valid only if
        /// XDocument.Parse accepts it as a document with one root element.
        /// </summary>
        bool checkXml()
        {
            try
            {
                string s = this.textBoxXML.Text.Trim();
                if (s.Length == 0)
                    return true;

                XDocument doc = XDocument.Parse(s);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// OK handler. Invalid XML tints the box pink while the message is shown, restores the old
        /// background and leaves DialogResult null, so the dialog stays open. Valid XML closes it
        /// with true.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (!checkXml())
            {
                Brush bb = this.textBoxXML.Background;
                this.textBoxXML.Background = Brushes.Pink;
                utils.DialogWpf.Tell("Ошибка при проверке XML-данных!");
                this.textBoxXML.Background = bb;
                this.DialogResult = null;
            }
            else
               this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbEditableText.Focus();
        }

        private void canvasColor_MouseDown(object sender, MouseButtonEventArgs e)
        {
         
        }

        private void cbBold_Click(object sender, RoutedEventArgs e)
        {
            updateSampleText();
        }

        private void cbItalic_Click(object sender, RoutedEventArgs e)
        {
            updateSampleText();
        }

        private void cbUnderline_Click(object sender, RoutedEventArgs e)
        {
            updateSampleText();
        }

        private void cbFontFamylies_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            updateSampleText();
        }

        private void tbFontSize_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void grid1_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the preview only when the size text, with dots changed to commas, parses as a
        /// number, so partial input such as an empty box is ignored.
        /// </summary>
        private void tbFontSize_KeyUp(object sender, KeyEventArgs e)
        {
            string s = this.tbFontSize.Text.Trim().Replace(".", ",");
            double tbFontSizeParsed;
            bool result1 = double.TryParse(s, out tbFontSizeParsed);

            if (result1)
                updateSampleText();
        }

        /// <summary>
        /// Adds 1 and caps the result at MAX_FONT_SIZE, so 39.5 gives 40 and 40 stays 40.
        /// </summary>
        private void btnPlus_Click(object sender, RoutedEventArgs e)
        {
            double tbFontSizeParsed = double.Parse(this.tbFontSize.Text.Trim().Replace(".", ","));
            tbFontSizeParsed++;
            if (tbFontSizeParsed > MAX_FONT_SIZE)
                tbFontSizeParsed = MAX_FONT_SIZE;
            this.tbFontSize.Text = tbFontSizeParsed.ToString();
            updateSampleText();
        }

        /// <summary>
        /// Subtracts 1 with a floor of 1, so 3 gives 2 and 1.5 gives 1.
        /// </summary>
        private void btnMinus_Click(object sender, RoutedEventArgs e)
        {
            double tbFontSizeParsed = double.Parse(this.tbFontSize.Text.Trim().Replace(".", ","));
            tbFontSizeParsed--;
            if (tbFontSizeParsed <= 1)
                tbFontSizeParsed = 1;
            this.tbFontSize.Text = tbFontSizeParsed.ToString();
            updateSampleText();
        }


        /// <summary>
        /// Base path of the parent grid. It is the starting node for picking and the base for
        /// turning picked absolute paths into relative ones.
        /// </summary>
        public String RelativeXPath { get; set; }
        public bool IsAutocalced { get; set; }

        /// <summary>
        /// Opens XsdOpener at RelativeXPath. A blank result changes nothing. A non-blank pick is
        /// shown in the label, converted to a relative path unless the absolute box is ticked, and
        /// inserted at the caret or over the selection of the given box, which also marks the cell
        /// as autocalculated.
        /// </summary>
        void selectNodeAndInsertInTextBlock(TextBox tBox)
        {
            XsdOpener of = new XsdOpener();
            string st = of.getNode(RelativeXPath, true);

            if (!String.IsNullOrWhiteSpace(st))
            {
                lblXPath.Content = st;
                string localXPath=cbAbsolute.IsChecked.Value ? st : VisEngine.getRelativeSubPath(st, RelativeXPath);

                if (tBox.SelectedText.Length == 0)
                {
                    int i = tBox.CaretIndex;
                    tBox.Text = tBox.Text.Insert(i, localXPath);
                }
                else
                {
                    tBox.SelectedText = localXPath;
                }

                this.IsAutocalced = true;
                cbAutocalced.IsChecked = true;
            }
        }

        private void btnSelectXPath_Click(object sender, RoutedEventArgs e)
        {
            selectNodeAndInsertInTextBlock(this.tbEditableText);            

        }

        private void cbAutocalced_Click(object sender, RoutedEventArgs e)
        {
            this.IsAutocalced = cbAutocalced.IsChecked.Value;
        }

        /// <summary>
        /// Only unticking does anything: it clears the entered text and the shown path.
        /// </summary>
        private void cbAbsolute_Click(object sender, RoutedEventArgs e)
        {
            if (!cbAbsolute.IsChecked.Value)
            {
                this.tbEditableText.Text = "";
                this.lblXPath.Content = "";
            }
        }

        private void cbAbsolute_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void richText_button3_Click(object sender, RoutedEventArgs e)
        {
            // Fills the text box with a fixed multi-line sample paragraph.
            tbEditableText.Text = "Тверской бульвар  был почти таким  же,  как  и два года назад,  когда я\r\nпоследний раз  его  видел  - опять  был  февраль, сугробы  и  мгла, странным\r\nобразом  проникавшая  даже  в  дневной  свет.  На  скамейках  сидели  те  же\r\nнеподвижные старухи; вверху, над  черной  сеткой ветвей, серело  то же небо,\r\nпохожее на ветхий, до земли провисший под тяжестью спящего Бога матрац.";
        }

        private void cbBold_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens InlinesEditForm on the preview and, only on an OK result, lets it apply the edited
        /// inlines back to the preview.
        /// </summary>
        private void button3_Click_1(object sender, RoutedEventArgs e)
        {
        
            var f=new CommonWpfLib.forms.InlinesEditForm(this.tbSample);
            var result = f.ShowDialog();
            if (result.HasValue && result.Value)
            {
                f.updateInlines(this.tbSample);
            }

        }

        private void cbUnderline_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Replaces the whole text with the clipboard text rather than inserting it at the caret.
        /// </summary>
        private void btnPasteText_Click(object sender, RoutedEventArgs e)
        {
            tbEditableText.AcceptsReturn = false;
            tbEditableText.Text = Clipboard.GetText();
            tbEditableText.AcceptsReturn = true;
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            // Shows the number of lines the text box currently lays out, wrapped lines included.
            label20.Content = "строк: "+ tbEditableText.LineCount.ToString();
        }

        /// <summary>
        /// Replaces the selection or inserts at the caret, then reformats the whole XML text. Only
        /// the insert path moves the caret past the new text and refocuses the box.
        /// </summary>
        void insertToXml(string s)
        {
            if (textBoxXML.SelectedText.Length > 0)
            {
                textBoxXML.SelectedText = s;
                textBoxXML.Text = CommonWpfLib.utils.CommonHelper.FormatXml(textBoxXML.Text);
            }
            else
            {
                int i = textBoxXML.CaretIndex;
                textBoxXML.Text = textBoxXML.Text.Insert(i, s);
                textBoxXML.CaretIndex = i + s.Length;

                textBoxXML.Text = CommonWpfLib.utils.CommonHelper.FormatXml(textBoxXML.Text);
                
                textBoxXML.Focus();
            }

        }

        /// <summary>
        /// Inserts an if function template with three placeholder params.
        /// </summary>
        private void button6_Click(object sender, RoutedEventArgs e)
        {
            string s = "<function name=\"if\">\r\n"
                +"<param value=\"1\" />\r\n"
                +"<param value=\"2\" />\r\n"
                +"<param value=\"3\" />\r\n"
                +"</function>";
            insertToXml(s);
        }

        /// <summary>
        /// Inserts a concat function template with two placeholder params.
        /// </summary>
        private void button7_Click(object sender, RoutedEventArgs e)
        {
            string s = "<function name=\"concat\">\r\n"
                + "<param value=\"1\" />\r\n"
                + "<param value=\"2\" />\r\n"
                + "</function>";
            insertToXml(s);
        }

        private void button8_Click(object sender, RoutedEventArgs e)
        {
            // Same XPath picker as for the cell text, but the result is inserted into the XML box.
            selectNodeAndInsertInTextBlock(textBoxXML);
        }

        /// <summary>
        /// Inserts an exists function template with a single node element.
        /// </summary>
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            string s = "<function name=\"exists\">\r\n"
                + "<node value=\"1\" />\r\n"
                + "</function>";
            insertToXml(s);
        }

        

        void formatXml()
        {
            textBoxXML.Text = CommonWpfLib.utils.CommonHelper.FormatXml(textBoxXML.Text);
        }

        private void button9_Click(object sender, RoutedEventArgs e)
        {
            formatXml();
        }
    }
}
