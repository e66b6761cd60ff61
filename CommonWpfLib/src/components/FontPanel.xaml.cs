/*
 * Implements a font picker whose check boxes, size list and family list drive a preview text
 * block, and whose public properties read the chosen font back from that preview. Every user
 * change ends in refreshSample, which copies the control state onto textBlock1 and then raises
 * RefreshingSample so the host can read the result. The load flag is shared state: the constructor
 * and init raise it while they set controls in code, so refreshSample returns early during those
 * assignments. init must be called before reading the preview if the host wants its own font
 * shown, and the binding helpers let other controls drive the size list and check boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using CommonWpfLib.rapid2;

namespace CommonWpfLib.components
{
    public partial class FontPanel : UserControl
    {
        #region events
        public event RefreshingSampleDelegate RefreshingSample = null;
        public event IncrementFontSizeDelegate OnIncrementFontSize = null;
        public event IncrementFontSizeDelegate OnDecrementFontSize = null;
        #endregion

        /// <summary>
        /// Reads and writes canvas1's background directly, so the value is never stored here.
        /// </summary>
        public Brush BackCol { get { return canvas1.Background; } set { canvas1.Background = value; } }

        /// <summary>
        /// True while controls are being set in code; refreshSample returns at once while it is
        /// set, which keeps one update per user action instead of one per control.
        /// </summary>
        bool load = true;

        /// <summary>
        /// ShowSample is set before the lists are filled, and load is cleared only after
        /// loadSystemFonts, so filling the lists cannot refresh the preview.
        /// </summary>
        public FontPanel()
        {
            InitializeComponent();
            ShowSample = true;
            loadSystemFonts();
            load = false;
        }

        /// <summary>
        /// Selects the first family entry whose text equals fname exactly; with no match the
        /// current selection stays as it was.
        /// </summary>
        void selectFontByName(string fname)
        {
            for (int i = 0; i < cbFontFamylies.Items.Count; i++)
            {
                string s = cbFontFamylies.Items[i].ToString();
                if (s.Equals(fname))
                {
                    cbFontFamylies.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Puts the panel into the given font state; load is held for the whole body so none of
        /// these assignments refreshes the preview.
        /// </summary>
        public void init(double fontSize, FontStyle fontStyle, FontWeight fontWeight, TextDecorationCollection decor, FontFamily fontFamily, Brush foregr)
        {
            load = true;
            // Clears all four decoration boxes first, so only the decorations present in decor end
            // up checked.
            clear(null);
            canvasForeground.Background = foregr;
            checkBold.IsChecked = fontWeight == FontWeights.Bold;
            // Size item i holds the text i+1, so size 12 gives index 11, the item "12"; a
            // fractional size is truncated first, so 12.5 also gives index 11.
            comboSizes.SelectedIndex = (int)fontSize - 1;
            checkItalic.IsChecked = fontStyle == FontStyles.Italic;
            // Matching is by the family's ToString text against the names listed by
            // loadSystemFonts.
            selectFontByName(fontFamily.ToString());
            if (decor != null)
                foreach (TextDecoration td in decor)
                {
                    if (td.Location == TextDecorationLocation.Baseline)
                        checkB.IsChecked = true;
                    else if (td.Location == TextDecorationLocation.OverLine)
                        checkO.IsChecked = true;
                    else if (td.Location == TextDecorationLocation.Strikethrough)
                        checkS.IsChecked = true;
                    else if (td.Location == TextDecorationLocation.Underline)
                        checkU.IsChecked = true;
                }
            load = false;
        }
        /// <summary>
        /// Same as the six-argument init with a black foreground.
        /// </summary>
        public void init(double fontSize, FontStyle fontStyle, FontWeight fontWeight, TextDecorationCollection decor, FontFamily fontFamily)
        {
            init(fontSize, fontStyle, fontWeight, decor, fontFamily, Brushes.Black);
        }

        /// <summary>
        /// Fills the family list from the system fonts folder and then fills the size list.
        /// </summary>
        void loadSystemFonts()
        {
            List<FontFamily> ffs = new List<FontFamily>();
            ffs.AddRange(Fonts.GetFontFamilies(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)));
            List<string> ss = new List<string>();
            cbFontFamylies.Items.Clear();
            List<string> names = new List<string>();
            foreach (FontFamily ff in ffs)
            {
                List<string> lss = new List<string>();
                // A family can carry several names, one per language, and each is added, so one
                // family can appear more than once in the list.
                lss.AddRange(ff.FamilyNames.Values);
                foreach (string s in lss)
                {
                    ss.Add(s);
                    names.Add(s);
                }
            }
            // Names are sorted before the placeholder is added, so the placeholder always stays at
            // index 0.
            names.Sort();
            foreach (string s in names)
                cbFontFamylies.Items.Add(s);
            cbFontFamylies.Items.Insert(0, "<без шрифта>");
            initCombo(comboSizes);
        }

        /// <summary>
        /// Fills a combo with the texts "1" to "199", so an item's index is always its size minus
        /// one.
        /// </summary>
        public static void initCombo(ComboBox combo)
        {
            combo.Items.Clear();
            for (int i = 1; i < 200; i++)
                combo.Items.Add(i.ToString());
        }

        void clear(CheckBox except)
        {
            checkB.IsChecked = false;
            checkU.IsChecked = false;
            checkS.IsChecked = false;
            checkO.IsChecked = false;
        }

        private void checkO_Click(object sender, RoutedEventArgs e)
        {
            this.refreshSample();
        }

        /// <summary>
        /// Builds a new decoration collection with one entry per checked box, in the order
        /// baseline, overline, strikethrough, underline; with no box checked it is empty.
        /// </summary>
        TextDecorationCollection createCollection()
        {
            TextDecorationCollection coll = new TextDecorationCollection();
            TextDecoration td;
            if (checkB.IsChecked.Value)
            {
                td = new TextDecoration();
                td.Location = TextDecorationLocation.Baseline;
                coll.Add(td);
            }
            if (checkO.IsChecked.Value)
            {
                td = new TextDecoration();
                td.Location = TextDecorationLocation.OverLine;
                coll.Add(td);
            }
            if (checkS.IsChecked.Value)
            {
                td = new TextDecoration();
                td.Location = TextDecorationLocation.Strikethrough;
                coll.Add(td);
            }
            if (checkU.IsChecked.Value)
            {
                td = new TextDecoration();
                td.Location = TextDecorationLocation.Underline;
                coll.Add(td);
            }
            return coll;
        }

        #region publics

        bool ss;
        /// <summary>
        /// Hiding uses Collapsed, so the preview also gives up its layout space.
        /// </summary>
        public bool ShowSample
        {
            get { return ss; }
            set
            {
                ss = value;
                if (ss) textBlock1.Visibility = Visibility.Visible; else
                    textBlock1.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Copies the control state onto the preview, then notifies listeners, who therefore always
        /// see the updated preview.
        /// </summary>
        public void refreshSample()
        {
            if (load) return;
            textBlock1.FontWeight = (checkBold.IsChecked.Value) ? FontWeights.Bold : FontWeights.Normal;
            // With no size selected the preview keeps its previous size; the family below is
            // handled the same way.
            if (comboSizes.SelectedValue != null)
                textBlock1.FontSize = double.Parse(comboSizes.SelectedValue.ToString());
            textBlock1.FontStyle = (checkItalic.IsChecked.Value) ? FontStyles.Italic : FontStyles.Normal;
            textBlock1.TextDecorations = this.createCollection();
            if (cbFontFamylies.SelectedValue != null)
                textBlock1.FontFamily = new FontFamily(cbFontFamylies.SelectedValue.ToString());
            // The colour comes from the canvasForeground swatch, which init and button1_Click set.
            textBlock1.Foreground = canvasForeground.Background;
            if (RefreshingSample != null)
                RefreshingSample(this);
        }

        #endregion

        #region checks

        private void checkBold_Click(object sender, RoutedEventArgs e)
        {
            this.refreshSample();
        }

        private void checkItalic_Click(object sender, RoutedEventArgs e)
        {
            this.refreshSample();
        }

        private void cbFontFamylies_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.refreshSample();
        }

        /// <summary>
        /// Set only while a size-list change is being refreshed, so a RefreshingSample handler can
        /// tell that the size list caused the event.
        /// </summary>
        bool isComboSize = false;
        public bool IsComboSize { get { return isComboSize; } set { isComboSize = value; } }
       
        private void comboSizes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IsComboSize = true;
            this.refreshSample();
            IsComboSize = false;
        }

        /// <summary>
        /// FontLarger and FontSmaller run the button handlers with no sender or arguments, because
        /// those handlers use neither.
        /// </summary>
        public void FontLarger()
        {
            this.btnLarger_Click(null, null);
        }
        public void FontSmaller()
        {
            this.btnSmaller_Click(null, null);
        }

        /// <summary>
        /// Stops at the last item (size 199); otherwise the index change raises
        /// comboSizes_SelectionChanged, which refreshes the preview.
        /// </summary>
        private void btnLarger_Click(object sender, RoutedEventArgs e)
        {
            if (comboSizes.SelectedIndex == comboSizes.Items.Count - 1) return;
            comboSizes.SelectedIndex += 1;
        }
        private void commonIncrease(int inc)
        {
            load = true;
            comboSizes.SelectedIndex = comboSizes.SelectedIndex + inc;
            load = false;
            if (textBlock1.FontSize > 1) textBlock1.FontSize -= 1;
            if (RefreshingSample != null)
                RefreshingSample(this);
        }

        private void btnSmaller_Click(object sender, RoutedEventArgs e)
        {
            // Stops at index 0 (size 1) for the same reason as btnLarger_Click.
            if (comboSizes.SelectedIndex <= 0) return;
            comboSizes.SelectedIndex -= 1;
        }
        #endregion

        /// <summary>
        /// Sets the swatch to blue and re-applies it, so the preview text turns blue.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            canvasForeground.Background = Brushes.Blue;
            this.refreshSample();
        }

        /// <summary>
        /// Compares each item object with fname, which matches selectFontByName because the items
        /// are strings; the selection change then refreshes the preview.
        /// </summary>
        void setNamedFont(string fname)
        {
            for (int i = 0; i < cbFontFamylies.Items.Count; i++)
            {
                if (cbFontFamylies.Items[i].Equals(fname))
                {
                    cbFontFamylies.SelectedIndex = i;
                    break;
                }
            }
        }

        private void btnTimes_Click(object sender, RoutedEventArgs e)
        {
            this.setNamedFont("Times New Roman");
        }

        private void btnArial_Click(object sender, RoutedEventArgs e)
        {
            this.setNamedFont("Arial");
        }

        private void btnTahoma_Click(object sender, RoutedEventArgs e)
        {
            this.setNamedFont("Tahoma");
        }

        private void btnCourier_Click(object sender, RoutedEventArgs e)
        {
            this.setNamedFont("Courier New");
        }

        /// <summary>
        /// These getters read the preview, not the controls, so they show the state as of the last
        /// refreshSample that was not suppressed.
        /// </summary>
        public FontFamily FontFamilyChild { get { return textBlock1.FontFamily; } }

        public double FontSizeChild { get { return textBlock1.FontSize; } }

        public FontStyle FontStyleChild { get { return textBlock1.FontStyle; } }

        public FontWeight FontWeightChild { get { return textBlock1.FontWeight; } }

        public TextDecorationCollection TextDecorationsChild { get { return textBlock1.TextDecorations; } }

        public Brush ForegroundChild { get { return textBlock1.Foreground; } }

        /// <summary>
        /// Packs the six preview values into a new FontProps2.
        /// </summary>
        public FontProps2 getFontProps2Object()
        {
            FontProps2 fp = new FontProps2();
            fp.FontSize = this.FontSizeChild;
            fp.FontFamily = this.FontFamilyChild;
            fp.FontWeight = this.FontWeightChild;
            fp.FontStyle = this.FontStyleChild;
            fp.TextDecorations = this.TextDecorationsChild;
            fp.Foreground = this.ForegroundChild;
            return fp;
        }
        bool isMainBorder = true;
        public bool IsMainBorder
        {
            get { return isMainBorder; }
            // Border thickness is 1 when the flag is set and 0 when it is cleared.
            set { isMainBorder = value; if (isMainBorder) mainBorder.BorderThickness = new Thickness(1); else mainBorder.BorderThickness = new Thickness(0); }
        }
        /// <summary>
        /// Binds the size list's SelectedIndex to comboBox1's, so selecting there moves this list
        /// and its selection handler refreshes the preview.
        /// </summary>
        public void setComboSizesBinding(ComboBox comboBox1)
        {
            Binding b = new Binding();
            b.Source = comboBox1;
            b.Path = new System.Windows.PropertyPath("SelectedIndex");
            this.comboSizes.SetBinding(ComboBox.SelectedIndexProperty, b);
        }
        public void setCheckBoxBinding(CheckBox checkBoxSource, BoxesToBind box)
        {
            // Bold is the fallback, so any value not tested below binds the bold box.
            CheckBox cb = this.checkBold;
            if (box == BoxesToBind.Italic) cb = this.checkItalic;
            else if (box == BoxesToBind.Baseline) cb = this.checkB;
            else if (box == BoxesToBind.Overline) cb = this.checkO;
            else if (box == BoxesToBind.Strikethrough) cb = this.checkS;
            else if (box == BoxesToBind.Underline) cb = this.checkU;
            Binding b = new Binding();
            b.Source = checkBoxSource;
            b.Path = new System.Windows.PropertyPath("IsChecked");
            cb.SetBinding(CheckBox.IsCheckedProperty, b);
        }
    }
}
