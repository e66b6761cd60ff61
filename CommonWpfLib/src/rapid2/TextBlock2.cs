/*
 * A wrapping text block is kept whose content is a list of Run and LineBreak inlines, each Run
 * tagged with a CellInfo. serializeOneInline writes each inline as one Inline element with an
 * InlineKind attribute. getOneInlineFromNode reads it back, restoring font settings, sub- or
 * superscript baseline and a background chosen from engine. getHtmlContent wraps each inline in a
 * span and replaces a Run's text with NodeCalculator's result when its CellInfo has an xPath. Font
 * settings move to and from FontProps2, and the SupperText and SubscribeText flags recolour the
 * block's background.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using CommonLib;
using CommonWpfLib.rapid;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid2
{
 public class TextBlock2 : TextBlock

    {
        private bool supperText;
        private bool subscribeText;

        public Border2 ParentalBorder
        {
            // Null when the parent is not a Border2.
            get { return this.Parent as Border2; }
        }


        public TextBlock2()
        {
            // Every new block wraps its text and starts with an empty CellInfo.
            TextWrapping = System.Windows.TextWrapping.Wrap;
            CellInfo = new CellInfo();

        }

        /// <summary>
        /// Snapshots the current font settings and Text into a new FontProps2; setFontProps applies
        /// such an object back.
        /// </summary>
        public FontProps2 getFontProps2Object()
        {
            FontProps2 fp2 = new FontProps2
                                 {
                                     FontSize = FontSize,
                                     FontFamily = FontFamily,
                                     FontWeight = FontWeight,
                                     FontStyle = FontStyle,
                                     TextDecorations = TextDecorations,
                                     Foreground = Foreground,
                                     Text = Text
                                 };
            return fp2;
        }

        /// <summary>
        /// Text is copied only when isTextToo is true, so a style can be applied without replacing
        /// the content.
        /// </summary>
        public void setFontProps(FontProps2 f, bool isTextToo = false)
        {
            FontSize = f.FontSize;
            FontFamily = f.FontFamily;
            FontWeight = f.FontWeight;
            FontStyle = f.FontStyle;
            TextDecorations = f.TextDecorations;
            Foreground = f.Foreground;
            if (isTextToo)
                Text = f.Text;
        }

        /// <summary>
        /// A LineBreak shows as &lt;BR&gt;, and every other inline is cast to Run, so any other
        /// inline type throws. For example, Run "a", LineBreak, Run "b" gives "a, &lt;BR&gt;, b".
        /// </summary>
        public string InlineTexts
        {
            get
            {
                List<string> lst = new List<string>();
                foreach (Inline inline in Inlines)
                {
                    if (inline is LineBreak)
                        lst.Add("<BR>");
                    else
                        lst.Add(((Run)inline).Text);
                }

                return string.Join(", ", lst.ToArray());
            }
        }

        /// <summary>
        /// Lists the xPath of each Run's CellInfo tag, joined with ", ". LineBreaks are skipped,
        /// and every Run must carry a CellInfo tag.
        /// </summary>
        public string InlineXPathChain
        {
            get
            {
                List<string> lst = new List<string>();
                foreach (Inline inline in Inlines)
                {
                    if (inline is Run)
                    {
                        lst.Add((inline.Tag as CellInfo).xPath);
                    }
                }

                return string.Join(", ", lst.ToArray());
            }
        }
        private CellInfo cellInfo;
        public CellInfo CellInfo
        {
            get => cellInfo;
            set => cellInfo = value;
        }

        /// <summary>
        /// Only child elements named Inline are read, in document order. A node without any gives
        /// an empty block.
        /// </summary>
        public static TextBlock2 fromXmlNode(XmlNode nodeTextBlock2)
        {
            TextBlock2 tb2 = new TextBlock2();
            XmlNodeList inlines = nodeTextBlock2.SelectNodes("Inline");
            foreach (XmlNode inlineNode in inlines)
            {
                Inline inl = getOneInlineFromNode(inlineNode);
                tb2.Inlines.Add(inl);
            }
            return tb2;
        }

        public static Inline getOneInlineFromNode(XmlNode inlineNode)
        {
            // LineBreak returns at once without font data; every other kind is built as a Run from
            // the FontProps2 attributes.
            string inlineKind = XmlUtils.ReadAttr(inlineNode, "InlineKind");
            if (inlineKind.Equals("LineBreak"))
                return new LineBreak();
            FontProps2 fp2 = new FontProps2();
            fp2.LoadPropsFromXmlNode(inlineNode);
            Run r = new Run
                        {
                            TextDecorations = fp2.TextDecorations,
                            Foreground = fp2.Foreground,
                            FontFamily = fp2.FontFamily,
                            Text = fp2.Text,
                            FontWeight = fp2.FontWeight,
                            FontStyle = fp2.FontStyle,
                            FontSize = fp2.FontSize
                        };
            // The BaselineAlignment attribute is optional and is read with the true flag. When
            // present, it must parse as a BaselineAlignment name, and engine then sets the run's
            // background to match.
            string decorate = XmlUtils.ReadAttr(inlineNode, "BaselineAlignment", true);
            if (!string.IsNullOrWhiteSpace(decorate))
            {
                r.BaselineAlignment =
                    (BaselineAlignment) (Enum.Parse(typeof (BaselineAlignment), decorate));
                engine.SetBackgroundToRunFromBaseline(r);
            }
            // The CellInfo restored by FontProps2 becomes the Run's Tag. Bordered cells get
            // engine.borderedBackGround and other cells the default background.
            r.Tag = fp2.CellInfo;
            if (fp2.CellInfo != null)
                r.Background = fp2.CellInfo.IsHasBorder ? engine.borderedBackGround : engine.defaultBackGround;

            return r;
        }

        public void writeToSerializedString(XmlTextWriter w)
        {
            w.WriteStartElement("TextBlock2");
            foreach (Inline inline in Inlines)
            {
                serializeOneInline(inline, w);
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Runs pass their text, font settings, CellInfo tag and Foreground to FontProps2.
        /// BaselineAlignment is written only for Subscript or Superscript, which matches the
        /// optional read in getOneInlineFromNode.
        /// </summary>
        public static void serializeOneInline(Inline inline, XmlTextWriter w)
        {
            w.WriteStartElement("Inline");
            string iKind = inline is LineBreak ? "LineBreak" : "Run";
            w.WriteAttributeString("InlineKind", iKind);

            if (iKind.Equals("Run"))
            {
                FontProps2 fp2 = new FontProps2();
                var ci = inline.Tag as CellInfo;
                
                fp2.WriteToXmlWriter(w, ((Run) inline).Text, inline.FontSize, inline.FontStyle, inline.FontWeight,
                                     inline.FontFamily, inline.TextDecorations, ci, inline.Foreground);
                if (inline.BaselineAlignment == BaselineAlignment.Subscript ||
                    inline.BaselineAlignment == BaselineAlignment.Superscript)
                    w.WriteAttributeString("BaselineAlignment", inline.BaselineAlignment.ToString());
            }
            w.WriteEndElement();
        }

        public string getHtmlContent(XmlNode activeNode, Dictionary<string, object> map)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Inline inl in Inlines)
            {
                string html = getHtmlFromInline(activeNode, inl, map);
                sb.Append(html);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every inline is wrapped in its own span. A LineBreak becomes "&lt;span&gt;&lt;br
        /// /&gt;&lt;/span&gt;". The run text is added HTML-encoded.
        /// </summary>
        private string getHtmlFromInline(XmlNode activeNode, Inline inl, Dictionary<string, object> map)
        {
            StringBuilder sb = new StringBuilder("<span>");
            if (inl is LineBreak)
            {
                sb.Append("<br />");
            }
            else
            {
                string text = ((Run)inl).Text;
                CellInfo ci = inl.Tag as CellInfo;
                // A Run whose CellInfo has a non-blank xPath shows the value NodeCalculator
                // computes against activeNode and map, instead of its literal text.
                if ((ci != null) && (!string.IsNullOrWhiteSpace(ci.xPath)))
                {
                    text = NodeCalculator.Calculate(activeNode, ci,map);
                }
                sb.Append(System.Net.WebUtility.HtmlEncode(text));
            }
            sb.AppendLine("</span>");
            return sb.ToString();
        }

        /// <summary>
        /// Applies fp2 to each Run and skips LineBreaks. When the block has zero or one inline, it
        /// only tells the user and changes nothing.
        /// </summary>
        public void setFontPropsToEachInline(FontProps2 fp2)
        {
            if (
                Inlines.Count == 1)
            {
                DialogWpf.Tell("В текстблоке всего один инлайн, так не должно быть!");
                return;
            }
            if (Inlines.Count == 0)
            {
                DialogWpf.Tell("В текстблоке нет инлайнов, так не должно быть!");
                return;
            }
            List<Inline> lines = new List<Inline>();
            foreach (Inline inline in Inlines)
            {
                lines.Add(inline);
            }
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i] is Run)
                {
                    fp2.setPropsOntoRun(lines[i] as Run, true);
                }
            }
        }

        /// <summary>
        /// Setting the flag switches Background between engine's superscript colour and the
        /// default. Setting false resets to the default even when SubscribeText is on, and
        /// SubscribeText behaves the same with its own colour.
        /// </summary>
        public bool SupperText
        {
            get { return supperText; }
            set
            {
                supperText = value;
                Background = value ? engine.supperBackGround : engine.defaultBackGround;
            }
        }

        public bool SubscribeText
        {
            get { return subscribeText; }
            set
            {
                subscribeText = value;
                Background = value ? engine.subscribeBackGround : engine.defaultBackGround;
            }
        }

        /// <summary>
        /// Adds up the measured widths of all Runs from CommonHelper.getTextSize, starting at 1
        /// rather than 0; LineBreaks add nothing. For example, runs of width 10 and 15 give 26.
        /// </summary>
        public double SummaryTextsWides
        {
            get
            {
                double rez = 1;
                foreach (Inline inline in Inlines)
                {
                    if (inline is Run)
                    {
                        Run run = (Run) inline;
                        rez += CommonHelper.getTextSize(run.Text, run.FontFamily, run.FontSize).Width;
                    }
                }
                return rez;
            }
        }
    }
}
