/*
 * Base for property editors. name selects the property by reflection, and getProp and
 * getPropWithVal read it from a given element. getWrapWithTextBox builds a WrapPanel with a
 * 100-wide TextBox whose KeyDown goes to the overridable tb_KeyDownGeneric. getPanel and name
 * return null here, and each editor shown overrides both.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;

namespace CommonWpfLib.plugins
{
    /// <summary>
    /// простайший пример редактора свойства в виде textBox-a
    /// </summary>
    public class PropEditGeneric: IPropEditor, IWPFPlugin
    {
        protected WrapPanel getWrapWithTextBox(string s)
        {
            WrapPanel wp = new WrapPanel();
            
            TextBox tb = new TextBox();
            tb.Text = s;
            tb.Width=100;
            tb.KeyDown += new KeyEventHandler(tb_KeyDownGeneric);
            wp.Children.Add(tb);
            return wp;
        }

        protected virtual void tb_KeyDownGeneric(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        protected virtual object getPropWithVal(FrameworkElement fe)
        {
            PropertyInfo pi = getProp(fe);
            // Returns null both when the element has no public property with that name and when
            // the property's value is null.
            if (pi == null) return null;
            object obj = pi.GetValue(fe, null);
            return obj;
        }


        public virtual System.Windows.Controls.Panel getPanel(System.Windows.FrameworkElement fe)
        {
            return null;
        }

        protected PropertyInfo getProp(FrameworkElement fe)
        {
            PropertyInfo pi = fe.GetType().GetProperty(name);
            return pi;
        }

        public virtual string name
        {
            get { return null; }
        }
    }

}
