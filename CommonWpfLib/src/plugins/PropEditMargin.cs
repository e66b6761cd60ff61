/*
 * Editor registered for Margin that shows the element's margin as four text boxes in the order
 * top, right, bottom, left.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.plugins
{
    /// <summary>
    /// пример для редактирования свойства Margin
    /// </summary>
    public class PropEditMargin : PropEditGeneric
    {
        public override string name
        {
            get
            {
                return "Margin";
            }
        }
        public override System.Windows.Controls.Panel getPanel(System.Windows.FrameworkElement fe)
        {
            WrapPanel wp = new WrapPanel();
            // Every FrameworkElement has a Thickness Margin, so the unboxing cast has a value.
            // Example: Left 1, Top 2, Right 3, Bottom 4 shows boxes 2, 3, 4, 1.
            Thickness th = (Thickness)getPropWithVal(fe);
            TextBox tb = getTb(th.Top.ToString());
            wp.Children.Add(tb);
            tb = getTb(th.Right.ToString());
            wp.Children.Add(tb);
            tb = getTb(th.Bottom.ToString());
            wp.Children.Add(tb);
            tb = getTb(th.Left.ToString());
            wp.Children.Add(tb);
            return wp;
        }

        private TextBox getTb(string s)
        {
            TextBox tb = new TextBox();
            tb.Text = s;
            return tb;
        }
    }
}
