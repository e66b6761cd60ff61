/*
 * Writes the controls on every tab of a TabControl as one XML document in code page 1251 under a
 * root1 element. go walks panels depth-first: each OgniStack opens an element named by its TagName
 * around its children, and other panels add no element. Each OgniElement child writes itself into
 * whatever element is currently open, and children that are neither panels nor OgniElements are
 * skipped. A blank TagName throws with getNoTagErrorText's message.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.IO;
using System.Windows;
using System.Xml;

namespace CommonWpfLib.ogni
{
    public class OgniConverter
    {
        Encoding enc1251 = Encoding.GetEncoding(1251);

        public void runTabControl(TabControl tc, Stream str)
        {
            // Each tab's content must be a ScrollViewer whose content is a Panel; that panel
            // starts the walk.
            XmlTextWriter w = new XmlTextWriter(str, enc1251);
            w.WriteStartDocument();
            w.WriteStartElement("root1");

            foreach (TabItem ti in tc.Items)
            {
                ScrollViewer sv = ti.Content as ScrollViewer;
                var panelInter = sv.Content as Panel;
                go(w, panelInter);    
            }

            w.WriteEndElement();
            w.WriteEndDocument();
            w.Flush();
            w.Close();
        }

        public static string getNoTagErrorText(FrameworkElement fe)
        {
            return string.Format("для элемента {0} не задан обязательный атрибут TagName", fe.GetType().Name);
        }

        private void go(XmlTextWriter w, FrameworkElement fe)
        {
            if (fe is IOgniElement)
            {
                IOgniElement elem = fe as IOgniElement;
                if (string.IsNullOrWhiteSpace(elem.TagName))
                    throw new Exception(getNoTagErrorText(fe));
            }

            if (fe is OgniStack)
            {
                w.WriteStartElement((fe as IOgniElement).TagName);
            }

            if (fe is Panel)
            {
                Panel p = fe as Panel;
                foreach (FrameworkElement child in p.Children)
                {
                    // XmlTextWriter accepts an attribute only while the enclosing start tag is
                    // still open, so attribute-style OgniElements must come before element-style
                    // ones and nested OgniStacks within the same open element.
                    if (child is Panel)
                    {
                        go(w, child);
                    }
                    else if (child is OgniElement)
                    {
                        (child as OgniElement).write(w);
                    }
                }
            }

            

            if (fe is OgniStack)
            {
                w.WriteEndElement();
            }
        }
        
    }
}
