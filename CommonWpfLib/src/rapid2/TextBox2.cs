/*
 * A TextBox carries a CellInfo. A CellInfo with an xPath makes the box read-only and shows
 * =(AutoC), while a blank xPath leaves it editable. Focus selects all its text, and its font
 * settings can be copied into a FontProps2.
 */
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.rapid;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid2
{
    public class TextBox2 : TextBox
    {
        public TextBox2()
        {
            CellInfo = new CellInfo();
        }
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            SelectAll();
        }
        private CellInfo cellInfo;
        public CellInfo CellInfo
        {
            get { return cellInfo; }
            set
            {
                cellInfo = value;
                // A blank xPath only makes the box editable again and keeps whatever text it
                // shows. Assigning a null CellInfo throws here.
                if (string.IsNullOrWhiteSpace(cellInfo.xPath))
                {
                    IsReadOnly = false;

                }
                else
                {
                    Text = "=(AutoC)";
                    IsReadOnly = true;
                }
            }
        }



       
        public Border2 ParentalBorder2
        {
            get { return this.Parent as Border2; }
        }



        public FontProps2 getFontProps2Object()
        {
            FontProps2 fp2 = new FontProps2
            {
                FontSize = FontSize,
                FontFamily = FontFamily,
                FontWeight = FontWeight,
                FontStyle = FontStyle,
                TextDecorations = TextDecorations,
                Foreground = Foreground,
                Text = Text
            };
            return fp2;
        }


    }
}
