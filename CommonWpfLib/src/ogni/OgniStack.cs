/*
 * A StackPanel carrying a TagName, which OgniConverter writes as an element wrapping its children.
 */
using System.Windows.Controls;
using System.Windows;

namespace CommonWpfLib.ogni
{
    public class OgniStack : StackPanel, IOgniElement
    {
        public string TagName { get; set; }
        public override string ToString()
        {
            return "TagName:" + TagName;
        }

        
    }
}
