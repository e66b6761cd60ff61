/*
 * Editor registered for TagName: getPanel shows the element's TagName in a text box, and Return
 * writes the box's text back through reflection. No panel is returned when the element has no
 * TagName property or its TagName is null.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace CommonWpfLib.plugins
{
    /// <summary>
    /// редактор для тегов в огни-документе
    /// </summary>
    class PropEditTagName:PropEditGeneric
    {
        public override string name
        {
            get { return "TagName"; }
        }
        FrameworkElement fe1;
        public override System.Windows.Controls.Panel getPanel(FrameworkElement fe)
        {
            object o = getPropWithVal(fe);
            if (o == null) return null;
                        // fe1 holds the element of the latest getPanel call, so when one instance
                        // serves several panels, Return in any of them writes to that latest
                        // element.
                        fe1 = fe;
            WrapPanel wp = getWrapWithTextBox(o.ToString());

            StackPanel ss = new StackPanel();
            ss.Height = 50;
            ss.Background = Brushes.Red;

            return wp;
        }

        protected override void tb_KeyDownGeneric(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                var p = getProp(fe1);
                p.SetValue(fe1, (sender as TextBox).Text, null);

            }
        }
    }
}
