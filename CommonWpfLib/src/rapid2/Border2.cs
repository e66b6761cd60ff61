/*
 * Wraps a single child in a WPF Border that serves as one cell of a Grid2 table. The child is a
 * TextBox2 by default, but can also be a TextBlock2, a StackPanel of nested Grid2 tables, an
 * Image, a Canvas or a RichTextBoxEx. Font, text and alignment properties branch on the child's
 * type and forward to it, returning fixed defaults when the child cannot hold the value. Row,
 * column and spans live in the Grid attached properties and are shared with the parent Grid2,
 * which also receives arrow-key navigation and cell reselection. A cell round-trips through an XML
 * element (wrapped as Base64 over code page 1251 for the clipboard) and can render itself as an
 * HTML td.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.Xml;
using System.IO;
using CommonLib;
using CommonWpfLib.rapid;
using System.Windows;
using CommonWpfLib.utils;
using System.Windows.Media;
using System.Windows.Input;
using CommonWpfLib.rapid2;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;


namespace CommonWpfLib.rapid2
{
    /// <summary>
    /// A table cell whose visible content is whatever control sits in Child. Most members switch on
    /// that control's runtime type, so adding a new child kind means extending every such switch,
    /// including serialization, loading, HTML output and selection painting.
    /// </summary>
    public class Border2 : System.Windows.Controls.Border
    {
        /// <summary>
        /// Applied as MinHeight by the constructor; fromXmlNode replaces it when the saved element
        /// carries a MinHeight attribute.
        /// </summary>
        public const double MIN_HEIGHT_DEFAULT = 15;
        public const string CELL_INFO = "CELL_INFO";

        /// <summary>
        /// The strings below are XML element and attribute names. Each one written by
        /// WriteToXmlWriter is matched by name in fromXmlNode, so renaming a value breaks the
        /// loading of cells saved with the old name.
        /// </summary>
        public const string HEADER = "Hdr";
        public const string ACTUAL_WIDTH = "ActualWidth";
        public const string PAGE = "page";
        public const string PAGE_WIDTH = "PageWidth";
        public const string NAME = "Name";
        public const string CUSTOM_WIDTH = "CustomWidth";
        public const string HORIZONTAL_ALIGNMENT = "HAlign";
        public const string ROW = "row";
        public const string COLUMN = "column";
        public const string COLUMNS = "columns";
        public const string COLUMNS_COUNT = "ColumnsCount";
        public const string GUID = "Guid";
        public const string ROWS_COUNT = "RowsCount";
        public const string GRID_2 = "grid2";
        public const string SCHEMA = "Schema";


        public const string XML_SOURCE = "XmlSource";

        public const string XPATH = "XPath";

        public const string PARENT_PAGE_NAME = "ParentPageName";

        public const string XPATH_FULL = "XPathFull";

        public const string ABSOLUTE_PATH = "AbsolutePath";

        public const string BASELINE_ALIGNMENT = "BaselineAlignment";
        const string STACK_PANEL = "StackPanel";
        public const string BORDER2 = "border2";
        public const string FOREGROUND = "Foreground";
        public const string FONT_SIZE = "FontSize";
        public const string IMAGE = "Image";
        public const string CANVAS = "Canvas";
        public const string RTB = "rtb";
        public const string SRC = "Src";
        public const string REL_PATH = "RelPath";
        public const string TEXT = "Text";
        public const string FONT_STYLE = "FontStyle";
        public const string FONT_WEIGHT = "FontWeight";
        public const string FONT_FAMILY = "FontFamily";
        public const string TEXT_DECORATIONS = "TextDecoration";
        const string TEXT_ALIGNMENT = "TextAlignment";
        const string MIN_HEIGHT = "MinHeight";
        public const string VERTICAL_ALIGNMENT = "VerticalAlignment";
        const string COLUMN_SPAN = "cSpan";
        const string BRUSH_INDEX = "bi";
        public const string THICKNESS = "Thickness";
        const string PADDING = "Padd";
        const string ROW_SPAN = "rSpan";
        public const string TEXT_BLOCK2 = "TextBlock2";
        public const string INLINE = "Inline";
        public const string INLINE_KIND = "InlineKind";
        public const string RUN = "Run";
        public const string LINE_BREAK = "LineBreak";
        /// <summary>
        /// Raised with no arguments from tbex_TextChanged, once for each TextChanged on a text
        /// child that setDefDataForTextBox has wired up.
        /// </summary>
        public event TextChangeDelegate OnTextChange;

        /// <summary>
        /// Written to XML only when greater than zero. On load it is passed to
        /// engine.getBrushByIndex to pick the BorderBrush, so a missing attribute leaves the
        /// constructor's blue border in place.
        /// </summary>
        int brushIndex;
        int LastIncomColumn1;
        /// <summary>
        /// Holds the last value given to the TextAlignment setter. It is the getter's answer for
        /// children that keep no text alignment of their own (StackPanel, Canvas, Image) and for an
        /// empty Child.
        /// </summary>
        TextAlignment ownTextAlignment = TextAlignment.Left;
        public int BrushIndex { get { return brushIndex; } set { brushIndex = value; } }
        #region Конструктор
        /// <summary>
        /// Every cell starts with a TextBox2 child, including cells built by fromXmlNode, which
        /// swaps the child afterwards when the XML holds something else.
        /// </summary>
        public Border2(string text)
        {
            // createChild wires the key and text-changed handlers and sets the default look. The
            // text passed in is then cleared, so a new cell always starts empty whatever the
            // argument was.
            var tb=
            createChild(text);
            ((tb as TextBox2)).Text = "";
            this.Child = tb;          
            BorderThickness = new Thickness(0, 0, 1, 1);
            BorderBrush = Brushes.Blue;
            Background = Brushes.LightCyan;     
            // The -1 values mark both "last incoming" coordinates as unset.
            LastIncomColumn = -1;
            LastIncomRow = -1;
            this.MinHeight = MIN_HEIGHT_DEFAULT;
            // Runs after Background was set to LightCyan and replaces it: Selected = false paints
            // the border and the TextBox2 with backColor.
            clearSelection();
        }

        /// <summary>
        /// The font properties are applied after the base constructor has installed the TextBox2.
        /// The forwarding setters only act on a TextBox2 child, so they would have nothing to
        /// change before that.
        /// </summary>
        public Border2(string text, FontProps2 fp2):this(text)
        {
            setFontProps(fp2);    
        }

        /// <summary>
        /// Goes through this class's forwarding properties, so the values reach the child only when
        /// it is a TextBox2. A FontSize of 0 is ignored by the FontSize setter.
        /// </summary>
        public void setFontProps(FontProps2 f)
        {
            FontSize = f.FontSize;
            FontFamily = f.FontFamily;
            FontWeight = f.FontWeight;
            FontStyle = f.FontStyle;
            TextDecorations = f.TextDecorations;
            Foreground = f.Foreground;
        }

        #endregion




        /// <summary>
        /// Hooked to every TextBoxBase child through setDefDataForTextBox, so RichTextBoxEx edits
        /// raise OnTextChange as well.
        /// </summary>
        private void tbex_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (OnTextChange != null) OnTextChange();
        }

        /// <summary>
        /// Compares the Grid row with the parent's row count. For example, a cell in row 4 of a
        /// five-row grid is last. The cell must sit directly in a Grid2, because ParentalGrid2 is
        /// null otherwise.
        /// </summary>
        public bool IsLastRow
        {
            get { return Row == ParentalGrid2.RowDefinitions.Count - 1;}
        }

        public bool IsLastColumn
        {
            get { return Column == ParentalGrid2.ColumnDefinitions.Count - 1; }
        }

        /// <summary>
        /// Only a TextBox2 child stores a CellInfo. Any other child reads as null and silently
        /// drops assigned values, which is why TextBlock2 and HTML rendering carry their own
        /// CellInfo handling.
        /// </summary>
        public CellInfo CellInfo
        {
            get 
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).CellInfo;
                return null;
            }
            set
            {
                if (this.Child is TextBox2)
                    (this.Child as TextBox2).CellInfo = value;
            }
        }

        #region Сериализация в Base64
        /// <summary>
        /// Produces the form CopyToClipboard stores: the border's XML element encoded in code page
        /// 1251 and then wrapped in Base64.
        /// </summary>
        public string ToSerializedString()
        {
            Encoding enc = Encoding.GetEncoding(1251);
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlTextWriter writer = new XmlTextWriter(ms, enc))
                {

                    this.WriteToXmlWriter(writer);
                    // Flush pushes buffered XML into the stream before Close. ToArray still
                    // returns the bytes after the MemoryStream is closed, so the close order here
                    // does not lose data.
                    writer.Flush();
                    writer.Close();
                    ms.Close();
                    return Convert.ToBase64String(ms.ToArray());
                }

            }
        }

        /// <summary>
        /// Reverses ToSerializedString: Base64 becomes code-page-1251 text, which is parsed as XML,
        /// and the root element goes to fromXmlNode. Blank input yields null instead of throwing.
        /// Malformed Base64 or XML throws from the framework calls.
        /// </summary>
        public static Border2 FromSerializedString(string b64)
        {
            if (string.IsNullOrWhiteSpace(b64)) return null;
            Encoding enc = Encoding.GetEncoding(1251);

            string xml = enc.GetString(Convert.FromBase64String(b64));
            XmlDocument doc = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities while
            // loading.
            doc.XmlResolver = null;

            doc.LoadXml(xml);
            XmlNode node = doc.DocumentElement;
            // The root element is expected to be the border2 element written by WriteToXmlWriter;
            // fromXmlNode reads row, column and alignment attributes from it directly.
            Border2 b2 = fromXmlNode(node);

            return b2;
        }


        /// <summary>
        /// Writes one border2 element. Layout and font attributes come first and the content
        /// follows, chosen by the child type. A TextBox2 contributes plain element text, while the
        /// other children contribute a nested element that fromXmlNode recognises by its name.
        /// Attributes must precede any content because XmlTextWriter cannot add attributes after
        /// text or child elements.
        /// </summary>
        public void WriteToXmlWriter(XmlTextWriter w)
        {
            w.WriteStartElement(BORDER2);

            // The MinHeight, alignment and Thickness values are written with the current culture's
            // ToString, and fromXmlNode parses them with the current culture, so both sides must
            // run under compatible cultures.
            w.WriteAttributeString(MIN_HEIGHT, MinHeight.ToString());


            // Font attributes are taken from this border's forwarding getters. For a non-TextBox2
            // child these return fixed defaults (size 0, Normal, Arial), and those defaults are
            // what gets saved.
            FontProps2 fp2 = new FontProps2();
            CellInfo ci = this.CellInfo;
            fp2.WriteToXmlWriter(w, null, FontSize, FontStyle, FontWeight, FontFamily, TextDecorations, ci);

            w.WriteAttributeString(TEXT_ALIGNMENT, TextAlignment.ToString());
            w.WriteAttributeString(VERTICAL_ALIGNMENT, VerticalAlignmentChild.ToString());
            w.WriteAttributeString(ROW, Row.ToString());
            w.WriteAttributeString(COLUMN, Column.ToString());
            w.WriteAttributeString(ROW_SPAN, SpanDown.ToString());
            w.WriteAttributeString(COLUMN_SPAN, SpanRight.ToString());
            w.WriteAttributeString(THICKNESS, this.BorderThickness.ToString());
            w.WriteAttributeString(PADDING, this.Padding.ToString());
            // Index 0 is never written, so it reads back as "no brush index" and the constructor's
            // border brush is kept.
            if (BrushIndex > 0)
                w.WriteAttributeString(BRUSH_INDEX, BrushIndex.ToString());

            if (this.Child is TextBox2)
            {
                // Stored as a text node directly inside border2. On load, fromXmlNode detects this
                // by the first child node being Text.
                w.WriteString((this.Child as TextBox2).Text);
            }
            else if (this.Child is TextBlock2)
            {
                (this.Child as TextBlock2).writeToSerializedString(w);
            }
            else if (this.Child is StackPanel)
            {
                // Only Grid2 children of the StackPanel are written. Each nested table serializes
                // itself inside the StackPanel element.
                w.WriteStartElement(STACK_PANEL);
                foreach (var o in (this.Child as StackPanel).Children)
                {
                    if (o is Grid2)
                    {
                        Grid2 g2 = o as Grid2;
                        g2.WriteGridToXmlWriter(w);
                    }
                }

                w.WriteEndElement();


            }
            else if (this.Child is System.Windows.Controls.Image)
            {
                w.WriteStartElement(IMAGE);
                // The image source URI string goes into Src, and the Tag set by processImg (the
                // relative path) goes into RelPath only when present.
                string src = (this.Child as System.Windows.Controls.Image).Source == null ? "" : (this.Child as System.Windows.Controls.Image).Source.ToString();
                w.WriteAttributeString(SRC, src);
                string relPath = (this.Child as System.Windows.Controls.Image).Tag == null ? null : (this.Child as System.Windows.Controls.Image).Tag.ToString();
                if (relPath != null)
                    w.WriteAttributeString(REL_PATH, relPath);

                w.WriteEndElement();

            }
            else if (this.Child is System.Windows.Controls.Canvas)
            {
                // The Canvas is represented by the CanvasInfo kept in its Tag by insertCanvas.
                // That object, not the canvas, writes the XML.
                CanvasInfo ci2 = (this.Child as System.Windows.Controls.Canvas).Tag as CanvasInfo;
                ci2.WriteToXmlWriter(w);
            }

            else if (this.Child is RichTextBoxEx)
            {
                // The rich text box writes its own element, which fromXmlNode expects under the
                // rtb name.
                RichTextBoxEx rtbex = (this.Child as RichTextBoxEx);
                rtbex.write(w);
            }


            // Closes border2 after all content, for every child type.
            w.WriteEndElement();
        }
        #endregion

        #region Десериализация

        /// <summary>
        /// Shared by loading and by getTextBlock2, so TextBlock2 cells always get a left padding of
        /// 2 and none on the other sides.
        /// </summary>
        static void setSpecialPadding(TextBlock2 tb2)
        {
            tb2.Padding = new Thickness(2, 0, 0, 0);
        }

        /// <summary>
        /// Rebuilds a cell from a border2 element. Only the first child node decides the content. A
        /// Text node goes into the default TextBox2, and an element swaps the child according to
        /// its name. An unknown element name leaves the empty TextBox2 in place. Attributes are
        /// applied afterwards so that alignment and font values reach the final child.
        /// </summary>
        public static Border2 fromXmlNode(XmlNode borderNode)
        {
            // Starts from the default TextBox2 cell, so a border2 with no child nodes loads as an
            // empty text cell.
            Border2 bo2 = new Border2("");
                                          
            // ChildNodes[0] is null when the element is empty, which the following check handles.
            XmlNode child = borderNode.ChildNodes[0];
            if (child != null)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    // Each grid2 element under StackPanel is loaded and appended. The first
                    // AddTable replaces the default TextBox2 with a new StackPanel.
                    if (child.Name.Equals(STACK_PANEL))
                    {
                        foreach (XmlNode n in child.SelectNodes(GRID_2))
                        {
                            Grid2 gr = CommonWpfLib.rapid2.Grid2.fromXmlNode(n);
                            bo2.AddTable(gr);

                        }
                    }
                    else if (child.Name.Equals(TEXT_BLOCK2))
                    {
                        TextBlock2 tb2 = TextBlock2.fromXmlNode(child);
                        setSpecialPadding(tb2);
                        bo2.Child=tb2;

                    }
                    else if (child.Name.Equals(IMAGE))
                    {
                        // An empty or blank Src skips InsertPicture, so the cell remains an empty
                        // text cell.
                        string src = CommonLib.XmlUtils.ReadAttr(child, SRC);
                        string relPath = CommonLib.XmlUtils.ReadAttr(child, REL_PATH, true);
                        if (!string.IsNullOrWhiteSpace(src))
                            bo2.InsertPicture(src, relPath);
                    }
                    else if (child.Name.Equals(CANVAS))
                    {
                        // The CanvasInfo rebuilds the canvas and is then stored in the canvas Tag
                        // by insertCanvas, ready for the next save.
                        CanvasInfo ci = CanvasInfo.fromXmlNode(child);
                        System.Windows.Controls.Canvas can = ci.getCanvas();
                        bo2.insertCanvas(can, ci);
                    }
                    else if (child.Name.Equals(RTB))
                    {
                        RichTextBoxEx rtb = RichTextBoxEx.fromXmlNode(child);
                         bo2.Child = rtb;
                    }
                }
                else if (child.NodeType == XmlNodeType.Text)
                {
                    // Uses InnerText of the whole border element, so all text under it is taken,
                    // not only the first text node.
                    string s = borderNode.InnerText;
                    bo2.Text = s;

                }
            }
            // Reapplies zero padding and border, bottom alignment and the default background to
            // whichever TextBoxBase child is now in place, the default TextBox2 or a loaded
            // RichTextBoxEx.
            if (bo2.IsChildTextBoxBase)
            {
                bo2.setDefDataForTextBox(bo2.Child as System.Windows.Controls.Primitives.TextBoxBase);
            }

            // MinHeight is optional. Row and column below are parsed without a fallback, so they
            // must be present and numeric.
            string minHeightS = CommonLib.XmlUtils.ReadAttr(borderNode, MIN_HEIGHT);
            if (!string.IsNullOrWhiteSpace(minHeightS)) bo2.MinHeight = double.Parse(minHeightS);
            // The values are kept in locals and applied as Grid attached properties only at the
            // end, after all other attributes.
            int row = int.Parse(CommonLib.XmlUtils.ReadAttr(borderNode, ROW));
            int col = int.Parse(CommonLib.XmlUtils.ReadAttr(borderNode, COLUMN));

            
            // Spans are applied only when ReadAttr returns a non-null value, so the Grid defaults
            // are kept otherwise.
            string colSpan = CommonLib.XmlUtils.ReadAttr(borderNode, COLUMN_SPAN, true);
            string rowSpan = CommonLib.XmlUtils.ReadAttr(borderNode, ROW_SPAN, true);
            

            if (colSpan != null)
                bo2.SpanRight = int.Parse(colSpan);
            if (rowSpan != null)
                bo2.SpanDown = int.Parse(rowSpan);

            // The names written by ToString are parsed back with Enum.Parse. The TextAlignment
            // setter also centres or aligns Image, Canvas and StackPanel children, and updates
            // ownTextAlignment.
            bo2.TextAlignment = (System.Windows.TextAlignment)Enum.Parse(typeof(TextAlignment), CommonLib.XmlUtils.ReadAttr(borderNode, TEXT_ALIGNMENT));
            bo2.VerticalAlignmentChild = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), CommonLib.XmlUtils.ReadAttr(borderNode, VERTICAL_ALIGNMENT));
            // Thickness and padding go through ParseAndSetThickness and are applied only when the
            // attribute is non-blank.
            string s1 = CommonLib.XmlUtils.ReadAttr(borderNode, THICKNESS);
            if (!string.IsNullOrWhiteSpace(s1))
            {
                Thickness t = ParseAndSetThickness(s1);
                bo2.BorderThickness = t;
            }
            s1 = CommonLib.XmlUtils.ReadAttr(borderNode, PADDING);
            if (!string.IsNullOrWhiteSpace(s1))
            {
                Thickness t = ParseAndSetThickness(s1);
                bo2.Padding = t;
            }
            // A brush index switches BorderBrush to the engine's brush for that index. Without it,
            // the constructor's blue border remains.
            string bi = CommonLib.XmlUtils.ReadAttr(borderNode, BRUSH_INDEX, true);
            if (!string.IsNullOrWhiteSpace(bi))
            {
                bo2.BrushIndex = int.Parse(bi);
                bo2.BorderBrush = engine.getBrushByIndex(bo2.BrushIndex);
            }
            // Font values travel through the forwarding setters, so they take effect only when the
            // child is still a TextBox2.
            FontProps2 fp = new FontProps2();
            fp.LoadPropsFromXmlNode(borderNode);
            bo2.FontSize = fp.FontSize;
            bo2.FontWeight = fp.FontWeight;
            bo2.FontStyle = fp.FontStyle;
            bo2.FontFamily = fp.FontFamily;
            bo2.TextDecorations = fp.TextDecorations;
            // Thick is cleared on the loaded CellInfo before it is assigned. The assignment itself
            // is kept only by a TextBox2 child.
            fp.CellInfo.Thick = null;
            bo2.CellInfo = fp.CellInfo;        

            // Grid placement is set last, from the row and column read earlier.
            Grid.SetRow(bo2, row);
            Grid.SetColumn(bo2, col);

            return bo2;


        }
        /// <summary>
        /// True for TextBox2 and RichTextBoxEx children alike, since both derive from TextBoxBase.
        /// </summary>
        public bool IsChildTextBoxBase
        {
            get
            {
                return this.Child != null && this.Child is System.Windows.Controls.Primitives.TextBoxBase;

            }

        }

        /// <summary>
        /// Splits on commas and expects at least four numbers in the order left, top, right,
        /// bottom. For example, "0,0,1,1" gives a right and bottom line of 1. Fewer than four parts
        /// throw IndexOutOfRangeException, and each part goes through double.Parse in the current
        /// culture.
        /// </summary>
        public static Thickness ParseAndSetThickness(string s)
        {
            string[] sArr = s.Split(new char[] { ',' });
            Thickness t = new Thickness()
            {
                Left = double.Parse(sArr[0]),
                Top = double.Parse(sArr[1]),
                Right = double.Parse(sArr[2]),
                Bottom = double.Parse(sArr[3]),

            };
            return t;

        }
        #endregion


        #region Свойства передачи значений внутренним объектам (TextBox2 и TextBlock2)

        /// <summary>
        /// The getter returns 0 when the child is not a TextBox2.
        /// </summary>
        public double FontSize
        {
            get 
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).FontSize;
                return 0;
            }
            set
            {
                if (this.Child is TextBox2)
                {
                    // A zero size is ignored, so the 0 that the getter reports for non-text cells
                    // never overwrites a real size.
                    if (value == 0)
                        return;
                    TextBox2 tbex = this.Child as TextBox2;
                    double oldVal = tbex.FontSize;
                    tbex.FontSize = value;
                    if (oldVal != value)
                        sendInfoToGrandmother();
                }

            }
        }

        /// <summary>
        /// Returns null unless the child is a TextBlock2.
        /// </summary>
        public TextBlock2 ChildTextBlock2
        {
            get { return this.Child is TextBlock2 ? this.Child as TextBlock2 : null; }
        }

        /// <summary>
        /// TextBox2 text passes through. A RichTextBoxEx child throws in both the getter and the
        /// setter, and other children read as null and ignore assignments.
        /// </summary>
        public string Text
        {
            get 
            {
                if (this.Child is TextBox2)
                {
                    return (this.Child as TextBox2).Text;
                }
                else if (this.Child is RichTextBoxEx)
                {
                    // Callers that may hold a rich text child must avoid this property.
                    // getHtmlContent reads the document through a TextRange instead.
                    throw new Exception("не задана ветка Border2.Text.get для ричтекстбокса");
                }
                else return null;
            }
            // Only a TextBox2 stores the value; for the other child types the assignment has no
            // effect.
            set
            {
                if (this.Child is TextBox2)
                {
                    TextBox2 tbex = (this.Child as TextBox2);
                    string oldVal = tbex.Text;
                    tbex.Text = value;

                    if (oldVal != value)
                        sendInfoToGrandmother();
                }
                else if (this.Child is RichTextBoxEx)
                {
                    throw new Exception("не задана ветка Border2.Text.set для ричтекстбокса");
                }
            }
        }

        /// <summary>
        /// As with the other font properties, only a TextBox2 child is read or written, and other
        /// children report FontStyles.Normal.
        /// </summary>
        public FontStyle FontStyle
        {
            get 
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).FontStyle;
                return FontStyles.Normal;
            }
            set
            {
                if (this.Child is TextBox2)
                {
                    TextBox2 tbex = (this.Child as TextBox2);
                    FontStyle oldVal = tbex.FontStyle;
                    tbex.FontStyle = value;
                    if (oldVal != value)
                        sendInfoToGrandmother();
                }
            }
        }

        public FontWeight FontWeight
        {
            get
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).FontWeight;
                return FontWeights.Normal;
            }
            set
            {
                if (this.Child is TextBox2)
                {
                    TextBox2 tbex = (this.Child as TextBox2);
                    FontWeight oldVal = tbex.FontWeight;
                    tbex.FontWeight = value;
                    if (oldVal != value)
                        sendInfoToGrandmother();
                }
            }
        }

        /// <summary>
        /// Non-TextBox2 children report a fresh Arial FontFamily, which getFontProps2Object and
        /// serialization then pass on.
        /// </summary>
        public FontFamily FontFamily
        {
            get
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).FontFamily;
                return new FontFamily("Arial");
            }
            set
            {
                if (this.Child is TextBox2)
                {
                    TextBox2 tbex = (this.Child as TextBox2);
                    FontFamily oldVal = tbex.FontFamily;
                    tbex.FontFamily = value;
                    if (oldVal != value)
                        sendInfoToGrandmother();
                }
            }
        }


        /// <summary>
        /// Reads from the child that owns a text alignment: the RichTextBoxEx document, the
        /// TextBox2 or the TextBlock2. For StackPanel, Canvas, Image or no child it falls back to
        /// ownTextAlignment.
        /// </summary>
        public TextAlignment TextAlignment
        {
            get
            {
                if (this.Child is RichTextBoxEx)
                    return (this.Child as RichTextBoxEx).Document.TextAlignment;
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).TextAlignment;
                else if (this.Child is TextBlock2)
                    return (this.Child as TextBlock2).TextAlignment;
                else if (this.Child is StackPanel)
                {

                    // StackPanel and Canvas keep no TextAlignment of their own, so the value
                    // stored by the setter is returned.
                    return this.ownTextAlignment;

                }
                else if (this.Child is System.Windows.Controls.Canvas)
                {
                    return this.ownTextAlignment;
                }
                return this.ownTextAlignment;
            }
            // Text children take the value directly. Layout children convert it to a
            // HorizontalAlignment through CommonHelper. The value is stored in ownTextAlignment in
            // every case, so the getter's fallback stays current.
            set
            {
                if (this.Child is RichTextBoxEx)
                {
                    RichTextBoxEx rtb = (this.Child as RichTextBoxEx);
                    FlowDocument doc = rtb.Document;
                   
                    TextAlignment oldVal = doc.TextAlignment;
                    doc.TextAlignment = value;

                    if (oldVal != value)
                        sendInfoToGrandmother();
                }
                else if (this.Child is TextBox2)
                {
                    TextBox2 tbex = (this.Child as TextBox2);
                    TextAlignment oldVal = tbex.TextAlignment;
                    tbex.TextAlignment = value;
                    if (oldVal != value)
                        sendInfoToGrandmother();

                }
                else if (this.Child is TextBlock2)
                {
                    (this.Child as TextBlock2).TextAlignment = value;
                }
                else if (this.Child is StackPanel)
                {
                    // Nested tables set to Stretch keep that setting. Only tables with a fixed
                    // alignment follow the cell's alignment.
                    HorizontalAlignment ha = this.getHorizonFromTextAlign(value);
                    foreach (Grid2 g2 in (this.Child as StackPanel).Children)
                    {
                        // Every StackPanel child is cast to Grid2 by the foreach, matching
                        // AddTable, which only adds Grid2 instances.
                        if (g2.HorizontalAlignment != System.Windows.HorizontalAlignment.Stretch)
                            g2.HorizontalAlignment = ha;
                    }
                }
                else if (this.Child is Image)
                {
                    HorizontalAlignment ha = this.getHorizonFromTextAlign(value);
                    (this.Child as Image).HorizontalAlignment = ha;
                }
                else if (this.Child is System.Windows.Controls.Canvas)
                {
                    HorizontalAlignment ha = this.getHorizonFromTextAlign(value);
                    (this.Child as System.Windows.Controls.Canvas).HorizontalAlignment = ha;
                }
                // Runs for every child type, including ones already handled above.
                ownTextAlignment = value;
            }
        }


        /// <summary>
        /// A thin wrapper over the shared mapping in CommonHelper.
        /// </summary>
        private HorizontalAlignment getHorizonFromTextAlign(TextAlignment ta)
        {
            return CommonWpfLib.utils.CommonHelper.getHorizonFromTextAlign(ta);
        }

        /// <summary>
        /// Works on the child's own VerticalAlignment, not on the Border's. A cell with no child,
        /// or with an unlisted type, reports Top and ignores assignments.
        /// </summary>
        public VerticalAlignment VerticalAlignmentChild
        {
            get 
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).VerticalAlignment;
                else if(this.Child is RichTextBoxEx
                    ||this.Child is TextBlock2 || this.Child is StackPanel || this.Child is Image 
                    || this.Child is System.Windows.Controls.Canvas )
                {
                    return (this.Child as FrameworkElement).VerticalAlignment;
                }
                
                // Reached when Child is null or of an unlisted type.
                return VerticalAlignment.Top;

            }
            set 
            {
                if (this.Child is TextBox2)
                {
                    TextBox2 tbex = (this.Child as TextBox2);
                    VerticalAlignment oldVal = tbex.VerticalAlignment;
                    tbex.VerticalAlignment = value;
                    if (oldVal != value)
                        sendInfoToGrandmother();
                }
                else if (this.Child is RichTextBoxEx || this.Child is TextBlock2 || this.Child is StackPanel
                    || this.Child is Image
                    || this.Child is System.Windows.Controls.Canvas)
                {
                    (this.Child as FrameworkElement).VerticalAlignment = value;
    
                }
            }
        }

        /// <summary>
        /// Non-TextBox2 children report a new empty collection and ignore assignments.
        /// </summary>
        public TextDecorationCollection TextDecorations
        {
            get 
            {
                if (this.Child is TextBox2)
                    return (this.Child as TextBox2).TextDecorations;
                return new TextDecorationCollection();
                        
            }
            set 
            {
                if (this.Child is TextBox2)
                    (this.Child as TextBox2).TextDecorations = value; 
            }
        }
        #endregion
        private void sendInfoToGrandmother()
        {
        }


        /// <summary>
        /// Builds the standard editable cell: default styling and the text-changed hook come from
        /// setDefDataForTextBox, arrow keys go to tbex_PreviewKeyDown, and the text is multi-line
        /// with wrapping and left alignment.
        /// </summary>
        TextBox2 createChild(string text)
        {
            TextBox2 tbex = new TextBox2();

            setDefDataForTextBox(tbex);

            // This handler lets arrow keys at the text edges move focus to neighbouring cells
            // through the parent Grid2.
            tbex.PreviewKeyDown += new KeyEventHandler(tbex_PreviewKeyDown);
            // With AcceptsReturn, Enter inserts a line break instead of being passed on.
            tbex.AcceptsReturn = true;
            tbex.Text = text;
            tbex.TextWrapping = TextWrapping.Wrap;
            tbex.TextAlignment = TextAlignment.Left;

            return tbex;
        }

        /// <summary>
        /// Shared by TextBox2 and RichTextBoxEx children. Each call subscribes tbex_TextChanged
        /// again, and it resets padding, border and background and sets vertical alignment to
        /// Bottom.
        /// </summary>
        void setDefDataForTextBox(TextBoxBase tbex)
        {
            // Each call adds another subscription to this handler.
            tbex.TextChanged += new TextChangedEventHandler(tbex_TextChanged);
            this.setTextBoxBaseDefaultBackground(tbex);
            tbex.Padding = new Thickness(0);
            tbex.BorderThickness = new Thickness(0);
            tbex.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
        }

        /// <summary>
        /// Replaces the current child with a default rich text box styled like a text cell. Unlike
        /// enchildRichTextBox, it does not attach the Loaded handler that selects the second run.
        /// </summary>
        public void createRichTextBox()
        {
            RichTextBoxEx rtb = RichTextBoxEx.getDefault();
            setDefDataForTextBox(rtb);
            this.Child = rtb;
        }


        public void addAnotherOne()
        { 
        
        
        }

        #region Выделение (Selected)
        /// <summary>
        /// Field initializers run before any constructor body, so backColor is already set when the
        /// constructor calls createChild and paints the new TextBox2.
        /// </summary>
        Brush backColor = engine.defaultBackGround;
        Brush selectedColor = Brushes.Yellow;
        /// <summary>
        /// Selection is tracked only through background brushes; no separate flag is kept.
        /// </summary>
        public bool Selected
        {
            // A reference comparison with the stored selectedColor instance, so it is true only
            // after the setter has assigned that brush.
            get { return this.Background == selectedColor; }
            set 
            {
                if (this.Child is TextBoxBase)
                {
                    TextBoxBase tb2 = this.Child as TextBoxBase;
                    setTextBoxBaseDefaultBackground(tb2, value);
                }
                else if(this.Child is TextBlock2)
                {
                    (this.Child as TextBlock2).Background = value ? selectedColor : backColor;
                }
                else if (this.Child is StackPanel)
                {
                    (this.Child as StackPanel).Background = value ? selectedColor : backColor;

                }
                // The border itself is always repainted. Image and Canvas children only show it
                // where they leave the border visible.
                Background = value ? selectedColor : backColor;

            }
        }

        /// <summary>
        /// Also used for the default, unselected background, which is why the constructor and
        /// setDefDataForTextBox call it with the flag left false.
        /// </summary>
        void setTextBoxBaseDefaultBackground(TextBoxBase tb2,bool isselect=false)
        {
                tb2.Background = isselect? selectedColor : backColor; 
        }

        /// <summary>
        /// Row, Column and both spans are Grid attached properties stored on this element, so they
        /// stay meaningful only while the parent Grid2 lays it out.
        /// </summary>
        public int Column { get { return Grid.GetColumn(this); } set { Grid.SetColumn(this, value); } }

        public int SpanRight { get { return Grid.GetColumnSpan(this); } set { Grid.SetColumnSpan(this, value); } }

        /// <summary>
        /// The first column index past the cell's right edge. For example, column 2 with a span of
        /// 3 gives 5.
        /// </summary>
        public int SpanRightFull { get { return SpanRight + Column; } }

        /// <summary>
        /// The first row index below the cell. For example, row 1 with a span of 2 gives 3.
        /// </summary>
        public int SpanDownFull { get { return SpanDown + Row; } }


        public int Row { get { return Grid.GetRow(this); } set { Grid.SetRow(this, value); } }

        public int SpanDown { get { return Grid.GetRowSpan(this); } set { Grid.SetRowSpan(this, value); } }

        /// <summary>
        /// Null whenever the border is not placed directly in a Grid2. Many members dereference it
        /// without checking.
        /// </summary>
        public Grid2 ParentalGrid2 { get { return this.Parent as Grid2; } }

        /// <summary>
        /// Collects nested tables depth-first. Each table's own subtables are added before the
        /// table itself. Children that are not StackPanels give an empty array.
        /// </summary>
        Grid2[] getSubtables()
        {
            List<Grid2> lgr = new List<Grid2>();
            if (this.Child is StackPanel)
            {
                // Assumes every StackPanel child is a Grid2, which holds for panels filled by
                // AddTable.
                foreach (Grid2 g2 in (this.Child as StackPanel).Children)
                {
                    Grid2[] grs = g2.getSubTables();
                    if (grs.Length > 0)
                        lgr.AddRange(grs);
                    lgr.Add(g2);
                }

            }
            return lgr.ToArray(); 
        }

        /// <summary>
        /// Deselects this cell and then every table nested inside it. The loop returns at the first
        /// table equal to except, so that table and any tables after it in getSubtables order keep
        /// their selection state.
        /// </summary>
        public void clearSelection(Grid2 except=null)
        {
            this.Selected = false;
            if (this.Child is StackPanel)
            {
                Grid2[] grs = this.getSubtables();
                foreach (Grid2 g2 in grs)
                {
                    if (except != null && (except == g2))
                        return;
                    g2.clearSelection(except);
                }
                return;
            }
        }

        /// <summary>
        /// Adds a nested table. The first table replaces any existing child (text, image and so on)
        /// with a new StackPanel, and later tables are appended to that same panel.
        /// </summary>
        public void AddTable(Grid2 g2)
        {
            UIElement oldChild = this.Child;
            if (oldChild is StackPanel)
            {
                (this.Child as StackPanel).Children.Add(g2);
            }
            else
            {
                // The panel is created with engine.defaultStackColor, but the Selected = false
                // call below then paints it with backColor.
                StackPanel sp1 = new StackPanel();
                sp1.Background = engine.defaultStackColor;
                sp1.Children.Add(g2);
                this.Child = sp1;
            }
            // Refreshes backgrounds for the new child layout, including the StackPanel's.
            this.Selected = false;
        }

        #endregion

        #region Color

        /// <summary>
        /// The two helpers below back Foreground and getFacticalContentWidth.
        /// </summary>
        bool ChildIsTextBox2
        { 
            get{ return this.Child is TextBox2 ;}
        }

        TextBox2 ChildAsTextBox2
        {
            get { return this.Child as TextBox2 ; }
        }

        /// <summary>
        /// Non-TextBox2 children report black and ignore assignments.
        /// </summary>
        public Brush Foreground
        {
            get 
            {
                if (ChildIsTextBox2)
                    return ChildAsTextBox2.Foreground;
                return Brushes.Black;
            }
            set
            {
                if (ChildIsTextBox2)
                    ChildAsTextBox2.Foreground = value;
                
            }
        }

        /// <summary>
        /// Snapshots the current font settings through the forwarding getters. For a non-TextBox2
        /// cell this gives the fixed defaults those getters return.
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
                Foreground = Foreground,
            };
        }
        #endregion
        #region Операции с TextBox и TextBlock
        /// <summary>
        /// For a TextBox2 cell, builds a new read-only TextBlock2 that copies text, alignment, font
        /// settings and CellInfo. The new block is returned without being installed as Child. A
        /// TextBlock2 cell returns its existing child. Any other child shows a message and returns
        /// null.
        /// </summary>
        public TextBlock2 getTextBlock2()
        {
            if (this.Child is TextBox2)
            {
                TextBlock2 tb2 = new TextBlock2();
                setSpecialPadding(tb2);

                tb2.Text = this.Text;
                tb2.Background = Brushes.Lavender ;

                // Alignment and font values are read from this cell's forwarding getters while the
                // TextBox2 is still the child, so they reflect its current state.
                tb2.TextAlignment = this.TextAlignment;
                tb2.VerticalAlignment = this.VerticalAlignmentChild;
                FontProps2 fp2 = this.getFontProps2Object();
                tb2.setFontProps(fp2, false);
                tb2.CellInfo = CellInfo;
                return tb2;
            }
            else if (this.Child is TextBlock2)
            {
                return this.Child as TextBlock2;
            }
            else
            {
                // Reports the child's type in a dialog box. Callers must handle the null result.
                DialogWpf.Tell("Операция получения TextBlock2 недопустима, если Child=" + Child.GetType().ToString());
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Backing field for LastIncomRow, which the constructor sets to -1.
        /// </summary>
        int lastIncolRow1;


        /// <summary>
        /// Renders one HTML td. A TextBox2 that has a bound xPath shows the calculated value
        /// instead of its own text; text and calculated values are HTML-encoded. An empty result is
        /// shown as "-". Spans are written only when they are greater than 1.
        /// </summary>
        public string getHtmlContent(XmlNode activeNode,Dictionary<string,object> map)
        {
            // The plain text starting point: the RichTextBoxEx document text from start to end, or
            // Text for the other children. The branches below replace it for TextBlock2, bound
            // TextBox2, StackPanel and Image children.
            string s = System.Net.WebUtility.HtmlEncode(this.Child is RichTextBoxEx
                ? new TextRange((this.Child as RichTextBoxEx).Document.ContentStart, (this.Child as RichTextBoxEx).Document.ContentEnd).Text
                : Text);
            if (this.Child is TextBlock2)
            {
                s = (this.Child as TextBlock2).getHtmlContent(activeNode,map);
            }
            else if (this.Child is TextBox2)
            {
                // A TextBox2 with no xPath keeps its encoded text. With an xPath, NodeCalculator
                // evaluates the CellInfo against activeNode and map.
                if (!string.IsNullOrWhiteSpace(CellInfo.xPath))
                {
                    s = System.Net.WebUtility.HtmlEncode(NodeCalculator.Calculate(activeNode, CellInfo,map));
                }   
            }
            else if (this.Child is StackPanel)
            {
                // Nested tables are rendered one after another, each on its own line, inside this
                // td.
                StringBuilder sb1 = new StringBuilder();
                foreach (Grid2 g2 in (this.Child as StackPanel).Children)
                {

                    string s1 = g2.getHtmlContent(activeNode,map, true);
                    sb1.AppendLine(s1);
                }
                s = sb1.ToString();
            }
            else if (this.Child is System.Windows.Controls.Image)
            {
                // The Source URI is inserted as given, without HTML encoding.
                s = string.Format("<Image src='{0}' />", (this.Child as System.Windows.Controls.Image).Source);
            }

            string counter = string.IsNullOrWhiteSpace(s) ? "-" : s;
            string rowSpan = this.SpanDown > 1 ? string.Format("rowspan='{0}'", SpanDown) : "";
            string colSpan = this.SpanRight > 1 ? string.Format("colspan='{0}'", SpanRight) : "";
            string styleString = getStyleString();
            // For example, text "A" with SpanRight 2 and SpanDown 1 gives "<td style=' border:
            // black 1px solid; ' colspan='2'  >A</td>", with the blank rowspan slot leaving an
            // extra space.
            string s1f = string.Format("<td style='{0}' {1} {2} >{3}</td>", new object[] { styleString,colSpan,rowSpan, counter });
            return s1f;
        }

        /// <summary>
        /// Always emits a 1px black border. A width is added only when the parent grid has no
        /// auto-sized columns and returns a non-blank width for this column and span.
        /// </summary>
        string getStyleString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" border: black 1px solid; ");
            if (!this.ParentalGrid2.HasAutoColumns)
            {
                string widthvalue = ParentalGrid2.getWidthValueByColumnIndex(Column,SpanRight);
                if(!string.IsNullOrWhiteSpace(widthvalue))
                    sb.AppendFormat(" width:{0}; ",widthvalue);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Climbs toward the nearest enclosing CellInfo. If the parent grid's Tag holds one, it is
        /// returned; otherwise the question is passed to that grid's own ParentalAnchor.
        /// </summary>
        public rapid.CellInfo ParentalAnchor
        {
            get
            {
                rapid.CellInfo ci=ParentalGrid2.Tag as rapid.CellInfo; 
                if (ci == null) return ParentalGrid2.ParentalAnchor;
                    return ci;
            }
        }

        /// <summary>
        /// Stores the Base64 form under the custom clipboard format "border2". FromSerializedString
        /// turns that string back into a cell.
        /// </summary>
        public void CopyToClipboard()
        {
            string s = ToSerializedString();
            Clipboard.SetData(Border2.BORDER2, s);
        }

        #region InsertPicture
        /// <summary>
        /// The CanvasInfo in Tag is what serialization and getContentInfo later read, so a canvas
        /// inserted here must come with its info object. The canvas is then centred both ways.
        /// </summary>
        public void insertCanvas(System.Windows.Controls.Canvas ca,CanvasInfo ci)
        {
            this.Child = ca;
            (this.Child as System.Windows.Controls.Canvas).Tag= ci;
            setVerHorAlign();
        }

        /// <summary>
        /// Builds an Image cell with Stretch.None. The bitmap is loaded only if the file exists at
        /// the path left after dropping the first eight characters of filename, while the full
        /// filename is what goes into the Uri. When no file is found, the Image has no source. A
        /// filename shorter than eight characters makes Substring throw.
        /// </summary>
        public void InsertPicture(string filename, string relPath)
        {
            Image img = new Image();
            string fnf=filename.Substring(8);
            if(File.Exists(fnf))
                processImg(img, filename, relPath);
            img.Stretch = Stretch.None;
            setVerHorAlign();
            this.Child = img;
        }
        /// <summary>
        /// Centring goes through the forwarding properties, so it affects whichever child is
        /// current at the time of the call.
        /// </summary>
        private void setVerHorAlign()
        {
            this.TextAlignment = TextAlignment.Center;
            this.VerticalAlignmentChild = VerticalAlignment.Center;
        }


        /// <summary>
        /// Loads the bitmap from the URI and keeps relPath in the Image Tag, which WriteToXmlWriter
        /// saves as RelPath.
        /// </summary>
        private void processImg(Image img, string filename, string relPath)
        {
            Uri u = new Uri(filename);
            BitmapImage i = new BitmapImage(u);
            img.Tag = relPath;
            img.Source = (ImageSource)i;
        }

        /// <summary>
        /// Reloads the picture in place. A non-image cell only gets a warning dialog.
        /// </summary>
        public void updatePicUrl(string filename, string relPath)
        {
            if((this.Child is Image))
            {
                processImg(this.Child as Image, filename, relPath);
            }
            else
            {
                DialogWpf.Tell("В ячейке содержится НЕ картинка!");
            }
        }
        #endregion

        /// <summary>
        /// Clears text, text-block and image cells by replacing the child with an empty TextBox2.
        /// StackPanel, Canvas and RichTextBoxEx children are left untouched.
        /// </summary>
        public void Delete()
        {
            if (this.Child is TextBox2)
            {
                createNewTextBox("");
            }
            else if (this.Child is TextBlock2)
            {
                createNewTextBox("");
            }
            else if (this.Child is Image)
            {
                createNewTextBox("");
            }

        }

        /// <summary>
        /// Installs a fresh TextBox2, applies the parent grid's font settings, asks the grid to
        /// select this cell and focuses the new box. The cell must sit directly in a Grid2.
        /// </summary>
        public TextBox2 createNewTextBox(string s)
        {
                TextBox2 tb2 = createChild(s);
                this.Child = tb2;
                // Fonts come from the parent grid, not from the replaced child, so a cleared cell
                // takes the table's defaults.
                FontProps2 fp2 = ParentalGrid2.getFontProps2Object();
                setFontProps(fp2);
                // The grid is told to select this cell by its current Grid coordinates before the
                // new box takes focus.
                this.ParentalGrid2.selectCellByCoords(Row, Column);
                tb2.Focus();

                return tb2;
        }

        /// <summary>
        /// Only TextBox2 cells are highlighted and focused; other cells are left unchanged.
        /// </summary>
        public void Activate()
        {
            if (this.Child is TextBox2)
            {
                this.Selected = true;
                (this.Child as TextBox2).Focus();
            }
        }

        /// <summary>
        /// Focuses the TextBox2 child; other child types are ignored.
        /// </summary>
        public void FocusChild()
        {
            if (this.Child is TextBox2)
            {
                (this.Child as TextBox2).Focus();
            }
             
        }

        /// <summary>
        /// Puts the caret before the first character of a TextBox2 child.
        /// </summary>
        public void MoveCursorToStart()
        {
            if (this.Child is TextBox2)
            {
                (this.Child as TextBox2).CaretIndex = 0;
            }
        }

        public void MoveCursorToEnd()
        {
            if (this.Child is TextBox2)
            {
                TextBox2 tb2=(this.Child as TextBox2);
                tb2.CaretIndex = tb2.Text.Length+1;
            }
        }

        /// <summary>
        /// Left and Right leave the cell only when the caret is at the matching edge. For example,
        /// with text "abc" and the caret at 3, Right moves to the next cell, while at caret 1 it
        /// moves the caret. Up and Down always move between cells, even in wrapped multi-line text.
        /// Marking the event handled keeps the TextBox from acting on the key too.
        /// </summary>
        private void tbex_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            TextBox2 tbex = sender as TextBox2;
            // The caret check keeps normal left-arrow editing inside the text until the caret
            // reaches position 0.
            if (e.Key == Key.Left && tbex.CaretIndex == 0)
            {
                ParentalGrid2.Move(Direction.Left, this);
                e.Handled = true;
            }
            else if (e.Key == Key.Right && tbex.CaretIndex == tbex.Text.Length)
            {
                ParentalGrid2.Move(Direction.Righ, this);
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                // Up and Down are always taken over, so the caret never moves between lines of a
                // wrapped text with these keys.
                ParentalGrid2.Move(Direction.Up, this);
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                ParentalGrid2.Move(Direction.Down, this);
                e.Handled = true;
            }
        }



        /// <summary>
        /// -1 marks cells whose child is not a TextBox2.
        /// </summary>
        public int getTabIndex()
        { 
            if(this.Child is TextBox2)
                return (this.Child as TextBox2).TabIndex;
            return -1;

        }

        /// <summary>
        /// Both "last incoming" coordinates start at -1 from the constructor and are plain stored
        /// values.
        /// </summary>
        public int LastIncomRow
        {
            get { return lastIncolRow1; }
            set { lastIncolRow1 = value; }
        }



        public int LastIncomColumn
        {
            get
            {
                return LastIncomColumn1;
            }
            set
            {
                LastIncomColumn1 = value;
            }
        }

        /// <summary>
        /// Uses the TextBox2's laid-out height, which is 0 before layout. Other children return -1.
        /// </summary>
        public double findMinHeight()
        {
            if(this.Child is TextBox2)
                return (this.Child as TextBox2).ActualHeight;
            return -1;
        }

        /// <summary>
        /// Applies one minimum height to this cell and to the borders the parent grid returns for
        /// the same row.
        /// </summary>
        public void setHeightToBrothers(string s)
        {
            try
            {
                // Parsing happens before any change, so bad input leaves every height as it was
                // and only shows the exception text in a dialog.
                double val = double.Parse(s);
                this.MinHeight = val;
                Border2[] brs = this.ParentalGrid2.getAllBordersInRow(this.Row,this);
                foreach (Border2 br in brs)
                {
                    br.MinHeight = val;
                }
            }
            catch (Exception e)
            {
                DialogWpf.Tell(e.ToString());
            }
        }

        /// <summary>
        /// Returns the live children collection of the StackPanel, so changes made through it
        /// affect the cell directly. Returns null for any other child.
        /// </summary>
        public UIElementCollection ChildrenGrids
        {
            get
            {
                if (!(this.Child is StackPanel))
                    return null;
                return (this.Child as StackPanel).Children;
            }
        }

        /// <summary>
        /// True only for a TextBox2 with zero-length text; whitespace counts as content.
        /// </summary>
        public bool IsEmptyTextBox
        {
            get
            {
                if ((this.Child is TextBox2) && (this.Child as TextBox2).Text.Length==0)
                    return true;
                return false;
            }
        }

        public bool IsChildTextBlock2
        {
            get { return this.Child is TextBlock2; }
        }

        /// <summary>
        /// Removes one nested table. When only one table is left, the whole StackPanel is replaced
        /// by an empty TextBox2, without checking that g2 is that table.
        /// </summary>
        public void DeleteChildTable(Grid2 g2)
        {
            if (!(this.Child is StackPanel))
                return;
            StackPanel sp = this.Child as StackPanel;
            if (sp.Children.Count == 1)
            {
                createNewTextBox("");
            }
            else
                sp.Children.Remove(g2);
        }

        /// <summary>
        /// Estimates the content width per child type: measured text for TextBox2, the TextBlock2's
        /// own total, the laid-out width for Image and the set Width for Canvas. Other children
        /// report 1.
        /// </summary>
        public double getFacticalContentWidth
        {
            get
            {
                if (this.ChildIsTextBox2)
                {
                    // Measures the whole text on one line with the box's font, ignoring wrapping.
                    return CommonWpfLib.utils.CommonHelper.getTextSize(this.ChildAsTextBox2.Text, this.ChildAsTextBox2.FontFamily, this.ChildAsTextBox2.FontSize).Width;
                }
                else if (this.Child is TextBlock2)
                {
                    return (this.Child as TextBlock2).SummaryTextsWides;
                }
                else if (this.Child is Image)
                {
                    return (this.Child as Image).ActualWidth;
                }
                else if (this.Child is System.Windows.Controls.Canvas)
                {
                    return (this.Child as System.Windows.Controls.Canvas).Width;
                }
                return 1;
            }
        }

        /// <summary>
        /// True only when all four padding sides are exactly 0.
        /// </summary>
        public bool PaddingEmpty
        {
            get
            {
                return this.Padding.Left == 0 && this.Padding.Right == 0 && this.Padding.Top == 0 && this.Padding.Bottom == 0;
            }
        }

        /// <summary>
        /// Canvas cells report their CanvasInfo status. Any other child gets a message naming its
        /// type.
        /// </summary>
        public string getContentInfo()
        {
            if (this.Child is System.Windows.Controls.Canvas)
            {
                System.Windows.Controls.Canvas ca= this.Child as System.Windows.Controls.Canvas;
                CanvasInfo ci = ca.Tag as CanvasInfo;
                return ci.getStatusInfo();
            }
            return string.Format("для типа {0} информер не определен", this.Child.GetType().ToString());
        }

        /// <summary>
        /// Installs an existing rich text box and waits for its document to load before styling,
        /// focusing and selecting it.
        /// </summary>
        public void enchildRichTextBox(RichTextBoxEx rtb)
        {
            setDefDataForTextBox(rtb);
            this.Child = rtb;

            rtb.Document.Loaded += new RoutedEventHandler(Document_Loaded);
        }

        /// <summary>
        /// Runs once: after the document has loaded it sets a left page padding of 2, reapplies
        /// text-box defaults, focuses the box, selects the second run and marks the cell selected,
        /// then removes itself from Loaded.
        /// </summary>
        private void Document_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as FlowDocument).PagePadding = new Thickness(2, 0, 0, 0);
            setDefDataForTextBox(this.Child as RichTextBoxEx);
            (this.Child as RichTextBoxEx).Focus();
            selectSecond();
            Selected = true;
            (sender as FlowDocument).Loaded -= Document_Loaded;
        }

        /// <summary>
        /// Selects the whole content of the RichTextBoxEx's secondRun. An offset of 0 keeps each
        /// pointer at the run's start and end. The child must be a RichTextBoxEx.
        /// </summary>
        public void selectSecond()
        {
            Run r = (this.Child as RichTextBoxEx).secondRun;
            TextPointer st = r.ContentStart.GetPositionAtOffset(0);
            TextPointer end = r.ContentEnd.GetPositionAtOffset(0);
            (this.Child as RichTextBoxEx).Selection.Select(st, end);

        }
        /// <summary>
        /// Removes the document's page padding entirely. The child must be a RichTextBoxEx.
        /// </summary>
        public void killPadding()
        {
            RichTextBoxEx rtb = this.Child as RichTextBoxEx;
            rtb.Document.PagePadding = new Thickness(0);
        }

        /// <summary>
        /// Same selection as selectSecond.
        /// </summary>
        public void selectRtb()
        {
            this.selectSecond();
        }
    }
}
