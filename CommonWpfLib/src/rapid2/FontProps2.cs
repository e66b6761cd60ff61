/*
 * Holds a text string and its font settings (size, weight, style, family, decorations, foreground
 * brush). It writes them as attributes on an XML element that is already open and reads them back
 * from a node. It can apply them to a WPF Run, and the static helper copies the same kind of
 * settings from a TextBlock2 onto a TextBox2. Decorations travel as a string of letters: u
 * underline, s strikethrough, b baseline, o overline. An optional CellInfo is written after the
 * font attributes and read back from the same node.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using System.Xml.Serialization;
using CommonWpfLib.rapid;

namespace CommonWpfLib.rapid2
{
    public class FontProps2
    {
        #region Свойства
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public TextDecorationCollection TextDecorations { get; set; }
        public FontFamily FontFamily { get; set; }
        public FontStyle FontStyle { get; set; }
        public string Text { get; set; }
        public Brush Foreground { get; set; }
        #endregion

        public FontProps2()
        {

        }

        /// <summary>
        /// Same as the full overload, with the foreground fixed to black.
        /// </summary>
        public void WriteToXmlWriter(System.Xml.XmlTextWriter w, string text, double fontSize, FontStyle fontStyle, FontWeight fontWeight, FontFamily fontFamily, TextDecorationCollection textDecorations, CellInfo cellInfo)
        {
            WriteToXmlWriter(w: w, text: text, fontSize: fontSize, fontStyle: fontStyle, fontWeight: fontWeight, fontFamily: fontFamily, textDecorations: textDecorations, cellInfo: cellInfo, foreground: Brushes.Black);
        }

        // записать только свойства
        public void WriteOwnPropsToXmlWriter(XmlTextWriter w)
        {
            // Text is null, so no Text attribute is written. This object's own Foreground is
            // written, or black when it is not set.
            this.WriteToXmlWriter(w: w, text: null, fontSize: FontSize, fontStyle: FontStyle, fontWeight: FontWeight, fontFamily: FontFamily, textDecorations: TextDecorations, cellInfo: null, foreground: Foreground ?? Brushes.Black);
        }

        /// <summary>
        /// Only adds attributes, so the caller must already have opened an element with
        /// WriteStartElement. The Foreground value is the brush's ToString, which for a solid color
        /// is a #AARRGGBB string that BrushConverter can parse again in LoadPropsFromXmlNode.
        /// textDecorations must not be null, because its Count is read.
        /// </summary>
        public void WriteToXmlWriter(System.Xml.XmlTextWriter w, string text, double fontSize, FontStyle fontStyle, FontWeight fontWeight, FontFamily fontFamily, TextDecorationCollection textDecorations, CellInfo cellInfo, Brush foreground)
        {
            if (text != null)
                w.WriteAttributeString("Text", text);

            w.WriteAttributeString("FontSize", fontSize.ToString());
            w.WriteAttributeString("FontStyle", fontStyle.ToString());
            w.WriteAttributeString("FontWeight", fontWeight.ToString());
            w.WriteAttributeString("FontFamily", fontFamily.ToString());
            w.WriteAttributeString("Foreground", foreground.ToString());

            // The TextDecoration attribute is left out when there are no decorations; loading then
            // yields an empty collection.
            if (textDecorations.Count > 0)
            {
                string decorStr = getDecorLetters(textDecorations);

                w.WriteAttributeString("TextDecoration", decorStr);
            }

            if (cellInfo != null)
                cellInfo.writeXpathValues(w);
        }

        /// <summary>
        /// Appends one letter per decoration in collection order, for example underline followed by
        /// strikethrough gives "us"; a decoration at any other location adds nothing.
        /// </summary>
        private string getDecorLetters(TextDecorationCollection collection)
        {
            string ret = "";

            foreach (var decor in collection)
            {
                if (decor.Location == TextDecorationLocation.Underline)
                {
                    ret += "u";
                }
                else if (decor.Location == TextDecorationLocation.Strikethrough)
                {
                    ret += "s";
                }
                else if (decor.Location == TextDecorationLocation.Baseline)
                {
                    ret += "b";
                }
                else if (decor.Location == TextDecorationLocation.OverLine)
                {
                    ret += "o";
                }
            }

            return ret;
        }

        // инициализирует свойства из xml - узла
        public void LoadPropsFromXmlNode(XmlNode nodeBorder)
        {
            Text = CommonLib.XmlUtils.ReadAttr(nodeBorder, "Text");

            // Black is the default when the Foreground attribute is missing or empty; a parsed
            // value is cast to SolidColorBrush.
            Foreground = Brushes.Black;
            var br = CommonLib.XmlUtils.ReadAttr(nodeBorder, "Foreground", bAllowMissing: true);

            if (!string.IsNullOrEmpty(br))
                Foreground = (SolidColorBrush)new BrushConverter().ConvertFromString(br);

            FontSize = double.Parse(CommonLib.XmlUtils.ReadAttr(nodeBorder, "FontSize"));
            string fontWeight = CommonLib.XmlUtils.ReadAttr(nodeBorder, "FontWeight");
            FontWeight = (FontWeight)new FontWeightConverter().ConvertFromString(fontWeight);

            FontStyle = (FontStyle)new FontStyleConverter().ConvertFromString(CommonLib.XmlUtils.ReadAttr(nodeBorder, "FontStyle"));

            // Starts empty so TextDecorations is never null after loading, which keeps the Count
            // check in WriteToXmlWriter working.
            TextDecorations = new TextDecorationCollection();
            string decorstring = CommonLib.XmlUtils.ReadAttr(nodeBorder, "TextDecoration", bAllowMissing: true);
            if (!string.IsNullOrWhiteSpace(decorstring))
            {
                TextDecorations = createDecorationCollection(decorstring);
            }

            FontFamily = (FontFamily)new FontFamilyConverter().ConvertFromString(CommonLib.XmlUtils.ReadAttr(nodeBorder, "FontFamily"));

            // Reads the cell data from the same node that carries the font attributes.
            CellInfo = CellInfo.fromXmlNode(nodeBorder);
        }
        // общая част ячейки когда напхняна относительно строки в таблице
        // в ячейках txt в таблице
        public CellInfo CellInfo { get; set; }

        /// <summary>
        /// Inverse of getDecorLetters, one decoration per character; an unknown letter falls back
        /// to Underline, so "ux" gives two underlines.
        /// </summary>
        private TextDecorationCollection createDecorationCollection(string decorString)
        {
            TextDecorationCollection collection = new TextDecorationCollection();

            foreach (char cc in decorString)
            {
                var tloc = TextDecorationLocation.Underline;

                if (cc == 'u')
                    tloc = TextDecorationLocation.Underline;
                else if (cc == 'o')
                    tloc = TextDecorationLocation.OverLine;
                else if (cc == 'b')
                    tloc = TextDecorationLocation.Baseline;
                else if (cc == 's')
                    tloc = TextDecorationLocation.Strikethrough;

                var tDecor = new TextDecoration();
                tDecor.Location = tloc;

                collection.Add(tDecor);
            }

            return collection;
        }

        /// <summary>
        /// Copies only formatting from the block to the box; the text itself is not transferred.
        /// </summary>
        public static void setBlockToBox(TextBlock2 tBlock2, TextBox2 tBox2)
        {
            tBox2.Foreground = tBlock2.Foreground;
            tBox2.FontWeight = tBlock2.FontWeight;
            tBox2.FontStyle = tBlock2.FontStyle;
            tBox2.TextDecorations = tBlock2.TextDecorations;
            tBox2.FontSize = tBlock2.FontSize;
            tBox2.FontFamily = tBlock2.FontFamily;
        }

        // применить свойства к run-у
        public void setPropsOntoRun(Run run, bool withoutText = false)
        {
            // With withoutText set, the run keeps its current text and only its formatting
            // changes.
            if (!withoutText)
                run.Text = Text;

            run.FontSize = FontSize;
            run.FontFamily = FontFamily;
            run.FontStyle = FontStyle;
            run.FontWeight = FontWeight;
            run.TextDecorations = TextDecorations;
            run.Foreground = Foreground;
        }
    }
}
