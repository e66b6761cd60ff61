/*
 * XmlDocument subclass with nothing added; it behaves exactly as XmlDocument.
 */
using System.Xml;

namespace WpfFormsLib.classes.editor
{
    public class XmlDocument1:XmlDocument
    {
        public XmlDocument1()
            : base()
        {

        }
    }
}
