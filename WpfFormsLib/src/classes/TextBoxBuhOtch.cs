/*
 * Places this text box in the middle column of a three-column Grid whose outer columns are 7
 * pixels wide. When it is built with true, bold, vertically centered "(" and ")" text blocks fill
 * the outer columns, framing the box.
 */
using System.Windows.Controls;
using System.Windows;

namespace WpfFormsLib.classes
{
    public class TextBoxBuhOtch : TextBox1
    {
        /// <summary>
        /// Only the bool constructor sets this; the parameterless one leaves it false, so no
        /// brackets appear.
        /// </summary>
        private bool isBreaks;
        public TextBoxBuhOtch()
        {

        }
        public TextBoxBuhOtch(bool isbr1)
        {
            isBreaks = isbr1;
        }

        private void setVals(TextBlock t)
        {
            t.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            t.FontSize = 14; t.FontWeight = FontWeights.Bold;
        }
        public Grid getBuhGrid()
        {
            var ddf1 = new GridLength(7, GridUnitType.Pixel);
            var g = new Grid();
            g.Margin = new Thickness(3, 0, 0, 0);
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = ddf1 });
            g.ColumnDefinitions.Add(new ColumnDefinition { });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = ddf1 });

            // A WPF element can have only one parent, so call this once per box.
            g.Children.Add(this);
            Grid.SetColumn(this, 1);

            this.Margin = new Thickness(0);

            if (isBreaks)
            {
                TextBlock ddf2 = new TextBlock { Text = "(" };
                TextBlock ddf3 = new TextBlock { Text = ")" };
                setVals(ddf2);
                setVals(ddf3);
                // The opening bracket stays in column 0 by default.
                Grid.SetColumn(ddf3, 2);
                g.Children.Add(ddf2);
                g.Children.Add(ddf3);
            }

            return g;
        }
    }
}
