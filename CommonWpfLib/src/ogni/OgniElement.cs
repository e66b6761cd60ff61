/*
 * A TextBox that writes its Text to XML under the name in TagName. While IsAttribute is true, the
 * default, the value becomes an attribute of the open element; otherwise it becomes a child
 * element. Example: TagName "count" and Text "5" give count="5" or <count>5</count>, and a blank
 * TagName throws.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Xml;

namespace CommonWpfLib.ogni
{
    public class OgniElement : TextBox, IOgniElement  
    {
        public string TagName { get; set; }
        
        public OgniElement()
        {
            IsAttribute = true;
        }

        private bool is_attribute = true;
        public bool IsAttribute { get { return is_attribute; } set { is_attribute = value; } }

        public void write(XmlTextWriter w)
        {
            if (string.IsNullOrWhiteSpace(TagName))
            {
                throw new Exception(OgniConverter.getNoTagErrorText(this));
            }
            if (IsAttribute)
            {
                w.WriteAttributeString(TagName, Text);
            }
            else
            {
                w.WriteStartElement(TagName);
                w.WriteString(Text);
                w.WriteEndElement();
            }
            
        }

    }
}
