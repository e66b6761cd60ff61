/*
 * Cells of a table editor are modelled as a control whose inner stack panel holds text blocks or
 * nested grids. The control places itself in a parent Grid through its Row and Column setters and
 * starts with one fresh text block. A mouse press picks the text block under the pointer, or else
 * the first child, as the selected one. toXmlNode writes a borderEx element with span, position,
 * height, alignment and orientation attributes, one node per stack child and a borders node taken
 * from border1. fromXmlNode builds a cell from such an element, dropping the default text block
 * before adding the parsed oneCell children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using CommonLib;

namespace CommonWpfLib.rapid
{
    /// <summary>
    /// Логика взаимодействия для borderex.xaml
    /// </summary>
    public partial class BorderEx : UserControl
    {
        /// <summary>
        /// Backing values for Row and Column. They stay -1 only until the constructor assigns them.
        /// </summary>
        int _row = -1;
        int _col = -1;

        public BorderEx(int row, int col)
        {
            InitializeComponent();
            // Row and Column are set before clearChildAndCreateNewTextBlock, so the first text
            // block's CellInfo gets the real coordinates instead of -1.
            Row = row;
            Column = col;

            BorderBrush = VisEngine.designGridColor;
            // Only the right and bottom edges are drawn. When neighbouring cells do the same, each
            // grid line appears once instead of twice.
            BorderThickness = new System.Windows.Thickness(0, 0, 1, 1);
            MinHeight = 20;
            Background = VisEngine.defaultBackground;
            stack1.Background = VisEngine.defaultBackground;

            clearChildAndCreateNewTextBlock();
        }

        private TextBlockEx selectedTextBlockEx;
        private string ownName;

        public TextBlockEx SelectedTextBlockEx
        {
            get => selectedTextBlockEx;
            set => selectedTextBlockEx = value;
        }

        /// <summary>
        /// The clicked element decides the selection. A Run yields its parent if that parent is a
        /// TextBlockEx. Otherwise the source itself is used if it is a TextBlockEx. Failing both,
        /// the first stack child is used, which gives null when that child is not a TextBlockEx or
        /// the stack is empty.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            object obj = e.OriginalSource;
            if (obj is System.Windows.Documents.Run)
            {
                SelectedTextBlockEx = (obj as System.Windows.Documents.Run)
                    .Parent as TextBlockEx;
            }
            else
            {
                SelectedTextBlockEx = obj as TextBlockEx;
                if (SelectedTextBlockEx == null)
                    SelectedTextBlockEx = getFirstChild() as TextBlockEx;
            }
        }

        public string getColspanString()
        {
            int colspan = Grid.GetColumnSpan(this);
            // A span of 1 gives an empty string, so the HTML cell gets no attribute; a span of 3
            // gives colspan='3'.
            return colspan == 1 ? "" : string.Format("colspan='{0}'", colspan);
        }

        public string getRowspanString()
        {
            int rowspan = Grid.GetRowSpan(this);
            return rowspan == 1 ? "" : string.Format("rowspan='{0}'", rowspan);
        }

        /// <summary>
        /// Builds inline CSS from border1's thickness in the fixed colour maroon. For example, a
        /// top thickness of 2 gives " border-top: maroon solid 2px; ".
        /// </summary>
        public string getBorderStyleCssString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
       
            System.Windows.Thickness th = border1.BorderThickness;
            string color4maroon = "maroon";
            string use = color4maroon;
            sb.AppendFormat(" border-left: {0} solid {1}px; ", use, th.Left);
            sb.AppendFormat(" border-left: {0} solid {1}px; ", use, th.Left);
            sb.AppendFormat(" border-top: {0} solid {1}px; ", use, th.Top);
            sb.AppendFormat(" border-right: {0} solid {1}px; ", use, th.Right);
            sb.AppendFormat(" border-bottom: {0} solid {1}px; ", use, th.Bottom);
            return sb.ToString();
        }



        public System.Windows.FrameworkElement getFirstChild()
        {
            // Returns null on an empty stack, and also when the first child is not a
            // FrameworkElement.
            return stack1.Children.Count == 0 ? null : stack1.Children[0] as System.Windows.FrameworkElement;
        }

        public System.Windows.FrameworkElement[] getAllChildren()
        {
            return getChildren(false);
        }

        public System.Windows.FrameworkElement[] getSelectedChildren()
        {
            return getChildren(true);
        }

        /// <summary>
        /// Stamps the new grid coordinates onto every child's CellInfo tag. Every child's Tag must
        /// be a CellInfo, or the cast yields null and the assignment throws.
        /// </summary>
        public void setCoordinatesToChildren(int r, int c)
        {
            System.Windows.FrameworkElement[] childs = getAllChildren();
            System.Windows.FrameworkElement el;
            foreach (System.Windows.FrameworkElement childrenItem in childs)
            {
                el = childrenItem;
                (el.Tag as CellInfo).Row = r;
                (el.Tag as CellInfo).Column = c;
            }
        }

        /// <summary>
        /// Copies the stack children into an array, keeping only those whose CellInfo.Selected is
        /// true when onlySelected is set. That filter requires every child's Tag to be a CellInfo.
        /// </summary>
        public System.Windows.FrameworkElement[] getChildren(bool onlySelected)
        {
            System.Collections.Generic.List<System.Windows.FrameworkElement> ch =
                new System.Collections.Generic.List<System.Windows.FrameworkElement>();

            foreach (System.Windows.FrameworkElement selectchild in stack1.Children)
            {
                if (onlySelected)
                {
                    if ((selectchild.Tag as rapid.CellInfo).Selected)
                        ch.Add(selectchild);
                }
                else
                {
                    ch.Add(selectchild);
                }
            }
            return ch.ToArray();
        }


        /// <summary>
        /// The setter stores the value and also writes the Grid.Row attached property, so changing
        /// Row moves the control in its parent Grid; Column works the same way.
        /// </summary>
        public int Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
                Grid.SetRow(this, value);
            }
        }

        public int Column
        {
            get
            {
                return _col;
            }
            set
            {
                _col = value;
                Grid.SetColumn(this, value);
            }
        }

        public string OwnName
        {
            get => ownName;
            set => ownName = value;
        }

        /// <summary>
        /// Returns the text block only when it is the stack's sole child. A nested grid or a second
        /// block yields null, which IsSelected relies on.
        /// </summary>
        public TextBlockEx getSingleTextBlockEx()
        {
            if (stack1.Children.Count == 1 && stack1.Children[0] is TextBlockEx)
                return stack1.Children[0] as TextBlockEx;
            return null;
        }

        /// <summary>
        /// Resets the cell to one empty TextBlockEx tagged with the current Row and Column, and
        /// takes OwnName from VisEngine.counter.
        /// </summary>
        public void clearChildAndCreateNewTextBlock()
        {
            stack1.Children.Clear();
            TextBlockEx tbex = createTextBlock(Row, Column);
            OwnName = "own_name_" + VisEngine.counter.ToString();
            stack1.Children.Add(tbex);


        }

        private TextBlockEx createTextBlock(int row, int col)
        {
            TextBlockEx tbex = new TextBlockEx(true)
            {
                Tag = new CellInfo() { Column = col, Row = row }
            };
            return tbex;
        }



        public void Replace(Border brd)
        {
        }

        public void SetStackAlignment(VerticalAlignment va)
        {
            stack1.VerticalAlignment = va;
        }

        /// <summary>
        /// Blank input keeps the current orientation. Any other text must name an Orientation
        /// member, such as Horizontal or Vertical, or Enum.Parse throws.
        /// </summary>
        public void SetStackOrientation(string or)
        {
            if (string.IsNullOrWhiteSpace(or)) return;
            var o = ((Orientation)Enum.Parse(typeof(Orientation), or));
            stack1.Orientation = o;
        }

        /// <summary>
        /// csp, rsp, MIN_HEIGHT and va are read straight from Attributes, so a missing one throws
        /// NullReferenceException, and text that is not a number makes Parse throw.
        /// StackOrientation is read with the extra true flag, and SetStackOrientation ignores it
        /// when it is blank.
        /// </summary>
        public static BorderEx fromXmlNode(XmlNode borderEx)
        {
            int row = int.Parse(XmlUtils.ReadAttr(borderEx, "ro"));
            int col = int.Parse(XmlUtils.ReadAttr(borderEx, "cl"));
            int csp = int.Parse(borderEx.Attributes["csp"].Value);
            int rsp = int.Parse(borderEx.Attributes["rsp"].Value);
            double min_height = double.Parse(borderEx.Attributes["MIN_HEIGHT"].Value);
            string stackOrienation = XmlUtils.ReadAttr(borderEx, "StackOrientation", true);
            var stackAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), borderEx.Attributes["va"].Value);
            XmlNodeList childs = borderEx.SelectNodes("oneCell");

            BorderEx be = new BorderEx(row, col);
            be.SetStackOrientation(stackOrienation);
            be.SetStackAlignment(stackAlignment);
            be.MinHeight = min_height;
            Grid.SetColumnSpan(be, csp);
            Grid.SetRowSpan(be, rsp);
            // The constructor already placed the cell at row and col; these calls write the same
            // values again.
            Grid.SetColumn(be, col);
            Grid.SetRow(be, row);


            // Removes the default text block created by the constructor, so only the parsed
            // oneCell children remain, each built by TextBlockEx.fromXmlNode.
            be.KillChild();
            System.Windows.FrameworkElement fe;

            foreach (XmlNode xmlNode in childs)
            {
                fe = TextBlockEx.fromXmlNode(xmlNode);
                be.AddChild(fe);
            }

            // Thickness read from the borderEx node goes to the inner border1, not to the outer
            // grid line set in the constructor.
            Thickness th = TextBlockEx.getThicknessFromXml(borderEx);
            be.SetThickness(th);

            return be;
        }

        /// <summary>
        /// Text blocks are selected through Select and nested GridEx children through SelectAll;
        /// any other child is skipped.
        /// </summary>
        public void Select()
        {
            System.Windows.FrameworkElement[] childs = getAllChildren();
            System.Windows.FrameworkElement el;
            foreach (System.Windows.FrameworkElement child in childs)
            {
                el = child;
                if (el is TextBlockEx)
                    (el as TextBlockEx).Select();
                else if (el is GridEx)
                    (el as GridEx).SelectAll();
            }
        }

        /// <summary>
        /// True only for a cell that holds a single selected TextBlockEx. Cells with several
        /// children or a nested grid report false.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                TextBlockEx tex = getSingleTextBlockEx();
                if (tex == null)
                    return false;

                return tex.Selected;
            }
        }

        public void SetThickness(System.Windows.Thickness th)
        {
            
            // border1 is the inner border, separate from the control's own grid-line border set in
            // the constructor.
            border1.BorderThickness = new System.Windows.Thickness(th.Left, th.Top, th.Right, th.Bottom);
            border1.BorderBrush = VisEngine.defaultGridColor;
        }

       

        /// <summary>
        /// Adds another text block and forces horizontal stacking, so the added cells sit side by
        /// side.
        /// </summary>
        public void AddCell()
        {
            TextBlockEx tbex = createTextBlock(Row, Column);
            stack1.Orientation = Orientation.Horizontal;
            stack1.Children.Add(tbex);

        }

        private void AddChild(System.Windows.FrameworkElement fe)
        {
            stack1.Children.Add(fe);
        }

        /// <summary>
        /// Removes the first stack child, so the stack must not be empty.
        /// </summary>
        public void KillChild()
        {
            stack1.Children.RemoveAt(0);
        }

        /// <summary>
        /// Text blocks write their own nodes. A nested GridEx is wrapped in a oneCell element
        /// marked k='table' that carries this cell's position, spans and minimum height, with the
        /// grid's own XML inside it. The borders node from border1 is appended last.
        /// </summary>
        public XmlNode toXmlNode(System.Xml.XmlDocument doc)
        {
            XmlNode borderex = doc.CreateElement("borderEx");
            XmlUtils.SetAttr(borderex, "rsp", Grid.GetRowSpan(this).ToString(), true);
            XmlUtils.SetAttr(borderex, "csp", Grid.GetColumnSpan(this).ToString(), true);
            XmlUtils.SetAttr(borderex, "ro", Row.ToString(), true);
            XmlUtils.SetAttr(borderex, "cl", Column.ToString(), true);
            XmlUtils.SetAttr(borderex, "MIN_HEIGHT", MinHeight.ToString(), true);
            XmlUtils.SetAttr(borderex, "va", stack1.VerticalAlignment.ToString(), true);
            XmlUtils.SetAttr(borderex, "StackOrientation", stack1.Orientation.ToString(), true);

            TextBlockEx tb;
            XmlNode tbexNode;
            XmlElement gridExNode;
            XmlNode gridExtoXml;
            foreach (System.Windows.FrameworkElement child in stack1.Children)
            {
                if (child is TextBlockEx)
                {
                    tb = child as TextBlockEx;
                    tbexNode = tb.toXmlNode(doc);
                    borderex.AppendChild(tbexNode);
                }
                else if (child is GridEx)
                {
                    gridExNode = XmlUtils.CreateElementWithAttributes(doc, "oneCell", true,
                        new string[] { "ro",Row.ToString(),"cl", Column.ToString(),
                    "k", "table",
                    "rsp", Grid.GetRowSpan(this).ToString(), "csp", 
                        Grid.GetColumnSpan(this).ToString(), "MIN_HEIGHT", MinHeight.ToString() });
                    gridExtoXml = (child as GridEx).toXmlNode(doc);
                    gridExNode.AppendChild(gridExtoXml);
                    borderex.AppendChild(gridExNode);
                }
            }
            XmlNode bordersNode = TextBlockEx.getBordersNode(doc,border1);
            borderex.AppendChild(bordersNode);

            return borderex;
        }

        private void border1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            object obj = e.OriginalSource;
        }

        private void stack1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            object obj=e.OriginalSource;
        }
    }
}
