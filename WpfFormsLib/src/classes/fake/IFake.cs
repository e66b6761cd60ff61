/*
 * Defines an element contract that reads itself from an XML node, writes itself through an
 * XmlTextWriter and builds a WPF FrameworkElement.
 */
using System.Windows;
using System.Xml;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes.fake {
    public interface IFake : IElement {
        void light(bool en);
        void initFromXml(XmlNode n);
        void writeXml(XmlTextWriter w);
        FrameworkElement getElement(FormProcGeneric proc);
        string getSerialized();
    }
}
