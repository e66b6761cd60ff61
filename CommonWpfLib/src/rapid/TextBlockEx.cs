/*
 * Extends the WPF TextBlock into a form cell whose Tag holds a CellInfo with its row, column,
 * selection flag and XPath binding, while each Run inside it can carry its own CellInfo, so parts
 * of one cell's text can be bound to different paths. The cell sits in a StackPanel inside a
 * Border inside a BorderEx, and several properties walk that chain to reach the enclosing BorderEx
 * or GridEx. Serialization writes a oneCell element with font attributes and an Inls child of Inl
 * entries, and fromXmlNode and setInlines read the same names back. Copy and Paste move cells
 * through the clipboard as Base64 of XML encoded with code page 1251, using either a whole-cell
 * format or an inlines-only format. An optional XML function node is kept alongside the cell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CommonLib;
using System.Xml;
using CommonLib.util;
using CommonWpfLib.utils;
using System.Windows.Media;
using System.Windows.Documents;
using System.Text;
using CommonWpfLib.rapid.undo;
using System.Drawing;

namespace CommonWpfLib.rapid {
    /// <summary>
    /// Класс непосредственно для храниени текста. Добавлены атрибуты xpath и его полный вариант для xsd-схемы
    /// Текст ячейки может быть разбит на inline-ранки с разными шрифтами
    /// </summary>
	public class TextBlockEx:TextBlock {
        /// <summary>
        /// Текст, связывающий ячейку и данные xml-документа
        /// </summary>
		public string XPath{
			// Tag must hold a CellInfo: with any other Tag the as-cast yields null and reading
			// xPath throws NullReferenceException, and the same holds for every property here that
			// reads Tag.
			get{
				return (Tag as CellInfo).xPath;
			}
		}

        /// <summary>
        /// Полный путь, идентифицирующий ячейку и данные xml-документа, для закрузка в XSD-форму
        /// </summary>
        public string XPathFull {
			get{
				return (Tag as  CellInfo).xPathFull;
			}
		}
        public bool AbsolutePath {
            get {
                CellInfo cellInfo =Tag as CellInfo;
                return cellInfo.AbsolutePath;
            }
        }
        /// <summary>
        /// True for no inlines, or for a single inline that is not a Run, has no CellInfo tag, or
        /// has a blank xPath; false for two or more inlines or for one Run bound to a path. Text
        /// content is not looked at, so a lone Run with text but no path still counts as empty.
        /// Copy and createInlinesNode branch on this.
        /// </summary>
        public bool HasOnlyOneAndEmptyInline {
            get {
                if (Inlines.Count > 1) return false;
                else if (Inlines.Count == 0) return true;
                else {
                    Inline inline = Inlines.FirstInline;
                    Run r = inline as Run;
                    if (r == null) return true;

                    CellInfo cellinfo = r.Tag as CellInfo;
                    if (cellinfo == null) return true;
                    string xp = cellinfo.xPath;
                    if (string.IsNullOrWhiteSpace(xp)) return true; // если путь не задан, то это - просто текст, по сути
                    else return false;
                }
            }
        }

        /// <summary>
        /// Element names for the inlines list and each entry in it, written by createInlinesNode
        /// and read by setInlines.
        /// </summary>
        private const string INLINES = "Inls";
        private const string INLINE = "Inl";
		#region atts for serialization
        /// <summary>
        /// Short attribute and element names of the serialized cell XML; toXmlNode,
        /// createInlinesNode and fromXmlNode must agree on them, so renaming one breaks reading XML
        /// that already uses the old name.
        /// </summary>
        private const string BORDERS = "borders";
		public const string ONE_CELL = "oneCell";
		public const string TEXT = "tx";
        public const string TYPE = "tp";
        public const string FOREGROUND = "fg";

        public const string FONT_SIZE = "sz";
        public const string FONT_STYLE = "st";
        public const string FONT_WEIGHT = "fw";
        public const string FONT_FAMILY = "ff";
        public const string TEXT_DECORATIONS = "td";

		#region thickness
		/// <summary>
		/// Child element names under the borders element, each holding one side's width in
		/// attribute w; see getBordersNode and getThicknessFromXml.
		/// </summary>
		private const string LEFT = "l";
		private const string RIGHT = "r";
		private const string TOP = "t";
		private const string BOTTOM = "b";
		private const string THICKNESS = "w";
		#endregion

		/// <summary>
		/// xp is written as a child element of each Inl, while xpf and ab are written as
		/// attributes; setCellInfoToRun reads them back the same way.
		/// </summary>
		private const string X_PATH = "xp";
		private const string X_PATHFULL = "xpf";
        private const string ABSOLUTE_PATH = "ab";

		public const string ROW = "ro";
        public const string COLUMN = "cl";
        public const string KIND = "k";

        public const string MIN_HEIGHT = "MIN_HEIGHT";

        public const string HOR_ALIGNMENT = "ha";
        private const string TEXT_ALIGNMENT = "ta";
        public const string VER_ALIGNMENT = "va";

        public const string ROW_SPAN = "rsp";
        public const string COL_SPAN = "csp";

        /// <summary>
        /// Value of the kind attribute that fromXmlNode treats as a text cell; any other value is
        /// loaded as a GridEx.
        /// </summary>
        private const string CELL_KIND =  "cell";
        public const string TABLE_KIND = "table";
        
        private const string TABLE = "table";
		public const string BORDER_EX= "borderEx";
        public const string STACK_ORIENTATION = "StackOrientation";
		#endregion

        private string xmlFunction;

		/// <summary>
		/// MinHeight and top alignment for deserialized cells come only from here, since
		/// extractTextBlock sets wrapping and background again but not these two.
		/// </summary>
		public TextBlockEx() {
			Background = VisEngine.defaultBackground;
			MinHeight = 20;
			TextWrapping =  TextWrapping.Wrap;
            VerticalAlignment = System.Windows.VerticalAlignment.Top;
        }

        /// <summary>
        /// Используется при создании табличной части
        /// </summary>
        public TextBlockEx(bool autoName):this() {
            Text = "c1";
        }

        /// <summary>
        /// Reads and writes MinHeight of the BorderEx two levels up, the same element as
        /// Grandparent, not of this TextBlock.
        /// </summary>
        public double FacticalHeight {
            get {
                return (ParentalBorder.Parent as BorderEx).MinHeight;
            }
            set {
                (ParentalBorder.Parent as BorderEx).MinHeight = value;
            }
        }
        public bool Underline {
            get {
                // Underline is reported only when the decoration description equals the name of
                // TextDecorationLocation.Underline exactly; the setter writes either that
                // decoration or the collection CommonHelper builds from none.
                string str = CommonHelper.verboseDecoration(TextDecorations); 
                return str.Equals(TextDecorationLocation.Underline.ToString());
            }
            set {
                if (value) {
                    TextDecorations = CommonHelper.createDecorationCollection(TextDecorationLocation.Underline.ToString());
                }
                else TextDecorations = CommonHelper.createDecorationCollection("none");
            }


        }
        public GridEx ParentGridEx {
            get {
                // Walks up TextBlockEx, StackPanel, Border, BorderEx, Grid, StackPanel, GridEx. If
                // the Grid or the inner StackPanel is missing, the next Parent access throws; if
                // the outermost parent is not a GridEx the result is null.
                Grid grid = Grandparent.Parent as Grid;
                StackPanel stack = grid.Parent as StackPanel;
                GridEx gridEx = stack.Parent as GridEx;
                return gridEx;
            }
        }

        public void ClearContent() {
            // Clears the path binding first, then the text; setting Text replaces all inlines with
            // one plain run.
            clearXPathValues();
            Text = "";

        }
        public void Copy() {
            // A cell without path-bound runs is copied whole under format textBlockEx; otherwise
            // only its Inls element goes under format inlines, so the per-run bindings survive.
            // Paste reads these two format names back.
            if(HasOnlyOneAndEmptyInline) {
                string str = toSerializedString();
                Clipboard.SetData("textBlockEx", str);
            }
            else {
                string str2 = getSerializedInlines();
                Clipboard.SetData("inlines", str2);
            }
            

        }
        private XmlNode extractNodeFromSerializedString(string b64string) {
            // Reverses toSerializedString and getSerializedInlines: Base64 to bytes, bytes to text
            // in code page 1251, then XML. Bad Base64 throws FormatException and bad XML throws
            // XmlException.
            string str = Encoding.GetEncoding(1251).GetString(Convert.FromBase64String(b64string));
            XmlDocument doc = new XmlDocument(); doc.LoadXml(str);
            XmlNode nodeOneCell = doc.DocumentElement;
            return nodeOneCell;
        }
        private void initPropsFromAnotherTextBlockEx(TextBlockEx tbex) {
            // Copies only path data and plain text from the other cell; font and alignment of this
            // cell stay, and setting Text replaces its inlines with one run.
            CellInfo cellInfo = this.Tag as CellInfo;
            cellInfo.xPath = tbex.XPath;
            cellInfo.xPathFull = tbex.XPathFull;
            cellInfo.AbsolutePath = tbex.AbsolutePath;
            this.Text = tbex.Text;
        }

        public bool Paste() {
            // Sources are tried in order: plain clipboard text, then the inlines format, then the
            // textBlockEx format; false is returned only when all three are blank.
            string textFromClipboard = Clipboard.GetText();
            if (string.IsNullOrWhiteSpace(textFromClipboard)) {
                textFromClipboard = Clipboard.GetData("inlines") as string;
                if (string.IsNullOrWhiteSpace(textFromClipboard)) {
                    textFromClipboard = Clipboard.GetData("textBlockEx") as string;
                    if (string.IsNullOrWhiteSpace(textFromClipboard)) {
                        return false;
                    }
                    else {
                        // Rebuilds a full cell from the XML only to copy its path data and text;
                        // toXmlNode writes no xp, xpf or ab on oneCell, so the copied path values
                        // come from the new CellInfo that fromXmlNode creates with only row,
                        // column and background set.
                        XmlNode nodeOneCell0 = extractNodeFromSerializedString(textFromClipboard);
                        TextBlockEx tb = fromXmlNode(nodeOneCell0) as TextBlockEx;
                        initPropsFromAnotherTextBlockEx(tb);
                        return true;
                    }

                }
                else {
                    XmlNode nodeOneCell0 = extractNodeFromSerializedString(textFromClipboard);
                    // Replaces the runs with the pasted ones, each with its own path; the cell's
                    // own CellInfo is left as it was, and an Inls element without Inl children
                    // changes nothing although true is still returned.
                    setInlines(this, nodeOneCell0);
                    return true;
                }
            }
            else {
                // Plain text loses any binding: path values and the XML function are cleared after
                // the text is set.
                this.Text = textFromClipboard;
                this.clearXPathValues();
                return true;
            }
        }
        private string getSerializedInlines() {
            XmlDocument doc = new XmlDocument();
            XmlNode nodeInlines = createInlinesNode(doc);
            
            // Same Base64 over code page 1251 as toSerializedString, but only the Inls element
            // rather than the whole cell.
            string str = Convert.ToBase64String(Encoding.GetEncoding(1251).GetBytes(nodeInlines.OuterXml));
            return  str;
        }
        private void clearXPathValues() {
            CellInfo cellInfo = this.Tag as CellInfo;
            cellInfo.AbsolutePath = false;
            cellInfo.xPath = null;
            cellInfo.xPathFull = null;
            // The XML function is dropped as well, so a cleared or pasted-over cell keeps no
            // function from before.
            xmlFunctionNode = null;
        }

        public StackPanel ParentalStack {
            get {
                return this.Parent as StackPanel;

            }
        }
        public BorderEx Grandparent {
            get {
                // The BorderEx holding the Border; Row, Column, FacticalHeight and ToString all
                // reach it through here.
                return ParentalBorder.Parent as BorderEx;
            }
        }
        public Border ParentalBorder {
            get {
                // This block must sit in a StackPanel inside a Border; any other parent makes the
                // chain throw or return null.
                return ((this.Parent as StackPanel).Parent as Border);
            }
        }
        /// <summary>
        /// Optional XML function kept with the cell, null meaning none; being a public field,
        /// callers can set it without SetXmlFunction.
        /// </summary>
        public XmlNode xmlFunctionNode = null;
        public bool HasXmlFunction {
            get {
                return xmlFunctionNode != null;
            }
        }
        public bool HasXPath {
            get {
                return !string.IsNullOrWhiteSpace(XPath);
            }
        }
        public void SetXmlFunction(string s) {
            // Blank or null input clears the function; anything else is parsed by
            // XmlUtils.createNodeFromString.
            if (string.IsNullOrWhiteSpace(s)) {
                xmlFunctionNode = null;
            }
            else xmlFunctionNode =  XmlUtils.createNodeFromString(s);
        }
        public XmlDocument GetXmlFunctionDocument() {
            if (!HasXmlFunction) return null;
            // Imports a deep copy into a new document as its root element, so changes to the
            // returned document leave the stored node untouched.
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.ImportNode(xmlFunctionNode, true);
            doc.AppendChild(node);
            return doc;
        }
        public string GetXmlFunctionString() {
            if (HasXmlFunction) {
                // Empty string, not null, when no function is set.
                return xmlFunctionNode.OuterXml;
            }
            else return "";
        }

        /// <summary>
        /// выделить Text-блок
        /// </summary>
        public void Select() {
            // Only marks and paints: both the enclosing Border and this block get the selected
            // background. Setting Selected to false later updates only the flag and does not
            // restore the background.
            Selected = true;
            Border br = (this.Parent as StackPanel).Parent as Border;
            br.Background = VisEngine.selectedBackground;
            Background = VisEngine.selectedBackground;
        }
        /// <summary>
        /// выделить/отменить выделение Text-блока
        /// </summary>
        public bool Selected {
            get {
                return (Tag as CellInfo).Selected;
            }
            set {
                (Tag  as CellInfo).Selected = value;
            }
        }

        public int Row {
			get {
                return (Tag as CellInfo).Row;
			}
            set {
                (Tag as CellInfo).Row = value;
                // Writes the row both to CellInfo and to the enclosing BorderEx so the two stay
                // equal; ToString prints both pairs, so a mismatch shows there.
                this.Grandparent.Row = value;
            }
		}
        public int Column {
			get {
                return (Tag as CellInfo).Column;
			}
            set {
                (Tag as CellInfo).Column = value;
                // Kept in step with the BorderEx column for the same reason as Row.
                this.Grandparent.Column = value;
            }
        }

        /// <summary>
        /// получить стиль для поля, по которому можно создать html-документ
        /// </summary>
        /// <returns></returns>
        public string GetStyleString() {
            // Builds inline CSS for HTML export from the enclosing Border and this block. WPF enum
            // names go in as they are, so TextAlignment.Left becomes text-align: Left; height is
            // the Border's MinHeight and font-size is the WPF font size taken as pixels.
            Border br = ParentalBorder;
            StringBuilder sb = new StringBuilder("");
            double w = br.MinHeight;
            sb.AppendFormat(" text-align: {0}; ", TextAlignment.ToString());
            sb.AppendFormat(" vertical-align: {0}; ", VerticalAlignment.ToString());
            sb.AppendFormat(" height: {0}px; ", br.MinHeight);

            sb.Append(getHtmlBorders(br));
            sb.AppendFormat(" font-size: {0}px; ", FontSize);
            sb.AppendFormat(" font-family: {0}; ", FontFamily.ToString());

            
            return sb.ToString();
        }

        /// <summary>
        /// Each side is written as colour, style, width, all in maroon. Example: thickness (0, 0,
        /// 1, 1) gives border-left: maroon solid 0px, border-top: maroon solid 0px, border-right:
        /// maroon solid 1px and border-bottom: maroon solid 1px.
        /// </summary>
        public static string getHtmlBorders(Border border) {
            StringBuilder sb = new StringBuilder();

            Thickness th = border.BorderThickness;
            string blackLine = "black";
            string blackLine2 = "maroon";

            string typeBorderLeftRight = blackLine2;
            string typeBorderTopBottom = blackLine2;

            sb.AppendFormat(" border-left: {0} solid {1}px; ", typeBorderLeftRight, th.Left);
            sb.AppendFormat(" border-top: {0} solid {1}px; ", typeBorderTopBottom, th.Top);



            sb.AppendFormat(" border-right: {0} solid {1}px; ", typeBorderLeftRight, th.Right);
            sb.AppendFormat(" border-bottom: {0} solid {1}px; ", typeBorderTopBottom, th.Bottom);

            return sb.ToString();

        }
        /// <summary>
        /// Zero inlines mean no difference and more than one always counts as different; only a
        /// single inline is compared with the block's own size, weight, family and foreground, and
        /// any mismatch returns true.
        /// </summary>
        public bool IsInlinesDifferent() {
            if (Inlines.Count == 0) return false;
            else if (Inlines.Count > 1) return true;
            foreach (Inline inline in Inlines) {
                if (inline.FontSize != this.FontSize) return true;
                if (inline.FontWeight != this.FontWeight) return true;
                if (inline.FontFamily != this.FontFamily) return true;
                string decorsInline = CommonHelper.verboseDecoration(inline.TextDecorations);
                string decorsText = CommonHelper.verboseDecoration(this.TextDecorations);
                if (inline.Foreground != this.Foreground) return true;
            }
            return false;

        }


        public static void setCommonAttributes(XmlElement cellElement) {
        }
        private  XmlElement createInlinesNode(XmlDocument doc) {
            
            // Yields an empty Inls element when the cell has no path-bound runs; otherwise one Inl
            // per inline with font attributes, text, shortened type name, xpf and ab, plus the xp
            // path as a child element. Non-Run inlines such as a LineBreak get empty text and
            // paths, and setInlines rebuilds an entry as a LineBreak when FontProps reports that
            // kind.
            XmlElement elInlines = doc.CreateElement(INLINES);
            
            if(!HasOnlyOneAndEmptyInline) {
                foreach (Inline inline in Inlines) {
                    Run run = inline as Run;
                    string xPathFull = "";
                    string xPath = "";
                    bool absolute = false;
                    if (run != null) {
                        CellInfo cellInfo = run.Tag as CellInfo;
                        if (cellInfo != null) {
                            xPath = cellInfo.xPath;
                            xPathFull = cellInfo.xPathFull;
                            absolute = cellInfo.AbsolutePath;
                        }
                    }
                    // absolute.ToString() writes True or False, which bool.Parse in
                    // setCellInfoToRun accepts.
                    XmlElement elInline = XmlUtils.CreateElementWithAttributes(doc, INLINE, false,
                        FONT_SIZE, inline.FontSize.ToString(),
                        FONT_WEIGHT, inline.FontWeight.ToString(),
                        FONT_FAMILY, inline.FontFamily.ToString(),
                        TEXT_DECORATIONS, CommonHelper.verboseDecoration(inline.TextDecorations),
                        TEXT, run == null ? "" : run.Text,
                        TYPE, CommonUtils.getLastSegment(inline.GetType().ToString()),

                        FOREGROUND, inline.Foreground.ToString(),
                        FONT_STYLE, inline.FontStyle.ToString(),
                        X_PATHFULL, xPathFull,
                        ABSOLUTE_PATH, absolute.ToString());
                    elInlines.AppendChild(elInline);

                    XmlElement elX_PATH = XmlUtils.CreateElementWithText(doc, X_PATH, xPath);
                    elInline.AppendChild(elX_PATH);
                }
            }
            return elInlines;
        }

        public string toSerializedString() {
            XmlDocument doc = new XmlDocument();
            XmlNode nodeCell = toXmlNode(doc);
            // Whole cell as Base64 of its oneCell XML encoded with code page 1251;
            // extractNodeFromSerializedString reverses it.
            string str = Convert.ToBase64String(Encoding.GetEncoding(1251).GetBytes(nodeCell.OuterXml));
            return str;
        }
        public XmlNode toXmlNode(XmlDocument doc) {
            // oneCell holds position, kind cell, alignment, text and font attributes, then the
            // Inls child. It carries no path attributes, borders or XML function, so path bindings
            // are kept only inside Inl entries.
            XmlElement el = doc.CreateElement(ONE_CELL);
            CellInfo cellInfo = Tag as CellInfo;

            XmlUtils.SetAttr(el, ROW, this.Row.ToString(), true);
            XmlUtils.SetAttr(el, COLUMN, this.Column.ToString(), true);
            XmlUtils.SetAttr(el, KIND,CELL_KIND, true); 

            XmlUtils.SetAttr(el, TEXT_ALIGNMENT, TextAlignment.ToString(), true);

            XmlUtils.SetAttr(el, TEXT, Text, true);
            XmlUtils.SetAttr(el, FONT_SIZE, FontSize.ToString(), true);
            XmlUtils.SetAttr(el, FONT_WEIGHT, FontWeight.ToString(), true);
            string str = CommonHelper.verboseDecoration(TextDecorations);
            XmlUtils.SetAttr(el, TEXT_DECORATIONS, str, true);
            XmlUtils.SetAttr(el, FONT_FAMILY, FontFamily.ToString(), true);
            XmlUtils.SetAttr(el, FONT_STYLE, FontStyle.ToString(), true);
            
            XmlUtils.SetAttr(el, FOREGROUND , Foreground.ToString(), true);
            
            XmlElement elInlines = createInlinesNode(doc);
            el.AppendChild(elInlines);
            return el;
        }

        private void saveXmlFunctionNode(XmlNode node) {
            // Imports a deep copy into the target's document, since a node owned by another
            // document cannot be appended directly; does nothing when no function is set.
            if (xmlFunctionNode == null) return;
            XmlNode imported = node.OwnerDocument.ImportNode(xmlFunctionNode, true);
            node.AppendChild(imported);
        }
        private static XmlNode loadXmlFunctionNode(XmlNode oneCellNode) {
            // First child element named function, or null when there is none.
            XmlNode res =  oneCellNode.SelectSingleNode("function");
            return res;
        }

        private const string XML_FUNCTION = "XmlFunctionText";

        public static Thickness getThicknessFromXml(XmlNode node) {
            // Reads widths from the l, r, t and b children of borders, attribute w, as
            // getBordersNode writes them. Both sides format and parse numbers with the current
            // culture; a missing element or attribute throws NullReferenceException.
            XmlNode nodeBorders = node.SelectSingleNode(BORDERS);
            return new Thickness {
                Left = double.Parse(nodeBorders.SelectSingleNode(LEFT).Attributes[THICKNESS].Value),
                Right = double.Parse(nodeBorders.SelectSingleNode(RIGHT).Attributes[THICKNESS].Value),
                Top = double.Parse(nodeBorders.SelectSingleNode(TOP).Attributes[THICKNESS].Value),
                Bottom = double.Parse(nodeBorders.SelectSingleNode(BOTTOM).Attributes[THICKNESS].Value)
            };
            
        }


        public static XmlElement getBordersNode(XmlDocument doc, Border brd) {
            // Example: a Border with thickness (0, 0, 1, 1) gives l and t with w 0 and r and b
            // with w 1.
            XmlElement elBorders = doc.CreateElement(BORDERS);
            XmlUtils.AddElementWithAttributes(doc, elBorders, LEFT, THICKNESS, brd.BorderThickness.Left.ToString());
            XmlUtils.AddElementWithAttributes(doc, elBorders, RIGHT, THICKNESS, brd.BorderThickness.Right.ToString());
            XmlUtils.AddElementWithAttributes(doc, elBorders, TOP, THICKNESS, brd.BorderThickness.Top.ToString());
            XmlUtils.AddElementWithAttributes(doc, elBorders, BOTTOM, THICKNESS, brd.BorderThickness.Bottom.ToString());
            return elBorders;
        }
        private static TextBlockEx extractTextBlock(CellInfo cellInfo, XmlNode nodeBorder) {
            TextBlockEx tb = new TextBlockEx();
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Background = VisEngine.defaultBackground;
            tb.Tag = cellInfo;

            // An absent ta attribute throws here, before any font value is read.
            tb.TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), nodeBorder.Attributes[TEXT_ALIGNMENT].Value);

            FontProps fp = new FontProps(nodeBorder);
            // Text is set before setInlines: when Inls has Inl entries they replace the single run
            // that Text creates, otherwise the plain Text stays.
            tb.Text = fp.Text;
            tb.Foreground = fp.Foreground;
            tb.FontSize = fp.FontSize;
            tb.FontWeight = fp.FontWeight;
            tb.FontStyle = fp.FontStyle;
            tb.TextDecorations = fp.TextDecorations;
            tb.FontFamily = fp.FontFamily;

            setInlines(tb, nodeBorder.SelectSingleNode(INLINES));
            return tb;
        }


        private static GridEx extractGridEx(CellInfo cellInfo, XmlNode nodeBorder) {
            XmlNode tableNode = nodeBorder.SelectSingleNode("table");
            GridEx gridEx = GridEx.FromXmlNode(tableNode);
            gridEx.IsMody = false; gridEx.Tag = cellInfo; // Для таблиц с автоматической вставкой строк 
            return gridEx;
           
        }


        public static FrameworkElement fromXmlNode(XmlNode nodeBorder) {
            // Reads ro, cl and k; int.Parse throws on a missing or non-numeric position. Kind cell
            // yields a TextBlockEx and any other value a GridEx, both tagged with a new CellInfo
            // holding that row, column and the default background.
            int row = int.Parse(nodeBorder.Attributes[ROW].Value);
            int column = int.Parse(nodeBorder.Attributes[COLUMN].Value);
            CellInfo cellInfo = new CellInfo();
            cellInfo.Background = VisEngine.defaultBackground;
            cellInfo.Row = row;
            cellInfo.Column = column;
            FrameworkElement fe;
            string kind = nodeBorder.Attributes[KIND].Value;
            if (kind.Equals(CELL_KIND)) fe = extractTextBlock(cellInfo, nodeBorder);
            else fe = extractGridEx(cellInfo, nodeBorder);

            return fe;
        }

        private static void setInlines(TextBlockEx tb, XmlNode inlinesNode) {
            XmlNodeList inlineNodes = inlinesNode.SelectNodes(INLINE);
            // No Inl entries leaves the current inlines untouched, so plain Text set earlier
            // survives.
            if (inlineNodes.Count == 0) return;

            tb.Inlines.Clear();
            foreach (XmlNode inlNode in inlineNodes) {
                FontProps fontProps = new FontProps(inlNode);
                
                if (fontProps.InlineKind == InlineKind.LineBreak) {
                    tb.Inlines.Add(new LineBreak());
                }
                else {
                    Run inline = new Run(fontProps.Text);
                    inline.FontFamily = fontProps.FontFamily;
                    inline.FontSize = fontProps.FontSize;
                    inline.TextDecorations = fontProps.TextDecorations;
                    inline.FontStyle = fontProps.FontStyle;
                    inline.Foreground = fontProps.Foreground;
                    inline.FontWeight = fontProps.FontWeight;
                    setCellInfoToRun(inlNode, inline);
                    object o = inline.Tag;

                    tb.Inlines.Add(inline);
                }
            }
            
        }
        /// <summary>
        /// Каждый Inline-тег является одновременно и тегом для строки
        /// </summary>
        /// <param name="inlNode"></param>
        /// <param name="run"></param>
        private static void setCellInfoToRun(XmlNode inlNode, Run run) {
            
            CellInfo cellInfo = new CellInfo();
            // ab is parsed only when non-blank, otherwise false; the xp child element may be
            // absent, giving a null path, while xpf comes from its attribute.
            string absPath = XmlUtils.ReadAttr(inlNode, ABSOLUTE_PATH, true);
            bool b = false;
            if (!string.IsNullOrWhiteSpace(absPath))
                b = bool.Parse(absPath);

            string xPathFull = XmlUtils.ReadAttr(inlNode, X_PATHFULL, true);
            XmlNode nodeXPath = inlNode.SelectSingleNode(X_PATH);
            string xPath =  nodeXPath == null ? null : nodeXPath.InnerText;

            cellInfo.xPathFull = xPathFull;
            cellInfo.xPath = xPath;
            cellInfo.AbsolutePath = b;
            
            run.Tag = cellInfo;
        }

        public void sendHeightInfoToWholeRow() {
            GridEx gr = this.ParentGridEx;
            gr.setUniformHeight( this);
        }

        public override string ToString() {
            return string.Format("TextBlockEx, r:{0}, c:{1}, bexR:{2}, bexC:{3}", Row, Column, this.Grandparent.Row, this.Grandparent.Column);
        }
    }
}
