/*
 * Holds the text and font settings of one run that is read from an XML element, so a caller can
 * rebuild styled text from stored attributes. Only the constructor fills the fields from XML.
 * After that, the properties expose each value and allow it to be replaced. Each attribute string
 * goes through the matching WPF type converter or a helper, so the stored values must use the
 * forms those converters accept.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Xml;
using CommonLib;

namespace CommonWpfLib.rapid
{
    public class FontProps
    {
        private double fontSize;
        private FontWeight fontWeight;
        private TextDecorationCollection textDecorations;
        private FontFamily fontFamily;
        private FontStyle fontStyle;
        private string text;
        private Brush foreground;
        private InlineKind inlineKind;

        public double FontSize
        {
            get
            {
                return this.fontSize;
            }
            set
            {
                this.fontSize = value;
            }
        }
        public FontWeight FontWeight
        {
            get
            {
                return this.fontWeight;
            }
            set
            {
                this.fontWeight = value;
            }
        }
        public TextDecorationCollection TextDecorations
        {
            get
            {
                return this.textDecorations;
            }
            set
            {
                this.textDecorations = value;
            }
        }
        public FontFamily FontFamily
        {
            get
            {
                return this.fontFamily;
            }
            set
            {
                this.fontFamily = value;
            }
        }
        public FontStyle FontStyle
        {
            get
            {
                return this.fontStyle;
            }
            set
            {
                this.fontStyle = value;
            }
        }
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
        public Brush Foreground
        {
            get
            {
                return this.foreground;
            }
            set
            {
                this.foreground = value;
            }
        }
        public InlineKind InlineKind
        {
            get
            {
                return this.inlineKind;
            }
            set
            {
                this.inlineKind = value;
            }
        }

        /// <summary>
        /// Reads the attributes tx, fg, sz, fw, st, td, ff and tp from the node. Only fg and tp are
        /// checked for absence; the others go straight to their parsers.
        /// </summary>
        public FontProps(XmlNode nodeBorder)
        {
            Text = XmlUtils.ReadAttr(nodeBorder, "tx");

            var st0 = XmlUtils.ReadAttr(nodeBorder, "fg");

            // BrushConverter turns a color string such as "Red" or "#FF0000" into a
            // SolidColorBrush. Without an fg attribute, Foreground stays null.
            if (!string.IsNullOrEmpty(st0)) Foreground = (SolidColorBrush)new BrushConverter().ConvertFromString(st0);

            // double.Parse uses the current culture, so the stored size must use that culture's
            // decimal separator.
            FontSize = double.Parse(XmlUtils.ReadAttr(nodeBorder, "sz"));            

            var st1 = XmlUtils.ReadAttr(nodeBorder, "fw");
            FontWeight = (FontWeight)new FontWeightConverter().ConvertFromString(st1);

            FontStyle = (FontStyle)new FontStyleConverter().ConvertFromString(XmlUtils.ReadAttr(nodeBorder, "st"));

            TextDecorations = utils.CommonHelper.createDecorationCollection(XmlUtils.ReadAttr(nodeBorder, "td"));

            var stFF = XmlUtils.ReadAttr(nodeBorder, "ff");
            FontFamily = (FontFamily)new FontFamilyConverter().ConvertFromString(stFF);

            // Enum.Parse accepts a member name or its numeric value as text. Without a tp
            // attribute, InlineKind keeps the enum's default value.
            var attr = nodeBorder.Attributes["tp"];
            if (attr != null)
            {
                this.InlineKind=(InlineKind)Enum.Parse(typeof(InlineKind), attr.Value);
            }

        }

    }
}
