/*
 * Turns an HTML file into WPF elements added to a given Panel. Each table becomes a Grid tagged
 * with a GridInfo, and each p becomes a black-bordered Grid. Each td or th becomes a blue-bordered
 * BorderTD that holds a WrapPanel and sits at a grid row and column. writeUntilBodyEnds reads the
 * shared StreamReader one character at a time and calls itself for each container it opens, so the
 * nested call consumes that element's content and returns at its closing tag. GridInfo carries
 * table state between cells: head and foot flags, column setup, the current column and row spans.
 * After a table is read, procGrid colors its head and foot cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace CommonWpfLib.utils.html
{
    public class HtmlReader
    {
        /// <summary>
        /// Path of the HTML file, opened by run.
        /// </summary>
        string s;
        /// <summary>
        /// Code page used to decode the file's bytes into characters.
        /// </summary>
        Encoding enc2write = Encoding.GetEncoding(1251);
        /// <summary>
        /// Closing tags that end a recursive writeUntilBodyEnds call; other closing tags such as
        /// &lt;/tr&gt; or &lt;/thead&gt; are handled in place without returning.
        /// </summary>
        List<string> listClosing = new List<string> { "table", "td", "th", "p" };
        enum RowType { Regular, Head, Foot };
        /// <summary>
        /// Cell border that records whether its row was inside thead or tfoot, read later by
        /// procGrid.
        /// </summary>
        class BorderTD : Border
        {
            private RowType rowType;
            public RowType RowType { get { return rowType; } set { rowType = value; } }
        }
        public HtmlReader(string htmlFile)
        {
            this.s = htmlFile;
        }
        public void run(Panel g1)
        {
            StringBuilder sb = new StringBuilder();
            using (StreamReader sr = new StreamReader(s, enc2write))
            {
                writeUntilBodyEnds(sr, sb, g1);
                    sr.Close();
            }
        }
        /// <summary>
        /// Buffers the raw text in sCurrTag and treats the text from the last '&lt;' up to each
        /// '&gt;' as a tag. It returns the buffer without its closing tag, inner markup included;
        /// for example, "Hello&lt;/td&gt;" returns "Hello". At end of stream it returns everything
        /// read so far.
        /// </summary>
        private string writeUntilBodyEnds(StreamReader sr, StringBuilder sb, Panel currPanel)
        {
            StringBuilder sCurrTag = new StringBuilder();
            while (sr.Peek() > -1)
            {
                char ch = (char)sr.Read();
                sCurrTag.Append(ch);
                // Lower-cased copy used only for matching; sCurrTag keeps the original case.
                string s = sCurrTag.ToString().ToLower();
                if (ch == '>')
                {
                    // With no '<' before it, the '>' is plain text and stays in the buffer.
                    int ii = s.LastIndexOf("<");
                    if (ii < 0) continue;
                    // The tag is split at its first space: "<td colspan=2>" gives name "<td" and
                    // attributes "colspan=2", while "<tr>" has no space and trims to "<tr".
                    string tagName = s.Substring(ii);
                    int ii2 = tagName.IndexOf(" ");
                    string tagAttribs = "";
                    string tagStartName = "";
                    if (ii2 >= 0)
                    {
                        tagAttribs = tagName.Substring(ii2 + 1).TrimEnd("/>".ToCharArray());
                        tagStartName = tagName.Substring(0, ii2);
                    } else { tagStartName = tagName.Trim(">".ToCharArray()); }

                    // The thead and tfoot flags expect currPanel to be a table Grid whose Tag is a
                    // GridInfo; cells created while a flag is set get that RowType.
                    if (tagStartName == "<thead") { ((currPanel as Grid).Tag as GridInfo).IsThead = true; }
                    if (tagStartName == "<tfoot") ((currPanel as Grid).Tag as GridInfo).IsTfooter = true;
                    if (tagStartName == "</tfoot") ((currPanel as Grid).Tag as GridInfo).IsTfooter = false;

                    if (tagStartName == "</thead") { ((currPanel as Grid).Tag as GridInfo).IsThead = false; }
                    if (tagStartName == "<p")
                    {
                        Grid g;
                        g = new Grid();
                        writeUntilBodyEnds(sr, sb, g);
                        Border b = new Border();
                        b.Child = g;
                        b.BorderBrush = Brushes.Black;
                        b.BorderThickness = new Thickness(1);
                        currPanel.Children.Add(b);
                    }
                    // The GridInfo is attached before the nested call because the td, th and tr
                    // handling there reads it from Tag.
                    if (tagStartName == "<table")
                    {
                        Grid g;
                        g = new Grid();
                        GridInfo gi = new GridInfo();
                        g.Tag = gi;
                        writeUntilBodyEnds(sr, sb, g);
                        currPanel.Children.Add(g);
                        procGrid(g);
                    }
                    // For a listed closing tag, its text (for example 5 characters for "</td>") is
                    // cut from the end of the buffer and the loop ends, returning to the caller
                    // that opened the element.
                    if (tagStartName.StartsWith("</"))
                    {
                        string tn = tagStartName.Substring(2);
                        if (listClosing.Contains(tn))
                        {
                            string scTagClose = "</" + tn + ">";
                            int ii11 = sCurrTag.Length - scTagClose.Length;
                            int ii22 = scTagClose.Length;
                            sCurrTag.Remove(ii11, ii22);
                            break;
                        }
                    }
                    if (tagStartName == "<tr")
                    {
                        Grid g = (currPanel as Grid);
                        g.RowDefinitions.Add(new RowDefinition());
                    }
                    // The first </tr> fixes the column count; every later row restarts at column
                    // 0.
                    if (tagStartName == "</tr")
                    {
                        Grid g = (currPanel as Grid);
                        (g.Tag as GridInfo).IsColsFinished = true;
                        (g.Tag as GridInfo).CurrCol = 0;
                    }
                    // colspan and rowspan are read from the attributes as HTML writes them: quoted or
                    // not, beside bare names. For example colspan="2" or colspan=2 gives cs = 2.
                    if (tagStartName == "<td" || tagStartName == "<th")
                    {
                        // Spans default to 1 when the attribute is absent.
                        int cs = 1;
                        int rs = 1;
                        if (!string.IsNullOrWhiteSpace(tagAttribs))
                        {
                            System.Text.RegularExpressions.Match xa1 = System.Text.RegularExpressions.Regex.Match(tagAttribs, @"(?:^|\s)colspan\s*=\s*[""']?\s*(\d+)");
                            if (xa1.Success) cs = int.Parse(xa1.Groups[1].Value);
                            xa1 = System.Text.RegularExpressions.Regex.Match(tagAttribs, @"(?:^|\s)rowspan\s*=\s*[""']?\s*(\d+)");
                            if (xa1.Success) rs = int.Parse(xa1.Groups[1].Value);
                        }
                        WrapPanel wp = new WrapPanel();
                        string a1111 = writeUntilBodyEnds(sr, sb, wp);
                        // When the cell content created no elements, the trimmed raw text becomes
                        // a single TextBlock.
                        if (wp.Children.Count == 0) {
                            wp.Children.Add(new TextBlock() { Text = a1111.Trim() });
                        }
                        BorderTD b = new BorderTD();
                        b.BorderBrush = Brushes.Blue;
                        b.BorderThickness = new Thickness(1);
                        b.Child = wp;
                        currPanel.Children.Add(b);
                        Grid parent = (currPanel as Grid);
                        GridInfo gInfo1 = null;
                        if (parent.Tag != null && parent.Tag is GridInfo) gInfo1 = parent.Tag as GridInfo;
                        // Foot is checked after Head, so Foot wins if both flags are set.
                        if (gInfo1.IsThead) b.RowType = RowType.Head;
                        if (gInfo1.IsTfooter) b.RowType = RowType.Foot;
                        
                        // While the first row is read, each cell adds cs columns and CurrCol
                        // points at the first of them; for example, 2 existing columns and cs = 3
                        // give 5 columns and CurrCol = 4 - 2 = 2.
                        if (!gInfo1.IsColsFinished)
                        {
                            for (int i = 0; i < cs; i++)
                            {
                                parent.ColumnDefinitions.Add(new ColumnDefinition());
                            }
                            gInfo1.CurrCol = parent.ColumnDefinitions.Count - 1;
                            gInfo1.CurrCol -= cs - 1;
                        }

                        // jumpToNextCol collects positive getJumpValue results for the current
                        // row. The loop keeps adding the value found at the column past the skip;
                        // for example, 1 at the current column and then 2 give a total of 3.
                        int k1 = parent.RowDefinitions.Count-1;
                        int jumpToNextCol = gInfo1.getJumpValue(k1, gInfo1.CurrCol);
                        int jumpMore;
                        while (jumpToNextCol > 0 && (jumpMore = gInfo1.getJumpValue(k1, gInfo1.CurrCol + jumpToNextCol)) > 0) jumpToNextCol += jumpMore;

                        if (rs > 1) {
                            // A multi-row cell is recorded with its start row, row count, final
                            // column and column span.
                            gInfo1.addRowSpanInfo(parent.RowDefinitions.Count - 1, rs, gInfo1.CurrCol + jumpToNextCol, cs);
                        }
                        Grid.SetColumn(b, gInfo1.CurrCol + jumpToNextCol);
                        if (cs > 1) Grid.SetColumnSpan(b, cs);
                        if (rs > 1) Grid.SetRowSpan(b, rs);
                        // CurrCol moves past the skipped columns and this cell: CurrCol 0, jump 1
                        // and cs 2 place the cell at column 1 and leave CurrCol at 3.
                        gInfo1.CurrCol += cs+jumpToNextCol;
                        Grid.SetRow(b, parent.RowDefinitions.Count - 1);
                    }
                }
            }
            return sCurrTag.ToString();
        }

        /// <summary>
        /// Children of a table Grid are cast to BorderTD; head cells turn blue and foot cells turn
        /// green.
        /// </summary>
        void procGrid(Grid g)
        {
            foreach (UIElement ui in g.Children)
            {
                BorderTD b = ui as BorderTD;
                if (b.RowType == RowType.Foot)
                {
                    b.Background = Brushes.Green;
                }
                if (b.RowType == RowType.Head)
                {
                    b.Background = Brushes.Blue;
                }
            }
        }
    }


}
