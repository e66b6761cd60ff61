/*
 * Implements an editable WPF table as a Grid whose children are Border2 cells, each placed by row
 * and column and optionally spanning right or down. A Grid2 is built either with a default
 * one-row, two-column layout or from an XML node in the layout that WriteGridToXmlWriter produces,
 * and ToSerializedString and FromSerializedString wrap that XML in Base64. Mouse clicks and Move
 * resolve the target cell and update the selection. Structural edits (add, insert and delete rows
 * or columns, span, fix widths) keep cell coordinates and spans consistent, then set IsMody and
 * raise sendOwnInfoToParent. getHtmlContent renders the table as HTML, optionally repeating the
 * body once per node selected by the Anchor XPath.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using CommonLib;
using CommonLib.util;
using CommonWpfLib.rapid;
using CommonWpfLib.utils;
using System.Text;
using System.IO;
using System.Windows.Controls.Primitives;
using Forms = System.Windows.Forms;
using System.Windows.Documents;

namespace CommonWpfLib.rapid2
{
    /// <summary>
    /// Table panel whose children are all Border2 cells. Each cell's row, column and span settings
    /// define the layout, and a position covered by a span has no cell of its own.
    /// </summary>
    public class Grid2 : Grid
    {
        /// <summary>
        /// Per-column HTML width strings from getHtmlWides. getHtmlContent refreshes them only when
        /// no column is Auto, and getWidthValueByColumnIndex reads them.
        /// </summary>
        private string[] htmlWides;
        #region font_props
        /// <summary>
        /// Table-level font settings kept as plain fields, because Grid itself has no font
        /// properties. They are copied into each new cell through getFontProps2Object and written
        /// to XML with the grid.
        /// </summary>
        private double fontSize;
        private FontFamily fontFamily;
        private FontWeight fontWeight;
        private FontStyle fontStyle;
        private TextDecorationCollection textDecorations;
        private Brush foreground;
        #endregion
        /// <summary>
        /// Set by the mouse handler. It stays true only when left Ctrl was down during the click,
        /// in which case the click added to the selection instead of replacing it.
        /// </summary>
        private bool controlWasPressed;
        /// <summary>
        /// Set to true by structural edits and by cell text changes; nothing in this class sets it
        /// back to false.
        /// </summary>
        private bool isMody;
        /// <summary>
        /// Raised through sendInfoToParent with this grid as the argument after selection changes
        /// and edits. killCallback removes all subscribers.
        /// </summary>
        public event ShowDelegate sendOwnInfoToParent;
        /// <summary>
        /// Layout used when the constructor gets no node: one row of two content cells.
        /// </summary>
        private int defaultRows = 1;
        private int defaultColumns = 2;
        /// <summary>
        /// Width saved in XML and used whenever ActualWidth is still 0, for example before the grid
        /// has been laid out.
        /// </summary>
        private double actualWidthComputed;
        /// <summary>
        /// Width text kept as given (100% by default) and round-tripped through the CustomWidth
        /// attribute.
        /// </summary>
        private string customWidth;
        /// <summary>
        /// Number of leading rows treated as the header. In HTML output they appear only for the
        /// first record. The value is written as the Hdr attribute only when it is above 0.
        /// </summary>
        private int headerRowsCount;
        /// <summary>
        /// Cache filled by calcIfHasAutoColumns; true when any column width is Auto.
        /// </summary>
        private bool hasAutoColumns;


        /// <summary>
        /// Создаёт таблицу по умолчанию или из xml-ноды.
        /// </summary>
        /// <param name="gridNode"></param>
        public Grid2(XmlNode gridNode = null)
        {
            ShowGridLines = false;
            CustomWidth = "100%";
            // Fonts come from engine.FontPropsGlobal before any cells exist, so the cell loop in
            // setFontPropsFromObject has nothing to update at this point. loadFromNode later
            // replaces these settings.
            setFontProps(engine.FontPropsGlobal);
            Foreground = Brushes.Black;
            Name = "SimplyTable";
            Margin = new Thickness(1);
            // The handler is registered with handledEventsToo set to true, so clicks that a cell's
            // editor has already handled still reach grid1_MouseDown.
            AddHandler(MouseDownEvent, new MouseButtonEventHandler(grid1_MouseDown), true);
            Focusable = true;
            // Without a node, the default rows are built with content cells. With a node, every
            // row and cell comes from the XML.
            if (gridNode == null)
                for (int i = 0; i < defaultRows; i++)
                {
                    addRow(defaultColumns);
                }
            else loadFromNode(gridNode);
        }

        /// <summary>
        /// Сделать из внешнего указателя ноду и передать сюда - будет готовый грид
        /// </summary>
        /// <param name="gridNode"></param>
        private void loadFromNode(XmlNode gridNode)
        {           
            // ColumnsCount and RowsCount go through int.Parse, so a value that is not an integer
            // throws FormatException before anything is built.
            int colCount = int.Parse(XmlUtils.ReadAttr(gridNode, "ColumnsCount"));
            int rowsCount = int.Parse(XmlUtils.ReadAttr(gridNode, "RowsCount"));
            // A CellInfo read from the node becomes the Tag. The Anchor property returns that Tag,
            // and it drives record repetition in getHtmlContent.
            CellInfo aInfo = CellInfo.fromXmlNode(gridNode);
            if (aInfo != null) Tag = aInfo;
            CustomWidth = XmlUtils.ReadAttr(gridNode, "CustomWidth");
            string tmp = XmlUtils.ReadAttr(gridNode, "ActualWidth");
            // ActualWidth and Hdr are optional. When they are absent, ActualWidthComputed and
            // HeaderRowsCount stay 0.
            if (!string.IsNullOrWhiteSpace(tmp))
                ActualWidthComputed = double.Parse(tmp);
            // Font settings from the node replace the global ones set by the constructor. The cell
            // loop inside setFontProps still finds no children here.
            FontProps2 fp2 = new FontProps2();
            fp2.LoadPropsFromXmlNode(gridNode);
            setFontProps(fp2);
            string h = XmlUtils.ReadAttr(gridNode, "Hdr");
            if (!string.IsNullOrWhiteSpace(h))
                HeaderRowsCount = int.Parse(h);
            Guid = XmlUtils.ReadAttr(gridNode, "Guid");
            string align = XmlUtils.ReadAttr(gridNode, "HAlign");
            if (!string.IsNullOrWhiteSpace(align))
            {
                HorizontalAlignment = CommonHelper.horizontalAlignmentParse(align);
            }
            // Column widths are read once from columns/column and passed to every addRow call.
            // addRow applies them only while creating the first row, and only when their count
            // equals ColumnsCount.
            XmlNodeList columnWides = gridNode.SelectNodes

                (string.Format("{0}/{1}", "columns", "column"));
            // One row definition is created per row element. addRow is told not to create cells,
            // because each border2 element supplies its own Border2, which then gets the same
            // text-change handler as created cells.
            foreach (XmlNode nrow in gridNode.SelectNodes("row")) //пербор по строчкам
            {
                //создаем из строки ряд грида
                addRow(colCount, true, columnWides);
                //выбираем из строки последовательно Бордеры и добавляем их в ряд               
                foreach (XmlNode ncell in nrow.SelectNodes("border2"))
                {
                    Border2 newb = Border2.fromXmlNode(ncell);
                    newb.OnTextChange += new TextChangeDelegate(bex_OnTextChange);
                    Children.Add(newb);
                }
            }
        }

        /// <summary>
        /// Snapshot of the table font settings, handed to new cells and written to XML.
        /// </summary>
        public FontProps2 getFontProps2Object()
        {

            return new FontProps2()
            {
                FontSize = FontSize,
                FontFamily = FontFamily,
                FontWeight = FontWeight,
                FontStyle = FontStyle,
                TextDecorations = TextDecorations,
                Foreground = Foreground
            };
        }
        /// <summary>
        /// Virtual entry point through which a derived table can change how fonts are applied; the
        /// base version only forwards.
        /// </summary>
        public virtual void setFontProps(FontProps2 fp2)
        {
            setFontPropsFromObject(fp2);

        }
        /// <summary>
        /// Stores the settings on the table, then pushes them only to cells whose IsEmptyTextBox is
        /// true, so cells that already hold text keep their own formatting.
        /// </summary>
        protected void setFontPropsFromObject(FontProps2 fp2)
        {
            FontSize = fp2.FontSize;
            FontFamily = fp2.FontFamily;
            FontWeight = fp2.FontWeight;
            FontStyle = fp2.FontStyle;
            TextDecorations = fp2.TextDecorations;
            Foreground = fp2.Foreground;

            // Every child is cast to Border2, here and in the other Children loops of this class,
            // so a child of any other type throws InvalidCastException.
            foreach (Border2 bex in Children)
            {
                if (bex.IsEmptyTextBox)
                    bex.setFontProps(fp2);
            }

        }

        public double FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                fontSize = value;
            }
        }

        public FontFamily FontFamily
        {
            get
            {
                return fontFamily;
            }
            set
            {
                fontFamily = value;
            }
        }

        public FontWeight FontWeight
        {
            get
            {
                return fontWeight;
            }
            set
            {
                fontWeight = value;
            }
        }

        public FontStyle FontStyle
        {
            get
            {
                return fontStyle;
            }
            set
            {
                fontStyle = value;
            }
        }

        public TextDecorationCollection TextDecorations
        {
            get
            {
                return textDecorations;
            }
            set
            {
                textDecorations = value;
            }
        }

        public Brush Foreground
        {
            get
            {
                return foreground;
            }
            set
            {
                foreground = value;
            }
        }
        /// <summary>
        /// Builds a content cell at (r, c) using the table's current font settings and subscribes
        /// bex_OnTextChange, so typing in it marks the table modified. The row and column
        /// definitions must already exist.
        /// </summary>
        private void createCell(int r, int c, bool autoName = true)
        {
            FontProps2 fp2 = getFontProps2Object();
            Border2 bex = new Border2("test_" + 100, fp2);
            
            bex.OnTextChange += new TextChangeDelegate(bex_OnTextChange);
            SetRow(bex, r);
            SetColumn(bex, c);
            Children.Add(bex);
        }


        /// <summary>
        /// size uses the same text forms as getGridLengthValue. colIndex must be an existing column
        /// index, otherwise the collection indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void setSizeToColumn(string size, int colIndex)
        {
            GridLength gl = getGridLengthValue(size);
            ColumnDefinitions[colIndex].Width = gl;
        }

        private int ColumnsCount
        {
            get
            {
                return ColumnDefinitions.Count;
            }
        }
        private int RowsCount
        {
            get
            {
                return this.RowDefinitions.Count;
            }
        }


        public bool ControlWasPressed
        {
            get
            {
                return controlWasPressed;
            }
            set
            {
                controlWasPressed = value;
            }
        }

        /// <summary>
        /// Climbs the logical parents of a text element inside a RichTextBox until it reaches the
        /// FlowDocument, then returns the RichTextBox that owns that document. Each step casts the
        /// parent to FrameworkContentElement, and the walk stops at the FlowDocument, before the
        /// control level.
        /// </summary>
        private RichTextBox findParentalTable(TextElement te)
        {
            DependencyObject p = te.Parent;
            FrameworkContentElement p1 = (FrameworkContentElement)te.Parent;
            while (true)
            {

                if (p1 is FlowDocument || p1 == null) break;
                p1 = (FrameworkContentElement)p1.Parent;
            }
            FlowDocument fd = p1 as FlowDocument;
            RichTextBox bb = fd.Parent as RichTextBox;
            return bb;
        }

        /// <summary>
        /// Maps the clicked element back to the Border2 cell that holds it, then updates the
        /// selection. Each branch follows the parent chain of one kind of cell content: text in a
        /// RichTextBox, a TextBox2, a TextBlock2 or its inlines, an image, a nested StackPanel, or
        /// a line on a Canvas. Any other source shows a diagnostic message and leaves the selection
        /// unchanged.
        /// </summary>
        void grid1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Border2 aBorder;
            if (e.Source is Border2) aBorder = e.Source as Border2;
            else if (e.Source is TextElement && !((e.Source as TextElement).Parent is TextBlock))
            {
                // An inline that sits directly in a TextBlock is excluded here and handled by the
                // TextBlock2 branch below, because Inline is also a TextElement.
                RichTextBox rtb = findParentalTable(e.Source as TextElement);
                aBorder = rtb.Parent as Border2;
            }
            else if (e.Source is TextBox2)
            {
                TextBox2 txtBox = (TextBox2)e.Source;
                aBorder = txtBox.ParentalBorder2;
                DependencyObject dp = aBorder.ParentalGrid2.Parent;
            }
            else if (e.Source is TextBlock2 || e.Source is Inline)
            {
                TextBlock2 tb;
                DependencyObject dp;
                if (e.Source is Inline)
                {

                    Inline inl = e.Source as Inline;
                    dp = inl.Parent;
                    // For an inline, the TextBlock2 is its direct parent.
                    tb = inl.Parent as TextBlock2;
                }
                else tb = (TextBlock2)e.Source;

                aBorder = tb.ParentalBorder;
            }
            else if (e.Source is Image)
            {
                aBorder = (e.Source as Image).Parent as Border2;
            }
            else if (e.Source is StackPanel)
            {
                aBorder = (e.Source as StackPanel).Parent as Border2;
            }
            else if (e.Source is System.Windows.Shapes.Line || e.Source is Canvas)
            //события от линии
            {
                // A line sits on a Canvas that sits in the cell. A click on the bare Canvas
                // reaches the cell in one step.
                if (e.Source is System.Windows.Shapes.Line)
                {
                    Canvas linecanvas = (e.Source as System.Windows.Shapes.Line).Parent as Canvas;
                    aBorder = linecanvas.Parent as Border2;
                }
                else
                {
                    aBorder = (e.Source as Canvas).Parent as Border2;
                }
            }
            else
            {
                DialogWpf.Tell(string.Format("непонятка: e.source: {0} , e.originalsource: {1}",
                    e.Source, e.OriginalSource));
                return;
            }
            // With left Ctrl held, the current selection is kept and this cell is added to it.
            // Otherwise every cell is cleared first and ControlWasPressed ends up false.
            ControlWasPressed = true;
            if (!Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                clearSelection();
                ControlWasPressed = false;

            }

            aBorder.Selected = true;
            // A click has no direction of arrival, so the remembered entry row and column that
            // Move uses for spanned cells are reset to -1.
            aBorder.LastIncomColumn = -1;
            aBorder.LastIncomRow = -1;
            sendInfoToParent();
            // Handled is set so that later handlers registered without handledEventsToo skip this
            // click.
            e.Handled = true;
        }
        /// <summary>
        /// True as soon as any direct cell of this table is selected; cells of nested tables are
        /// not examined.
        /// </summary>
        public bool Selected
        {
            get
            {
                bool res = false;
                foreach (Border2 br in Children)
                    if (br.Selected)
                    {
                        res = true; break;
                    }
                return res;
            }
        }
        /// <summary>
        /// Delegates to each cell's clearSelection and passes except along; what a cell does with
        /// it is decided in Border2.
        /// </summary>
        public void clearSelection(Grid2 except = null)
        {
            foreach (Border2 brd in Children)
            {
                brd.clearSelection(except);
            }
        }

        /// <summary>
        /// Returns the selected cells in Children order, which follows insertion and is not
        /// necessarily row by row.
        /// </summary>
        public Border2[] getSelectedBorders()
        {
            List<Border2> list = new List<Border2>();
            foreach (Border2 br in Children)
            {
                if (br.Selected) list.Add(br);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Unlike clearSelection, this only sets Selected to false on this table's own cells.
        /// </summary>
        public void DeselectAll()
        {
            foreach (Border2 brd2 in Children)
            {
                brd2.Selected = false;
            }
        }

        public void SelectAll()
        {
            foreach (Border2 brd2 in Children)
            {
                brd2.Selected = true;
            }
        }

        public bool IsMody
        {
            get
            {
                return isMody;
            }
            set
            {
                isMody = value;
            }
        }
        /// <summary>
        /// Информация грида для внешух целей
        /// </summary>
        public void sendInfoToParent()
        {
            // Raised with this grid as the argument; does nothing when there are no subscribers.
            if (sendOwnInfoToParent != null) sendOwnInfoToParent(this);
        }
        /// <summary>
        /// Handler attached to every cell: any text edit marks the table modified and notifies the
        /// parent.
        /// </summary>
        void bex_OnTextChange()
        {
            IsMody = true;
            sendInfoToParent();
        }

        /// <summary>
        /// Parses column width text. "auto" in any letter case gives Auto, and a lone "*" gives 1*.
        /// Any other text passes through CommonUtils.getStringWithCultureSeparator, then
        /// double.Parse with the current culture, so "2*" gives Star 2 and "150" gives 150 pixels.
        /// Surrounding spaces are trimmed, and unparsable text throws FormatException.
        /// </summary>
        public static GridLength getGridLengthValue(string s)
        {
            s = s.Trim();
            if (s.ToLower().Equals("auto"))
                return new GridLength(1, GridUnitType.Auto);
            else if (s.Equals("*")) return new GridLength(1, GridUnitType.Star);
            else
            {
                s = CommonUtils.getStringWithCultureSeparator(s);
                string val;
                if (s.EndsWith("*"))
                {
                    val = s.Substring(0, s.Length - 1);
                    return new GridLength(double.Parse(val), GridUnitType.Star);
                }
                else
                {
                    val = s;
                    return new GridLength(double.Parse(val), GridUnitType.Pixel);
                }
            }
        }
        /// <summary>
        /// Добавить ряд 
        /// </summary>
        /// <param name="colsCount"></param>
        public void addRow(int colsCount = 3, bool cellsWithoutContent = false, XmlNodeList columnsWides = null)
        {
            // Appends one row at the bottom. Columns are created only while the grid has none, so
            // colsCount and columnsWides matter only for the first row; later rows get one cell
            // per existing column. With cellsWithoutContent set (as during XML loading), no cells
            // are created and no change is reported.
            int RowCount = RowDefinitions.Count;
            int ColCount = ColumnDefinitions.Count;
            if (ColCount == 0)
            {
                for (int i = 0; i < colsCount; i++)
                {
                    ColumnDefinition cd = new ColumnDefinition();
                    // The XML widths are used only when there is exactly one per column. Any
                    // mismatch falls back to equal 1* columns.
                    if (columnsWides != null && columnsWides.Count == colsCount)
                        cd.Width = getGridLengthValue(columnsWides[i].InnerText);
                    else cd.Width = new GridLength(1, GridUnitType.Star);
                    ColumnDefinitions.Add(cd);
                }
                ColCount = ColumnDefinitions.Count;
            }
            RowDefinition rd = new RowDefinition();
            RowDefinitions.Add(rd);

            // RowCount was read before the new definition was added, so it is the index of the new
            // row.
            if (!cellsWithoutContent)
                for (int i = 0; i < ColCount; i++) createCell(RowCount, i);
            if (!cellsWithoutContent)
            {
                IsMody = true;
                sendInfoToParent();
            }
        }
        //Добавляет колонку с Конец
        public int addColumn()
        {
            // Appends a 1* column with one new cell per row at the new index. The return value is
            // that index, which equals the column count before the addition.
            int RowCount = RowDefinitions.Count;
            int ColCount = ColumnDefinitions.Count;

            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = new GridLength(1, GridUnitType.Star);
            ColumnDefinitions.Add(cd);
            for (int i = 0; i < RowCount; i++) createCell(i, ColCount, false);
            IsMody = true;
            sendInfoToParent();
            return ColCount;
        }

        /// <summary>
        /// Удалить последнюю колонку
        /// </summary>
        public void KillLastColumn()
        {
            // Refuses to remove the only column. Cells whose origin is in the last column are
            // removed before its definition is removed.
            if (ColumnDefinitions.Count == 1) return;
            for (int i = 0; i < RowDefinitions.Count; i++)
            {
                Border2 bex = getBorderByCoors(i, ColumnDefinitions.Count - 1);
                Children.Remove(bex);
            }
            ColumnDefinitions.RemoveAt(ColumnDefinitions.Count - 1);

        }

        public void KillLastRow()
        {
            // Bottom-row counterpart of KillLastColumn; at least one row always stays.
            if (RowDefinitions.Count == 1) return;
            for (int i = 0; i < ColumnDefinitions.Count; i++)
            {
                Border2 bex = getBorderByCoors(RowDefinitions.Count - 1, i);
                Children.Remove(bex);
            }
            RowDefinitions.RemoveAt(RowDefinitions.Count - 1);
        }

        /// <summary>
        /// Linear search on each cell's Row and Column. Returns null both for empty positions and
        /// for positions covered by another cell's span, since only the origin cell of a span sits
        /// at its own coordinates.
        /// </summary>
        public Border2 getBorderByCoors(int r, int c)
        {
            foreach (Border2 brd in Children)
            {
                if (brd.Column == c && brd.Row == r)
                {
                    return brd;
                }
            }
            return null;
        }

        /// <summary>
        /// Добавить столбец к открытому в табиках гриду.
        /// </summary>
        /// <param name="tabControl1"></param>
        public static void addColumnToOpenGrid(System.Windows.Controls.TabControl tabControl1)
        {
            // Expects the selected tab to hold a ScrollViewer whose content is a StackPanel with
            // the table as its first child. If the content is not a ScrollViewer, or the first
            // child is not a Grid2, nothing happens.
            ScrollViewer sv = tabControl1.SelectedContent as ScrollViewer;
            if (sv == null) return;
            StackPanel sp = sv.Content as StackPanel;
            if (sp.Children.Count == 0) return;
            Grid2 grd = sp.Children[0] as Grid2;

            if (grd != null)
            {
                grd.addColumn();
            }
        }

        /// <summary>
        /// Добавить строку к открытому в табиках гриду.
        /// </summary>
        /// <param name="tabControl1"></param>
        public static void addRowToOpenGrid(System.Windows.Controls.TabControl tabControl1)
        {
            // Same lookup as addColumnToOpenGrid, followed by appending a row with content cells.
            ScrollViewer sv = tabControl1.SelectedContent as ScrollViewer;
            if (sv == null) return;
            StackPanel sp = sv.Content as StackPanel;


            if (sp.Children.Count == 0) return;
            Grid2 grd = sp.Children[0] as Grid2;

            if (grd != null)
            {
                grd.addRow();
            }

        }

        public double ActualWidthComputed
        {
            get
            {
                return actualWidthComputed;
            }
            set
            {
                actualWidthComputed = value;
            }
        }
        /// <summary>
        /// Записать ширину в полном объеме в случае, если 100% ширины не устанавливается
        /// </summary>

        public double getPossibleActual()
        {
            // Falls back to the stored width while the grid has not been measured and ActualWidth
            // is 0.
            return ActualWidth > 0 ? ActualWidth : ActualWidthComputed;
        }

        public string CustomWidth
        {
            get
            {
                return customWidth;
            }
            set
            {
                customWidth = value;
            }
        }

        /// <summary>
        /// Writes a grid2 element. Its attributes hold the guid, sizes, anchor info, alignment,
        /// widths, font and header count. Inside come a columns element with one column text per
        /// definition, then one row element per row definition holding the cells whose origin is in
        /// that row. loadFromNode reads the same layout back.
        /// </summary>
        public void WriteGridToXmlWriter(XmlTextWriter w)
        {

            w.WriteStartElement("grid2");
            w.WriteAttributeString("Guid", Guid);
            w.WriteAttributeString("ColumnsCount", ColumnDefinitions.Count.ToString());
            w.WriteAttributeString("RowsCount", RowDefinitions.Count.ToString());
            CellInfo inf = Tag as CellInfo;
            if (inf != null) inf.writeXpathValues(w);
            if (HorizontalAlignment != System.Windows.HorizontalAlignment.Stretch)
                w.WriteAttributeString("HAlign", HorizontalAlignment.ToString());
            w.WriteAttributeString("CustomWidth", CustomWidth);
            // Same fallback as getPossibleActual. The value is formatted with the current culture,
            // and loadFromNode parses it with the current culture too.
            double rezWidth = ActualWidth > 0 ? ActualWidth : ActualWidthComputed;
            w.WriteAttributeString("ActualWidth", rezWidth.ToString());
            FontProps2 fp2 = getFontProps2Object();
            fp2.WriteOwnPropsToXmlWriter(w);
            if (HeaderRowsCount > 0)
                w.WriteAttributeString("Hdr", HeaderRowsCount.ToString());

            ///Пишем структуру колонок
            w.WriteStartElement("columns");
            for (int i = 0; i < ColumnDefinitions.Count; i++)
            {
                w.WriteStartElement("column");
                // GridLength.ToString produces forms such as Auto, *, 2* or 150, which
                // getGridLengthValue parses again on load.
                w.WriteString(ColumnDefinitions[i].Width.ToString());
                w.WriteEndElement();
            }
            w.WriteEndElement();
            //Пишем сам грид
            for (int i = 0; i < RowDefinitions.Count; i++)
            {
                w.WriteStartElement("row"); //ряд
                for (int j = 0; j < ColumnDefinitions.Count; j++)
                {
                    Border2 bex = getBorderByCoors(i, j);
                    // A position covered by a span has no origin cell and writes nothing, so a row
                    // element can hold fewer cells than there are columns.
                    if (bex == null) continue;

                    bex.WriteToXmlWriter(w);
                }
                w.WriteEndElement();

            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Writes the XML with code page 1251 and returns it as Base64. FromSerializedString
        /// decodes with the same code page, so both sides depend on that single encoding.
        /// </summary>
        public string ToSerializedString()
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(1251);
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlTextWriter aXmlTextWriter = new XmlTextWriter(ms, enc))
                {
                    WriteGridToXmlWriter(aXmlTextWriter);
                    aXmlTextWriter.Flush();
                    // MemoryStream.ToArray still returns the written bytes after the stream is
                    // closed, so the bytes remain available after these Close calls.
                    aXmlTextWriter.Close();
                    ms.Close();
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static Grid2 FromSerializedString(string b64)
        {
            // Null, empty or whitespace input returns null instead of a table.
            if (string.IsNullOrWhiteSpace(b64)) return null;
            else
            {
                Encoding e = Encoding.GetEncoding(1251);
                string mystr = e.GetString(Convert.FromBase64String(b64));
                XmlDocument xd = new XmlDocument();
                // With no resolver, references in the text to external DTDs or entities are not
                // fetched while loading.
                xd.XmlResolver = null;

                xd.LoadXml(mystr);
                // The document element is taken as the grid2 element that WriteGridToXmlWriter
                // produced.
                XmlNode node = xd.DocumentElement;
                Grid2 res = fromXmlNode(node);
                return res;
            }
        }
        public static Grid2 fromXmlNode(XmlNode node)
        {
            Grid2 res = new Grid2(node);
            return res;

        }
        /// <summary>
        /// Collects every table nested in this table's cells, depth first, with each nested table
        /// listed after its own descendants. A table equal to except is skipped together with its
        /// whole subtree. Every child of a cell's StackPanel is cast to Grid2.
        /// </summary>
        public Grid2[] getSubTables(Grid2 except = null)
        {
            List<Grid2> res = new List<Grid2>();
            foreach (Border2 b in Children)
                if (b.Child is System.Windows.Controls.StackPanel)
                {
                    StackPanel sp = b.Child as StackPanel;
                    foreach (Grid2 g in sp.Children)
                    {
                        if (except != null && g == except) continue;
                        Grid2[] arr = g.getSubTables(except);
                        if (arr.Length > 0) res.AddRange(arr);
                        res.Add(g);

                    }
                }
            return res.ToArray();
        }

        /// <summary>
        /// Merges the cell to the right of the anchor's span into the anchor. checkCol is the last
        /// column the anchor covers: an anchor at column 1 with SpanRight 2 covers columns 1 and 2,
        /// so the cell at column 3 is removed and the span becomes 2 plus that cell's SpanRight.
        /// Nothing happens at the right edge or when no cell starts there. An anchor that already
        /// spans down is refused, so each cell spans in one direction only.
        /// </summary>
        public void SpanRight(Border2 anchor)
        {
            if (anchor.SpanDown > 1)
            {
                DialogWpf.Tell("У этой ячейки уже есть спан вниз!"); return;
            }
            int checkCol = Grid.GetColumn(anchor) + anchor.SpanRight - 1;
            if (checkCol == ColumnDefinitions.Count - 1) return;
            Border2 toErase = getBorderByCoors(Grid.GetRow(anchor), checkCol + 1);
            if (toErase == null) return;
            int spr = toErase.SpanRight;
            Children.Remove(toErase);

            SetColumnSpan(anchor, anchor.SpanRight + spr);
        }

        /// <summary>
        /// Vertical counterpart of SpanRight. It removes the cell just below the anchor's span and
        /// adds that cell's SpanDown to the anchor's, refusing anchors that already span right.
        /// </summary>
        public void SpanDown(Border2 anchor)
        {
            if (anchor.SpanRight > 1)
            {
                DialogWpf.Tell("У этой ячейки уже есть спан вправо!"); return;
            }
            int checkRow = anchor.Row + anchor.SpanDown - 1;
            if (checkRow == RowDefinitions.Count - 1) return;
            Border2 toErase = getBorderByCoors(checkRow + 1, anchor.Column);
            if (toErase == null) return;
            int sdd = toErase.SpanDown;          
            Children.Remove(toErase);

            anchor.SpanDown += sdd;
        }

        /// <summary>
        /// Заполнить ячейки тестовым текстом
        /// </summary>
        public void digitize()
        {
            // Fills each cell, in Children order, with a fixed sample phrase followed by a running
            // counter that starts at 0.
            int g = 0;
            foreach (Border2 b in Children)
            {
               int tabi= b.getTabIndex();
                b.Text = "один два три " + g.ToString();
                g++;
            }
        }
        private enum RowOrColumn
        {
            Row, Column
        }

        /// <summary>
        /// Distinct Row or Column indices of the selected cells, in the order first met.
        /// DeleteSelectedRows, DeleteSelectedColumns, selectRow and selectColumn act only when
        /// exactly one index results.
        /// </summary>
        private int[] getSelectedRowsOrColumnIndices(RowOrColumn rowCol)
        {
            List<int> res = new List<int>();
            Border2[] selBrds = getSelectedBorders();

            foreach (Border2 b in selBrds)
            {
                if (rowCol == RowOrColumn.Row)
                {
                    if(!res.Contains(b.Row)) res.Add(b.Row);
                }
                else
                {
                    if (!res.Contains(b.Column)) res.Add(b.Column);
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Removes every cell that touches the given row before the row definition goes. A position
        /// with no origin cell gets its covering span, found by getBorderBySpanedCoords, with
        /// SpanDown lowered by one. A cell starting here that spans down is reset to span 1, and
        /// its covered rows get new cells: at row 2 with SpanDownFull 5, rows 3 and 4 get fresh
        /// cells in its column. The cell itself is then removed.
        /// </summary>
        private void killAllChildsInRow(int row)
        {
            List<Border2> toErase = new List<Border2>();
            int g = 0;
            while(g<ColumnsCount)
            {
                Border2 b = getBorderByCoors(row, g);
                if (b == null)
                { //если в эту точку попали то чик на спан и если спан вертикальный уменьшаем его на 1
                    b = getBorderBySpanedCoords(row, g);
                    if(b!=null)b.SpanDown -= 1;
                }                
                else
                {
                    if (b.SpanDown > 1)//если у ячейки вертикальный спан то покрошить всех неразумных детей и сбросить спан
                    {
                        int sdf = b.SpanDownFull;
                        b.SpanDown = 1;
                      
                        for (int i = row + 1; i < sdf; i++) createCell(i, b.Column, true);                      

                    }
                    Children.Remove(b);
                }
                g++;
            }



        }

        /// <summary>
        /// Column counterpart of killAllChildsInRow. The span covering an empty position has
        /// SpanRight lowered by one. A cell starting in the column that spans right is reset, and
        /// its covered columns are refilled with new cells before it is removed.
        /// </summary>
        private void killAllChildsInColumn(int col)
        {
            int g = 0;
            while (g < RowsCount)            
            {
                Border2 b = getBorderByCoors(g, col);
                if (b == null)
                { //если в эту точку попали то чик на спан и если спан горизонтальный уменьшаем его на 1
                    b = getBorderBySpanedCoords(g, col);
                    if (b != null) b.SpanRight -= 1;
                }
                else
                {
                    if (b.SpanRight > 1)//если у ячейки горизонтальный спан то покрошить всех неразумных детей и сбросить спан
                    {
                        int sdf = b.SpanRightFull;
                        b.SpanRight = 1;

                        for (int i = col + 1; i < sdf; i++) createCell(b.Row, i, true);                      
                    }
                    Children.Remove(b);
                }
                g++;
            }
        }
       
       /// <summary>
       /// Exactly one row must be selected. Cells are removed, and cells under a broken vertical
       /// span recreated, while indices still follow the old layout. Only then is the definition
       /// removed and every cell below moved up one row.
       /// </summary>
       public void DeleteSelectedRows()
        {            
            int[] selIndices = getSelectedRowsOrColumnIndices(RowOrColumn.Row);
            if (selIndices.Length==0)
            {
                DialogWpf.Tell("Нет выделенных рядов!");return;
            }
           
            if (selIndices.Length > 1)
            {
                DialogWpf.Tell("Можно удалить за раз только один ряд!");return;
            }
            killAllChildsInRow(selIndices[0]);            
            RowDefinitions.RemoveAt(selIndices[0]);
            //корректура остальных рядов
            foreach (Border2 b in Children)
                if (b.Row > selIndices[0]) b.Row -= 1;
            
        }
       
       /// <summary>
       /// Exactly one column must be selected. The same order applies as for rows: cells are
       /// cleared and recreated first, then the definition goes and every cell to the right moves
       /// one column left.
       /// </summary>
       public void DeleteSelectedColumns()
       {
           int[] selIndices = getSelectedRowsOrColumnIndices(RowOrColumn.Column);
           if (selIndices.Length == 0)
           {
               DialogWpf.Tell("Нет выделенных столбцов!"); return;
           }

           if (selIndices.Length > 1)
           {
               DialogWpf.Tell("Можно удалить за раз только один столбец!"); return;
           }
           killAllChildsInColumn(selIndices[0]);
           ColumnDefinitions.RemoveAt(selIndices[0]);
           //корректура остальных столбцов
           foreach (Border2 b in Children)
               if (b.Column > selIndices[0]) b.Column -= 1;
               


       }

       /// <summary>
       /// Returns the single selected cell. With none selected it returns null without a message;
       /// with several it shows a message and returns null.
       /// </summary>
       private Border2 getOneBorderOrCry()
       {
           Border2[] brds = getSelectedBorders();
           if (brds.Length == 0) return null;
           if (brds.Length > 1)
           {
               DialogWpf.Tell("Должна быть выделена только одна ячейка!");
               return null;
           }
           return brds[0];
       }
        /// <summary>
       /// попадает ли точка в спанированную зону
        /// </summary>
       /// <param name="r"></param>
       /// <param name="c"></param>
       private Border2 getBorderBySpanedCoords(int r, int c)
       {
           // Finds the cell whose span covers (r, c) without starting there. A cell in row r
           // matches columns after its start and before its SpanRightFull; a cell in column c
           // matches rows after its start and before its SpanDownFull. Example: a cell at (1,0)
           // with SpanRightFull 3 matches (1,1) and (1,2). Returns null when no span covers the
           // point.
           List<Border2> childs = new List<Border2>();
           foreach (Object o in Children)
           {
               Border2 b = (Border2)o;
               if (b.SpanRight > 1 || b.SpanDown > 1) childs.Add(b);
           }
           foreach (Border2 b in childs)
           {
               //если точка в одном из рядов справа - горизонтальных бордеров
               if (b.Row == r)
               {
                   if (c > b.Column && c < b.SpanRightFull)
                   {
                       return b;
                   }
               }
               else if (b.Column == c)
               {
                   if (r > b.Row && r < b.SpanDownFull)
                   {
                       return b;
                   }

               }

           }
           return null;
       }

       /// <summary>
       /// Called by insertRow after cells have been shifted. It walks the anchor's row, and for
       /// each cell there, or span over it, with SpanDown above 1, it grows SpanDown by one and
       /// records that cell's Column, so insertRow creates no new cell in that column. For Before,
       /// spans that start in the anchor row are left alone because the new row lies above them.
       /// </summary>
       private List<int> getSpanedRowColumnsIndices(Border2 b2,InsertionType insType)
       {
           List<int> lst = new List<int>();
            //переберем колонки
           int u = 0;
           while (u < ColumnsCount)
           {
               Border2 bx = getBorderByCoors(b2.Row, u);
               if (bx != null && bx.SpanDown > 1&&insType == InsertionType.Before) { u++; continue; }
               if (bx == null) bx = getBorderBySpanedCoords(b2.Row,u);
               if (bx.SpanDown > 1) 
               {
                   bx.SpanDown += 1;
                   lst.Add(bx.Column);
               }
               u++;
           }
           return lst;
       }



       /// <summary>
       /// Inserts a row above or below the single selected cell, falling back to addRow below the
       /// last row. Otherwise it inserts the definition, moves every cell at or below the insertion
       /// index down one row, extends vertical spans that cross the new row, and creates a cell in
       /// every other column. Shifting happens first because the span scan and the new cells use
       /// the updated row indices.
       /// </summary>
       private void insertRow(InsertionType type)
       {
           if (type == InsertionType.None) return;
           Border2 anchorBr = getOneBorderOrCry();
           if (anchorBr == null) return;
           if (type == InsertionType.After && anchorBr.IsLastRow)
           {
               addRow();return;
           }

           // Before uses the anchor's own row, so the anchor moves down; After uses the next row
           // index.
           int insertionRow = type == InsertionType.Before ? anchorBr.Row : anchorBr.Row + 1;

           RowDefinition rd = new RowDefinition();
           RowDefinitions.Insert(insertionRow, rd);
           //придется изменить ряды каждой нижней ячейке;          
           foreach (Border2 b in Children) if (b.Row >= insertionRow) b.Row += 1;
           List<int> spanedColumns = getSpanedRowColumnsIndices(anchorBr, type);           
           for (int i = 0; i < ColumnsCount; i++)
           {
               if (!spanedColumns.Contains(i))createCell(insertionRow, i);
               
           }
           IsMody = true;
           sendInfoToParent();

       }
        /// <summary>
       /// вставляет ряд над выбранной одной ячейкой
        /// </summary>
       
        public void insertRowUp()
        {
            insertRow(InsertionType.Before);
        }
        public void insertRowDown()
        {
            insertRow(InsertionType.After);
        }

        public override string ToString()
        {
            return "Имя таблички: " + Name + "ActW: " + ActualWidth;
        }

        /// <summary>
        /// Adds the cell at (r, c) to the selection without clearing others. (r, c) must be the
        /// origin of a cell, because getBorderByCoors returns null for covered positions.
        /// </summary>
        public Border2 selectCellByCoords(int r, int c)
        {            
                Border2 br = getBorderByCoors(r, c);
                br.Selected = true;
                sendInfoToParent();
                return br;
        }

        public void insertColumnLeft()
        {
            insertColumn(InsertionType.Before);
        }

        public void insertColumnRight()
        {
            insertColumn(InsertionType.After);
        }

        /// <summary>
        /// Column counterpart of getSpanedRowColumnsIndices. It grows each horizontal span met in
        /// the anchor's column by one and returns the rows of those cells, so insertColumn creates
        /// no new cell in those rows.
        /// </summary>
        private List<int> getSpanedColumnsRowsIndices(Border2 b2, InsertionType insType)
        {
            List<int> lst = new List<int>();
            //переберем ряды
            int u = 0;
            while (u < RowsCount)
            {
                Border2 bx = getBorderByCoors(u, b2.Column);
                if (bx!=null && bx.SpanRight > 1&&insType==InsertionType.Before) { u++; continue; }
                if (bx == null) bx = getBorderBySpanedCoords(u, b2.Column);
                if (bx.SpanRight > 1)
                {
                    bx.SpanRight += 1;
                    lst.Add(bx.Row);
                }
                u++;
            }
            return lst;

        }

        /// <summary>
        /// Inserts a column left or right of the single selected cell, mirroring insertRow. To the
        /// right of the last column it calls addColumn. Otherwise the definition (default width 1*)
        /// is inserted, cells at or right of the index shift right, crossing horizontal spans are
        /// extended, and every other row gets a new cell.
        /// </summary>
        private void insertColumn(InsertionType type)
        {
            if (type == InsertionType.None) return;
            Border2 anchorBr = getOneBorderOrCry();
            if (anchorBr == null) return;            
            if (type == InsertionType.After && anchorBr.IsLastColumn)
            {
                addColumn();return;
            }
            // Before uses the anchor's own column, so the anchor moves right; After uses the next
            // column index.
            int insertionColumn = type == InsertionType.Before ? anchorBr.Column : anchorBr.Column + 1;
            
            ColumnDefinition cd = new ColumnDefinition();
            ColumnDefinitions.Insert(insertionColumn, cd);
            //придется изменить колонки каждой ячейке на право;          
            foreach (Border2 b in Children) if (b.Column >= insertionColumn) b.Column += 1;
            List<int> spanedRows = getSpanedColumnsRowsIndices(anchorBr,type);
            for (int i = 0; i < RowsCount; i++)
            {
                if (!spanedRows.Contains(i)) createCell(i, insertionColumn);                
            }

            IsMody = true;
            sendInfoToParent();
        }
        /// <summary>
        /// Родительский StackPanel, если он есть
        /// </summary>
        public StackPanel ParentalStack
        {
            get
            {
                return Parent as StackPanel;
            }
        }
        /// <summary>
        /// Если родительский StackPanel содержит в Children[0] Label? значит это Главный элемент гридов.
        /// Надо это учитывать
        /// </summary>
        public bool IsParentToplevelStack
        {
            // The top-level stack is recognised by a Label as its first child. The stack contains
            // this grid, so Children[0] exists.
            get
            {
                StackPanel sp = ParentalStack;
                if (sp == null) return false;
                return sp.Children[0] is System.Windows.Controls.Label;
            }
        }
       
        public CellInfo ParentalAnchor
        {
            // Finds the CellInfo that sets the XPath context for this table. At top level it is
            // the Label's Tag, or, when the Label has none, a new CellInfo whose xPathFull is
            // engine.DocumentAnchor. A nested table goes up through its StackPanel and Border2 to
            // the enclosing Grid2 and uses that grid's Tag, recursing until some ancestor table
            // has one or the top level is reached.
            get
            {
                System.Windows.Controls.Label lab;                
                CellInfo ci;
                if (IsParentToplevelStack)
                {
                   lab= ParentalStack.Children[0] as System.Windows.Controls.Label;
                    ci = lab.Tag as CellInfo;
                    if (ci == null)
                    {
                        return new CellInfo()
                        {
                            xPathFull =engine.DocumentAnchor};
                    }
                    else
                    {
                        return ci;
                    }
                }
                else
                {
                    Border2 bx = ParentalStack.Parent as Border2;
                    Grid2 tableGrid = bx.Parent as Grid2;
                    ci = tableGrid.Tag as CellInfo;
                    return ci == null ? tableGrid.ParentalAnchor : ci;
                }
            }
            
        }

        public int HeaderRowsCount
        {
            get
            {
                return headerRowsCount;
            }
            set
            {
                headerRowsCount = value;
            }

        }
        public bool HasAutoColumns
        {
            get
            {
                return hasAutoColumns;
            }
            set
            {
                hasAutoColumns = value;
            }
        }

        /// <summary>
        /// Recomputes HasAutoColumns from the current column definitions and stops at the first
        /// Auto column.
        /// </summary>
        private void calcIfHasAutoColumns()
        {
            HasAutoColumns = false;
            foreach (ColumnDefinition cd in ColumnDefinitions)
            {
                if (cd.Width.IsAuto)
                {
                    HasAutoColumns = true;
                    break;                  
                }
            }
        }
        /// <summary>
        /// Renders the table as an HTML table. The width attribute is 100% when isFullWidth is set;
        /// otherwise it is the pixel width from getPossibleActual in invariant format, such as
        /// 640px. With any Auto column the width is omitted and htmlWides is not recomputed.
        /// Without an Anchor the rows are rendered once against activeNode; with one, once per node
        /// its XPath matches, with header rows only the first time.
        /// </summary>
        public string getHtmlContent(XmlNode activeNode, Dictionary<string, object> map, bool isFullWidth = false)
        {
            StringBuilder sb = new StringBuilder();
            
            calcIfHasAutoColumns();
            // htmlWides has to be filled before the cells render, because
            // getWidthValueByColumnIndex reads it.
            if (!HasAutoColumns) htmlWides = getHtmlWides();
            
           double possibleWidth = getPossibleActual();
            string strWidth = isFullWidth?"100%":possibleWidth.ToString(System.Globalization.CultureInfo.InvariantCulture) + "px";
            
            string begin = string.Format("<table border='1' width='{0}' >", strWidth);
            if (HasAutoColumns)
            {               
                begin = "<table border='1' >";

            }
            sb.AppendLine(begin);

            if (Anchor == null)
            {
                string body = getHtmlWithoutCaps(activeNode, map, 0);
                sb.AppendLine(body);
            }
            else
            {                
                XmlNodeList nl;
                if (Anchor.AbsolutePath)
                {
                    // For an absolute path the query runs from the owning document; a node with no
                    // OwnerDocument is the XmlDocument itself.
                    XmlDocument xd = activeNode.OwnerDocument == null ? activeNode as XmlDocument : activeNode.OwnerDocument;
                    nl = xd.SelectNodes(Anchor.xPath);
                }
                else
                {
                    nl = activeNode.SelectNodes(Anchor.xPath);
                }
               
                // Example: 3 rows with HeaderRowsCount 1 and 4 matching nodes give 3 + 3×2 = 9 tr
                // elements. No matching node gives a table with no rows.
                for (int t = 0; t < nl.Count; t++)
                {
                    XmlNode node = nl[t];
                    string body = getHtmlWithoutCaps(node, map,t);
                    sb.AppendLine(body);
                }
            }
            sb.AppendLine("</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the tr elements for one record. When multyIndex is above 0, the first
        /// HeaderRowsCount rows are skipped. Positions covered by spans have no origin cell and
        /// produce no output.
        /// </summary>
        private string getHtmlWithoutCaps(XmlNode activeNode, Dictionary<string, object> map,int multyIndex)
        {
            StringBuilder sb = new StringBuilder();
           
            for (int i = 0; i < RowsCount; i++)
            {
                if (multyIndex > 0 && i < HeaderRowsCount) continue;
                sb.AppendLine("<tr>");
                for (int j = 0; j < ColumnsCount; j++)
                {
                    Border2 bx = getBorderByCoors(i, j);
                    if (bx == null) continue;
                    string htmlCell = bx.getHtmlContent(activeNode,  map);
                    sb.AppendLine(htmlCell);


                }
                sb.AppendLine("</tr>");
            }
            return sb.ToString();
        }

        /// <summary>
        /// The Tag when it is a CellInfo, otherwise null.
        /// </summary>
        public CellInfo Anchor
        {
            get
            {
                return Tag as CellInfo;
            }
        }


        /// <summary>
        /// Converts the column definitions into HTML widths. Pixel columns keep their pixels. Star
        /// columns share the part of the table width not taken by pixel columns, in proportion to
        /// their star values, rounded to whole percents. Example: width 500 with columns 100, 1*
        /// and 3* gives a pixel share of 0.2 and a rest of 0.8, so 1* gets 20% and 3* gets 60%. The
        /// result is 100px, 20% and an empty string, because the last percent entry is cleared.
        /// </summary>
        public string[] getHtmlWides() 
        { 
            double summStatic = summaryStaticWidth();
            //поэтому мы должны знать общее без возможных полоссей прокрутки
            //...так как из-за полоссей прокрутки actualWidth любых контролов и времени их распознования получается скачок и некорректные данные
            double possibleActualSumm = ActualWidth == 0 ? ActualWidthComputed : ActualWidth;
            double koeffActual = summStatic / possibleActualSumm;
            double theRest = 1 - koeffActual;
            double[] arr = getStarKoeffsValues();
            double atom = -1;
            double summKoeff = -1;
            if (arr.Length > 0)
            {
                atom = arr[0];
                summKoeff = getSumkoeffs(arr);
            }
            List<string> resultList = new List<string>();
            foreach (ColumnDefinition cd in ColumnDefinitions)
            {
                if (cd.Width.IsAbsolute) resultList.Add(cd.Width.Value + "px");
                else
                {
                    double koeff = cd.Width.Value / summKoeff ;
                    double realpercent = koeff * theRest;
                    double zz = realpercent * 100;
                    double toint = Math.Round(zz);
                    resultList.Add(toint + "%");
                }
            }
            clearLastPercentedValue(resultList);
            return resultList.ToArray();
        }

        /// <summary>
        /// Replaces the last entry containing % with an empty string. A list without any percent
        /// entry is left unchanged.
        /// </summary>
        private void clearLastPercentedValue(List<string> list)
        {
            int lastPercentedIndex = -1;
            for (int i = 0; i < list.Count; i++) if (list[i].Contains("%")) lastPercentedIndex = i;
            if (lastPercentedIndex == -1) return;
            list[lastPercentedIndex] = "";
        }


        private double getSumkoeffs(double[] darr)
        {
            double res = 0;
            foreach (double d in darr) res += d;
            return res;
        }
        /// <summary>
        /// Star values of the star columns, sorted ascending.
        /// </summary>
        private double[] getStarKoeffsValues()
        {
            List<double> resultLst=new List<double>();
            foreach (ColumnDefinition cd in ColumnDefinitions)
            {
                if(cd.Width.IsStar)resultLst.Add(cd.Width.Value);
            }
            resultLst.Sort();
            return resultLst.ToArray();
        }

        /// <summary>
        /// Sum of the pixel widths only; star and Auto columns add nothing.
        /// </summary>
        private double summaryStaticWidth()
        {
            double res = 0;
            foreach (ColumnDefinition cd in ColumnDefinitions)
            {
                if (cd.Width.IsAbsolute)
                {
                    res += cd.Width.Value;
                }
            }
            return res;
        }
        /// <summary>
        /// A cell spanning more than one column gets no width. Any other cell gets the width
        /// getHtmlWides computed for its column.
        /// </summary>
        public string getWidthValueByColumnIndex(int col, int span)
        {
            if (span > 1) return ""; //если ячейка спанирована документ сам растягивается
            return htmlWides[col];
        }

        /// <summary>
        /// Returns the origin cell at (r, c), otherwise the span covering that position, otherwise
        /// null.
        /// </summary>
        private Border2 getBorderByCoordsAnyway(int r, int c)
        {
            Border2 bex = getBorderByCoors(r, c);
            if (bex != null) return bex;
            else
            {
                bex = getBorderBySpanedCoords(r, c);
                return bex;
            }
        }

        /// <summary>
        /// Scans left from column c - 1 in row r until it finds a cell whose Child is a TextBox2.
        /// Returns null when the scan passes column 0 or meets a position with no cell. Example:
        /// from column 3, with an image cell at column 2 and a text box at column 1, it returns the
        /// column-1 cell.
        /// </summary>
        private Border2 goLeft(int r, int c)
        {
            int u = c - 1;
            Border2 bex = getBorderByCoordsAnyway(r, u);
            if (bex == null) return null;
            while (!(bex.Child is TextBox2))
            {
                u -= 1;
                if (u < 0)
                {
                    bex = null;
                    break;
                }
                bex = getBorderByCoordsAnyway(r, u);
                if (bex == null) break;
            }
            return bex;

        }

        /// <summary>
        /// Rightward version of goLeft; the scan stops after the last column.
        /// </summary>
        private Border2 goRight(int r, int c)
        {

            int u = c + 1;
            Border2 bex = getBorderByCoordsAnyway(r, u);
            if (bex == null) return null;
            while (!(bex.Child is TextBox2))
            {
                u += 1;
                if (u >= ColumnDefinitions.Count)
                {
                    bex = null;
                    break;
                }
                bex = getBorderByCoordsAnyway(r, u);
                if (bex == null) break;
            }
            return bex;
        }

        /// <summary>
        /// Upward version of goLeft, scanning column cc from row r - 1; the scan stops past row 0.
        /// </summary>
        private Border2 goUp(int r, int cc)
        {
            int u = r - 1;
            Border2 bex = getBorderByCoordsAnyway(u, cc);
            if (bex == null) return null;
            while (!(bex.Child is TextBox2))
            {
                u -= 1;
                if (u < 0)
                {
                    bex = null;
                    break;
                }
                bex = getBorderByCoordsAnyway(u, cc);
                if (bex == null) break;
            }
            return bex;
        }

        /// <summary>
        /// Downward version of goUp; the scan stops after the last row.
        /// </summary>
        private Border2 goDown(int r, int cc)
        {
            int u = r + 1;
            Border2 bex = getBorderByCoordsAnyway(u, cc);
            if (bex == null) return null;
            while (!(bex.Child is TextBox2))
            {
                u += 1;
                if (u >= RowDefinitions.Count)
                {
                    bex = null;
                    break;
                }
                bex = getBorderByCoordsAnyway(u, cc);
                if (bex == null) break;
            }
            return bex;
        }
        /// <summary>
        /// Задача тут перейти в ячейку из выделенной одной, если ячейка не найдена идти дальше пока не найдем ТекстБокс.
        /// Если после просмотра всех ячеек по направлению и не найдем - вернуть пустую(нулл), текущее выделение то есть и оставим - ничего не делаем
        /// Если найдем ТекстБокс - выделеяем ее подводим курсор к нужному пути - спускаемся по иерархии вглубь - визиты заканчиваем на ТексБоксах
        /// </summary>
        /// <param name="border"></param>
        public void Move(Direction dir, Border2 border)
        {
            // Horizontal moves use LastIncomRow, and vertical moves use LastIncomColumn. When a
            // move enters a cell that spans across the line of travel, the source cell's row or
            // column is stored on the target, so leaving it sideways continues on that line
            // instead of the span's first row or column. Example: entering a cell spanning rows
            // 0–2 from a cell in row 2 stores 2, and a later Left from it looks in row 2.
            if (dir == Direction.Left)
            {
                // Nothing happens at the left edge, and the current selection stays when no
                // reachable text-box cell is found.
                if (border.Column == 0) return;
                int useRow = border.LastIncomRow == -1 ? border.Row : border.LastIncomRow;
                int useCol = border.Column - 1;
                Border2 bx = getBorderByCoordsAnyway(useRow, useCol);
                if (bx == null) return;
                if (!(bx.Child is TextBox2))
                    bx = goLeft(useRow, bx.Column);
                if (bx == null) return;
                clearSelection();
                bx.Selected = true;
                bx.FocusChild();
                bx.MoveCursorToEnd();
                bx.LastIncomRow = (bx.SpanDown > 1) ? border.Row : -1;
            }
            else if (dir == Direction.Righ)
            {
                if (border.Column == ColumnDefinitions.Count - 1) return;
                int useCol = border.Column + 1;
                // A cell spanning right continues from the column after its span (SpanRightFull),
                // not from Column + 1.
                if (border.SpanRight > 1) useCol = border.SpanRightFull;
                int useRow = border.LastIncomRow == -1 ? border.Row : border.LastIncomRow;
                Border2 bx = getBorderByCoordsAnyway(useRow, useCol);
                if (bx == null) return;
                if (!(bx.Child is TextBox2))
                    bx = goRight(useRow, bx.Column);
                if (bx == null) return;
                clearSelection();
                bx.Selected = true;
                bx.FocusChild();
                // Moving right puts the caret at the start of the target text; the other
                // directions put it at the end.
                bx.MoveCursorToStart();
                bx.LastIncomRow = (bx.SpanDown > 1) ? border.Row : -1;
            }
            else if (dir == Direction.Up)
            {
                if (border.Row == 0) return;
                int useCol = border.LastIncomColumn == -1 ? border.Column : border.LastIncomColumn;
                Border2 bx = getBorderByCoordsAnyway(border.Row - 1, useCol);
                if (bx == null) return;
                if (!(bx.Child is TextBox2))
                    bx = goUp(bx.Row, useCol);
                if (bx == null) return;
                clearSelection();
                bx.Selected = true;
                bx.FocusChild();
                bx.MoveCursorToEnd();
                bx.LastIncomColumn = (bx.SpanRight > 1) ? border.Column : -1;
            }
            else if (dir == Direction.Down)
            {
                if (border.Row == RowDefinitions.Count - 1) return;
                int useRow = border.Row + 1;
                // A cell spanning down continues from the row after its span.
                if (border.SpanDown > 1) useRow = border.SpanDownFull;
                int cu = border.LastIncomColumn == -1 ? border.Column : border.LastIncomColumn;
                Border2 bx = getBorderByCoordsAnyway(useRow, cu);
                if (bx == null) return;
                if (!(bx.Child is TextBox2))
                    bx = goDown(bx.Row, cu);
                if (bx == null) return;
                clearSelection();
                bx.Selected = true;
                bx.FocusChild();
                bx.MoveCursorToEnd();
                bx.LastIncomColumn = (bx.SpanRight > 1) ? border.Column : -1;
            }
        }
        /// <summary>
        /// Identifier written as the Guid attribute; CreateOwnGuid assigns a new random one.
        /// </summary>
        private string guid;
        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        public void RearrangeTabOrders()
        {
        }
        public void CreateOwnGuid()
        {
            Guid = System.Guid.NewGuid().ToString();
        }

        public void killCallback()
        {
            // After this, later edits and selection changes notify no one.
            sendOwnInfoToParent = null;
        }

        /// <summary>
        /// Cells whose origin is in row r, except the given one, which may be null.
        /// </summary>
        public Border2[] getAllBordersInRow(int r, Border2 except)
        {
            List<Border2> res = new List<Border2>();
            foreach (Border2 b in Children)
                if (b.Row == r && b != except) res.Add(b);
            return res.ToArray();
        }

        /// <summary>
        /// Extends a selection that lies in exactly one row to every cell starting in that row.
        /// Cells spanning down into that row from above are not included.
        /// </summary>
        public void selectRow()
        {
            int[] toSelect = getSelectedRowsOrColumnIndices(RowOrColumn.Row);
            if (toSelect.Length != 1) return;//если выбрано больше чем одно то возвращаем так как непонятно что выбирать

            foreach (Border2 b in Children)
                if (b.Row == toSelect[0]){
                    b.Selected = true;          
            }
        }
        /// <summary>
        /// Column counterpart of selectRow: applies only when the selection lies in exactly one
        /// column.
        /// </summary>
        public void selectColumn()
        {
            int[] toSelect = getSelectedRowsOrColumnIndices(RowOrColumn.Column);
            if (toSelect.Length != 1) return;

            foreach (Border2 b in Children)
                if (b.Column == toSelect[0])
                    b.Selected = true;
        }

        /// <summary>
        /// Each cell draws its right and bottom edges with width 1. The top edge is drawn only in
        /// row 0 and the left edge only in column 0, so neighbouring cells never draw a double
        /// line.
        /// </summary>
        public void setAllBorders()
        {
            double dl = 0;
            double dh=0;
            foreach (Border2 b in Children)
            {
                    dl = 0;dh=0;
                    if (b.Row == 0) dh = 1;
                    if (b.Column == 0) dl = 1;
                    b.BorderThickness = new Thickness(dl,dh, 1, 1);
            }
        }
        public void clearAllBorders()
        {
            foreach (Border2 b in Children)
            {
                b.BorderThickness = new Thickness(0);
            }
        }

        /// <summary>
        /// Applies engine.FormatCloner.Paste to each cell in turn.
        /// </summary>
        public void ScatterFormat()
        {
            foreach (Border2 b in Children)
            {
                engine.FormatCloner.Paste(b);
            }
        }

        /// <summary>
        /// Fixes the width of every column that contains a selected cell, then reports the change
        /// once.
        /// </summary>
        public void FixSelectedColumn()
        {
            int[] cols = getSelectedRowsOrColumnIndices(RowOrColumn.Column);
            foreach (int col in cols)
                fixOneColumn(col);           
            IsMody = true;
            sendInfoToParent();

        }

        /// <summary>
        /// Cells whose origin is in the given column; spans coming from other columns are not
        /// included.
        /// </summary>
        private Border2[] getCellsByColumnIndex(int index)
        {
            List<Border2> res = new List<Border2>();
            foreach (Border2 b in Children) if (b.Column == index)
            {
                    res.Add(b);
                }
            return res.ToArray();
        }


        /// <summary>
        /// Sets the column to a fixed pixel width equal to the widest getFacticalContentWidth among
        /// its cells plus 5. When no cell is wider than 0, the column becomes 5 pixels wide.
        /// </summary>
        private void fixOneColumn(int colIndex)
        {
            //берем наибольший бордер в колонке
            Border2[] bbs = getCellsByColumnIndex(colIndex);
            double maxc = 0;
            int maxBrdIndex = -1;
            List<string> widsl = new List<string>();
            for (int i = 0; i < bbs.Length;i++)
            {
                Border2 b = bbs[i];
                double cntWidth = b.getFacticalContentWidth; 
                widsl.Add(cntWidth.ToString());
                if (cntWidth > maxc) { 
                    maxc = cntWidth;
                    maxBrdIndex = i;
                }
            }
            ColumnDefinitions[colIndex].Width = new GridLength(maxc + 5,GridUnitType.Pixel);
        }
    }

}
