/*
 * Editor registered for Width: getPanel shows the element's current width in a 100-wide text box.
 * Return parses the text as a double and assigns it to the Width of the latest element passed to
 * getPanel.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace CommonWpfLib.plugins
{
    /// <summary>
    /// пример для редактирования свойства пути Width
    /// </summary>
    public class PropEditWidth : PropEditGeneric
    {
        FrameworkElement fe1;
        public PropEditWidth() { }

        public override string name
        {
            get
            {
                return "Width";
            }
        }


        public override Panel getPanel(FrameworkElement fe)
        {
            fe1 = fe;
            WrapPanel wp = new WrapPanel();
            TextBox w=new TextBox();
            w.Width=100;
            w.KeyDown+=new KeyEventHandler(t_KeyDown);

            wp.Children.Add(w);
            // Width exists on every FrameworkElement, so o is a boxed double; an unset width shows
            // as NaN.
            object o = getPropWithVal(fe); 
            w.Text = o.ToString();
            return wp;
        }

        private void t_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                double width;
                // Text that does not parse under the current culture leaves Width unchanged; e.g.
                // "120" sets 120.
                if (double.TryParse((sender as TextBox).Text, out width))
                    fe1.Width = width;
            }
        }
    }
}
