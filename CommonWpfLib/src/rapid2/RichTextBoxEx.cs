/*
 * Extends the WPF RichTextBox for editing cell text. One constructor splits the text into three
 * runs around a selection, styles all three with the cell's font and then styles the middle one
 * with the font panel's settings. Enter inserts a line break inside the current paragraph instead
 * of starting a new one. write and fromXmlNode store and rebuild the document as BLOCK elements,
 * one per paragraph, with each inline handled by TextBlock2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using CommonLib;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using System.Windows;
using CommonWpfLib.components;

namespace CommonWpfLib.rapid2
{
    public class RichTextBoxEx : RichTextBox
    {

        /// <summary>
        /// Element name shared by write and fromXmlNode; both must use the same name or saved text
        /// will not load.
        /// </summary>
        private const string BLOCK = "BLOCK";

        public RichTextBoxEx() : base()
        {
        }

        /// <summary>
        /// selStart and selLength must fit inside text, or Substring throws. Example: "abcdef" with
        /// selStart 2 and selLength 3 gives the runs "ab", "cde" and "f".
        /// </summary>
        public RichTextBoxEx(string text, int selStart, int selLength, Border2 b2, FontPanel fp) : base()
        {
            FontFamily rtbFF = FontFamily;
            FontFamily blockFF = this.Document.FontFamily;
            FontFamily paraFF = ((Document.Blocks.FirstBlock as Paragraph)).FontFamily;

            string part1_ = text.Substring(0, selStart);
            string part2_ = text.Substring(selStart, selLength);
            string part3_ = text.Substring(selStart + selLength);

            // Uses the empty paragraph that a new RichTextBox starts with, so the runs are placed
            // in the first block.
            Paragraph p = Document.Blocks.FirstBlock as Paragraph;
            p.Padding = new Thickness(0);
            int count = p.Inlines.Count;

            Run run1 = new Run(part1_);
            Run run2 = new Run(part2_);
            Run run3 = new Run(part3_);

            p.Inlines.Add(run1);
            p.Inlines.Add(run2);
            p.Inlines.Add(run3);

            // All three runs first get the cell's font. run2 then gets the panel font on top of
            // it, so only the selected part looks different.
            FontProps2 fp2_1 = b2.getFontProps2Object();
            fp2_1.setPropsOntoRun(run1, true);

            fp2_1.setPropsOntoRun(run2, true);
            fp2_1.setPropsOntoRun(run3, true);

            // Kept so that callers can reach the styled middle run later.
            secondRun = run2;

            FontProps2 fp2 = fp.getFontProps2Object();
            fp2.setPropsOntoRun(run2, true);


            PreviewKeyDown += new System.Windows.Input.KeyEventHandler(rtb_PreviewKeyDown);
            
        }

        Run secondRun1;
        public Run secondRun { get => secondRun1; set => secondRun1 = value; }

        public void selectSecond()
        {

        }

        /// <summary>
        /// Each block is cast to Paragraph. A non-paragraph block is skipped and not written.
        /// </summary>
        public void write(XmlTextWriter w)
        {
            // The root element is "rtb", and each paragraph becomes a BLOCK child of it.
            w.WriteStartElement("rtb");

            int count = Document.Blocks.Count;
            foreach (Block b in Document.Blocks)
            {
                Type tp = b.GetType();
                Paragraph p = b as Paragraph;
                if (p == null)
                    continue;

                writeOneBlock(p, w);
            }

            w.WriteEndElement();
        }

        private void writeOneBlock(Paragraph bl, XmlTextWriter w)
        {
            w.WriteStartElement(BLOCK);
            foreach (var inl in bl.Inlines)
            {
                TextBlock2.serializeOneInline(inl, w);
            }
            w.WriteEndElement();
        }

        public static RichTextBoxEx fromXmlNode(XmlNode n)
        {
            RichTextBoxEx rtb = getVeryDefault();
            FlowDocument fd = rtb.Document;
            int count = fd.Blocks.Count;
            // The default empty paragraph is removed so a loaded document does not start with a
            // blank line. A node with no BLOCK children gives a document with no blocks.
            fd.Blocks.Remove(fd.Blocks.FirstBlock);    //remove default block
            count = fd.Blocks.Count;
            
            XmlNodeList nlBlocks = n.SelectNodes(BLOCK);
            foreach (XmlNode bl in nlBlocks)
            {
                Paragraph p = new Paragraph();
                // Only children named "Inline" are read, in document order.
                XmlNodeList nlInlines = bl.SelectNodes("Inline");
                foreach (XmlNode i in nlInlines)
                {
                    Inline inn = TextBlock2.getOneInlineFromNode(i);

                    p.Inlines.Add(inn);
                }

                fd.Blocks.Add(p);
            }

            return rtb;
        }

        private static RichTextBoxEx getVeryDefault()
        {
            RichTextBoxEx rtb = new RichTextBoxEx();
            rtb.BorderThickness = new Thickness(0);
            // Instances made this way get the Enter handler here, because the parameterless
            // constructor does not attach it.
            rtb.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(rtb_PreviewKeyDown);

            return rtb;
        }

        public static RichTextBoxEx getDefault()
        {
            RichTextBoxEx rtbx = getVeryDefault();

            FlowDocument fd = rtbx.Document;
            Block bl1 = fd.Blocks.FirstBlock;

            Run run1 = new Run("run1"); run1.Foreground = Brushes.Red;
            Run run2 = new Run("run2"); run2.Foreground = Brushes.Blue;

            // Fills the starting paragraph with sample red and blue runs.
            Paragraph paragraph = fd.Blocks.FirstBlock as Paragraph;

            paragraph.Inlines.Add(run1);
            paragraph.Inlines.Add(run2);


            // The paragraph is added only if it does not already belong to the Blocks.
            if (!rtbx.Document.Blocks.Contains(paragraph))
                rtbx.Document.Blocks.Add(paragraph);


            return rtbx;
        }

        private static void rtb_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;
            if (e.Key == Key.Return)
            {
                // The line break stays in the same Paragraph and the caret is collapsed just after
                // it. Marking the event handled stops the default new-paragraph behavior.
                TextPointer tp = rtb.Selection.Start.InsertLineBreak();
                rtb.Selection.Select(tp, tp);
                e.Handled = true;
            }
        }

        public void applyFontChanges(FontProps2 fp2)
        {
            // Only weight and style are applied to the selection; the other settings in fp2 are
            // not used here.
            Selection.ApplyPropertyValue(TextElement.FontWeightProperty, fp2.FontWeight);
            Selection.ApplyPropertyValue(TextElement.FontStyleProperty, fp2.FontStyle);
        }
    }
}
