/*
 * Dialog that shows font settings in fontPanel1 and, after OK, returns the edited values as a new
 * FontProps2.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using CommonWpfLib.components;

namespace CommonWpfLib.rapid2.forms
{
    /// <summary>
    /// Interaction logic for FontForm.xaml
    /// </summary>
    public partial class FontForm : Window
    {
        public FontForm()
        {
            InitializeComponent();
        }

        public void init(FontProps2 fp2)
        {
            // Loads the panel from size, style, weight, decorations and family; the foreground and
            // text of fp2 are not passed in.
            fontPanel1.init(fp2.FontSize, fp2.FontStyle, fp2.FontWeight, fp2.TextDecorations, fp2.FontFamily);
        }

        public void init(double fontSize, FontStyle fontStyle, FontWeight fontWeight, TextDecorationCollection decor, FontFamily fontFamily)
        {
            fontPanel1.init(fontSize, fontStyle, fontWeight, decor, fontFamily);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and makes ShowDialog return true.
            DialogResult = true;
        }

        public FontProps2 getFontProps()
        {
            // The result carries no Text or CellInfo; its Foreground comes from the panel's own
            // value.
            return new FontProps2()
            {
                FontFamily = fontPanel1.FontFamilyChild,
                Foreground = fontPanel1.ForegroundChild,
                FontSize = fontPanel1.FontSizeChild,
                FontWeight = fontPanel1.FontWeightChild,
                FontStyle = fontPanel1.FontStyleChild,
                TextDecorations = fontPanel1.TextDecorationsChild,
                
            };
        }

        public double FontSizeChild
        {
            get
            {
                return fontPanel1.FontSizeChild;
            }
        }
    }
}
