/*
 * Editor registered for Text: getPanel shows the element's Text in a text box, and each key
 * release copies the box's text into that property through reflection, so the element updates as
 * the user types.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Input;
using System.Reflection;

namespace CommonWpfLib.plugins
{
    class PropEditText:PropEditGeneric
    {
        public override string name
        {
            get { return "Text";}
        }
        FrameworkElement fe1;
        public override System.Windows.Controls.Panel getPanel(FrameworkElement fe)
        {
            fe1=fe;
            object o = getPropWithVal(fe);
            if (o == null ) return null;
            // The cast needs a string property, and a null Text returns no panel. fe1 is set
            // before that check and holds the latest element passed in.
            WrapPanel wp = getWrapWithTextBox((string)o);
            TextBox tb = wp.Children[0] as TextBox;
            tb.KeyDown += new KeyEventHandler(tb_KeyDown);
            tb.KeyUp += new KeyEventHandler(tb_KeyUp);

            return wp;
        }

        private void tb_KeyUp(object sender, KeyEventArgs e)
        {
            PropertyInfo p = getProp(fe1);
            p.SetValue(fe1, (sender as TextBox).Text, null);
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
        }

    }
}
