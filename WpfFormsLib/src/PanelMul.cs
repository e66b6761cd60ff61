/*
 * Implements a bordered WPF panel that holds a Grid of form fields (TextBox1, DatePicker1 and
 * other IEditableAtrib controls) and nested PanelMul panels. Most queries walk the content through
 * processElements, which passes each element returned by CommonHelper.getAllChild to a callback.
 * They then search by Id, TagName or Ref, fill values from XML attributes, or collect values into
 * maps. Cloning keeps the content as XAML bytes in xamlInitial, which comes from
 * createXamlInitial, createXamlInitialFromMap or setXamlInitial, or is rebuilt from the grid node
 * given to setGridNode. The Excluded flag sets the coloring and read-only state of the fields and
 * nested panels, and the selected flag together with TagName sets the border color.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml;
using CommonLib;
using CommonWpfLib.utils;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;
using WpfFormsLib.classes.fake;


namespace WpfFormsLib
{
    /// <summary>
    /// this class is Panel for placing TextBoxes, CheckBoxes, Labels etc in arbitrary position on your canvas
    /// </summary>
    public class PanelMul : System.Windows.Controls.Border, ITagablePanel, IElement
    {
        /// <summary>
        /// Applied as the padding in the constructor and again on every IsSelectable assignment, so
        /// the panel padding stays zero.
        /// </summary>
        public const double PADDING_VALUE = 0.0;

        private Brush brInactive = Brushes.LightGray;
        private Brush brActive = Brushes.Red;
        /// <summary>
        /// Red, green and blue component used by getLightGrey, giving the grey background of
        /// excluded cells.
        /// </summary>
        private const byte gr = 225;

        private bool brd1;
        private bool selectable;
        private bool isWhiteAlways;
        private string tagName;
        private bool pass;
        /// <summary>
        /// Duration of the last XamlWriter.Save call in getXaml; overwritten on every
        /// serialization.
        /// </summary>
        public TimeSpan span;
        private bool excl;
        Encoding enc1251 = Encoding.GetEncoding(1251);
        /// <summary>
        /// Serialized XAML of the panel content used for cloning; stays null until
        /// createXamlInitial, createXamlInitialFromMap or setXamlInitial fills it, and
        /// getXamlBase64 returns null while it is null.
        /// </summary>
        private byte[] xamlInitial = null;
        /// <summary>
        /// Thickness assigned to BorderThickness in the constructor; Bordered replaces the value
        /// held here later.
        /// </summary>
        Thickness th1 = new Thickness(2);
        /// <summary>
        /// Set by highlight; refreshBorder reads it to choose between a red and a white border.
        /// </summary>
        bool selected = false;
        /// <summary>
        /// XML node of the grid this panel was built from; set by setGridNode and required by
        /// getXamlInitial.
        /// </summary>
        private XmlNode nodeGrid;
        /// <summary>
        /// Panels registered with addChildRefPanel, sorted and returned by getRefPanelsChild,
        /// emptied by clearChildPanels.
        /// </summary>
        List<PanelMul> listPanelsRefChild = new List<PanelMul>();
        /// <summary>
        /// Attributes registered with addChildAttrib and returned by getChildRefAtribs; cleared
        /// together with the panel list.
        /// </summary>
        List<ITagableAttrib> listAtribRefChild = new List<ITagableAttrib>();
        /// <summary>
        /// Id-to-panel lookup, rebuilt by updatePanelsMapId and read by getPanelFromIdMap.
        /// </summary>
        public Dictionary<string, PanelMul> mapPanelsId = new Dictionary<string, PanelMul>();

        string hdrAdd = null;
        bool autoActive;
        /// <summary>
        /// Kept as text; ZIndexInt parses it for ordering.
        /// </summary>
        string zIndex;

        public bool AutoActive
        {
            get { return autoActive; }
            set { autoActive = value; }
        }
        string styleName;

        /// <summary>
        /// Setting TagName here runs refreshBorder, and because selected is still false, the
        /// non-empty tag name gives a white border of thickness 2.
        /// </summary>
        public PanelMul()
        {
            IsClonable = true;

            this.Padding = new Thickness(PADDING_VALUE);
            this.BorderBrush = Brushes.Transparent;
            this.BorderThickness = th1;
            this.TagName = "tag1";
            this.Pass = false;

            // Registered with handledEventsToo set to true, so OnPanelClick fires on the tunneling
            // preview even when a child control marks the mouse-down as handled.
            this.AddHandler(System.Windows.UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler(PanelMul_MouseDown), true);
        }

        /// <summary>
        /// Used by ToString: reports the grid node name and the length of its outer XML, or NULL
        /// when no node was set.
        /// </summary>
        private string getNodeGridInfo()
        {
            if (nodeGrid == null)
                return "nodeGrid: NULL";
            else
                return string.Format("nodeGrid: {0} ({1})", nodeGrid.Name, nodeGrid.OuterXml.Length);
        }

        public string ZIndex
        {
            get { return zIndex; }
            set { zIndex = value; }
        }

        public string StyleName
        {
            get { return styleName; }
            set { styleName = value; }
        }

        /// <summary>
        /// Raised from PanelMul_MouseDown with this panel as the argument.
        /// </summary>
        public event Action<PanelMul> OnPanelClick;

        private void PanelMul_MouseDown(object sender, MouseButtonEventArgs e)
        {
            object s = e.Source;

            object os = e.OriginalSource;

            if (this.OnPanelClick != null)
            {
                this.OnPanelClick(this);
            }
        }

        Thickness margin1;

        /// <summary>
        /// Only stored; unlike Margin2 it does not change the element layout.
        /// </summary>
        public Thickness Margin1
        {
            get { return margin1; }
            set { margin1 = value; }
        }

        /// <summary>
        /// Passes through to the Border Margin, so setting it moves the panel.
        /// </summary>
        public Thickness Margin2
        {
            get
            {
                return base.Margin;
            }
            set
            {
                base.Margin = value;
            }
        }

        #region "Border"

        /// <summary>
        /// Stores the flag, puts thickness 0 into th1 when true and 1 when false, then recolors the
        /// border through refreshBorder.
        /// </summary>
        public bool Bordered
        {
            get
            {
                return brd1;
            }
            set
            {
                brd1 = value;
                if (brd1)
                {
                    th1 = new Thickness(0);
                    refreshBorder();
                }
                else
                {
                    th1 = new Thickness(1);
                    refreshBorder();
                }
            }
        }

        bool invisible;

        public bool Invisible
        {
            get { return invisible; }
            set { invisible = value; }
        }
        #endregion

        string partName;

        public string PartName
        {
            get { return partName; }
            set { partName = value; }
        }

        bool passHalf;

        public bool PassHalf
        {
            get { return passHalf; }
            set { passHalf = value; }
        }


        bool isDeletable;

        public bool IsDeletable
        {
            get { return isDeletable; }
            set { isDeletable = value; }
        }
        string id1;

        /// <summary>
        /// 15.02.2016 (006) 
        /// </summary>
        public string Id1
        {
            get { return id1; }
            set { id1 = value; }
        }

        /// <summary>
        /// 15.02.2016 (006) 
        /// </summary>
        public bool IsMainPanel { get; set; }

        /// <summary>
        /// pri create / change 25.02.2016 (010)
        /// </summary>
        /// <param name="disact"></param>
        private void setExcludedIconOnTabIfWeArePage(bool disact)
        {
            // The chain is read by position: index 1 must be a Grid, index 2 a ScrollViewer and
            // index 3 a TabItem, so at least four entries are needed before any index is read.
            List<object> ls = CommonHelper.getParentalsChain(this, true);
            if (ls.Count > 3)
            {
                object uBottom = ls[1];

                object uParent = ls[2];

                if (uBottom is Grid
                    && uParent is ScrollViewer
                    && ls[3] is TabItem)
                {
                    //значит страница работы с ТЕКСТОМ!!!!
                    TabItem ti = ls[3] as TabItem;
                    // Passes the exclusion flag to the tab, so the tab reflects this panel's
                    // state.
                    FormProcGeneric.setActivityToTab(ti, disact);
                }
            }
        }

        /// <summary>
        /// Changes which background getNormal returns. Setting it resets Padding but does not
        /// repaint, so the new color shows only on the next highlight, refreshBorder or exclusion
        /// change.
        /// </summary>
        public bool IsSelectable
        {
            get
            {
                return selectable;
            }
            set
            {
                selectable = value;
                this.Padding = new Thickness(PADDING_VALUE);
            }
        }

        string xsdPath;

        public string XsdPath
        {
            get { return xsdPath; }
            set { xsdPath = value; }
        }

        public bool IsWhiteAlways
        {
            get { return isWhiteAlways; }
            set { isWhiteAlways = value; }
        }

        /// <summary>
        /// the button placed in the second column of the inner grid
        /// </summary>
        public Button findButton()
        {
            // Expects Child to be a Grid. Returns the first child placed in column 1, or null when
            // that child is not a Button or no child sits in column 1.
            Grid g = this.Child as Grid;
            foreach (UIElement u in g.Children)
            {
                if (Grid.GetColumn(u) == 1)
                    return u as Button;
            }
            return null;
        }

        public override string ToString()
        {
            // The child count reported is the size of the reference-panel list, not of the visual
            // children.
            return string.Format("{0}, Id: {1}, Guid1: {2}, TagName: {3}, Childs: {4}, {5}",
                this.GetType().Name, Id, Guid1, TagName, listPanelsRefChild.Count, getNodeGridInfo());
        }

        bool required;

        public bool Required
        {
            get { return required; }
            set { required = value; }
        }

        /// <summary>
        /// Every assignment calls refreshBorder, so clearing the tag name switches the border to
        /// the brush from getNormal.
        /// </summary>
        public string TagName
        {
            get
            {
                return tagName;
            }
            set
            {
                tagName = value;
                refreshBorder();
            }
        }

        /// <summary>
        /// An empty or whitespace TagName gives the getNormal brush (grey, light cyan or
        /// transparent); otherwise the border is red when selected and white when not.
        /// </summary>
        public void refreshBorder()
        {
            if (string.IsNullOrWhiteSpace(TagName))
            {
                this.BorderBrush = getNormal();
            }
            else
            {
                this.BorderBrush = selected ? Brushes.Red : Brushes.White;
            }
        }

        bool isClonable;

        public bool IsClonable
        {
            get { return isClonable; }
            set { isClonable = value; }
        }

        public bool Pass
        {
            get { return pass; }
            set { pass = value; }
        }

        string numLblName;

        public string NumLblName
        {
            get { return numLblName; }
            set { numLblName = value; }
        }

        string numPrefix;

        public string NumPrefix
        {
            get { return numPrefix; }
            set { numPrefix = value; }
        }

        /// <summary>
        /// writes the number of the panel into the label marked by NumLblName
        /// </summary>
        public void updateNumber()
        {
            // A null label name means there is no number label, so nothing is written.
            if (NumLblName == null)
                return;

            List<UIElement> ls = CommonHelper.getAllChild(this, false);
            foreach (UIElement u in ls)
            {
                TextBlock1 lbl = u as TextBlock1;
                if (lbl != null && lbl.LblName == NumLblName)
                {
                    string prefix = "";
                    if (NumPrefix != null)
                        prefix = NumPrefix;
                    // Number is zero-based and shown plus one: with NumPrefix "p" and Number 2,
                    // every matching TextBlock1 gets "p3"; a null prefix yields just "3".
                    lbl.Text = prefix + (Number + 1).ToString();
                }
            }
        }

        int number;

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public bool NameRefExists
        {
            get { return !string.IsNullOrWhiteSpace(NameRef); }
        }

        /// <summary>
        /// True when Ref holds non-whitespace text.
        /// </summary>
        public bool RefExists
        {
            get { return !string.IsNullOrWhiteSpace(Ref); }
        }

        string guid1;

        public string Guid1
        {
            get { return guid1; }
            set { guid1 = value; }
        }

        int indexInParent;

        public int IndexInParent
        {
            get { return indexInParent; }
            set { indexInParent = value; }
        }

        public string IndexFull
        {
            // Joins Id1 and IndexInParent with an underscore: Id1 "A" and index 2 give "A_2", and
            // a null Id1 gives "_2".
            get { return Id1 + "_" + IndexInParent.ToString(); }
        }

        string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        string autoCloneId;

        public string AutoCloneId
        {
            get { return autoCloneId; }
            set { autoCloneId = value; }
        }

        string refValue;

        public string Ref
        {
            get { return refValue; }
            set { refValue = value; }
        }

        string nameRef;

        public string NameRef
        {
            get { return nameRef; }
            set { nameRef = value; }
        }

        #region "Cloning"

        /// <summary>
        /// Serializes this.Child after clearing the barcode images inside it.
        /// </summary>
        public byte[] getXamlFull()
        {
            byte[] res = getXaml(this.Child);
            return res;
        }

        public string getXamlInitialString()
        {
            // Decodes xamlInitial as UTF-8 text, so xamlInitial must already be set.
            byte[] by = xamlInitial.ToArray();
            return Encoding.UTF8.GetString(by);
        }

        public void setXamlInitial(byte[] barr)
        {
            xamlInitial = barr;
        }

        /// <summary>
        /// builds a new panel from the grid node and returns the xaml of its content
        /// </summary>
        public byte[] getXamlInitial(FormProcGeneric proc)
        {
            // Rebuilds the content from nodeGrid rather than from the live controls. The fake for
            // the node name is loaded from the stored XML and turned into a fresh PanelMul through
            // GridSplittered2.getElement, and that new panel's Child is serialized. setGridNode
            // must have been called first, and the fake must be a GridSplittered2 that yields a
            // PanelMul.
            IFake fake = engineEdit.getIFake(nodeGrid.Name);
            fake.initFromXml(nodeGrid);
            GridSplittered2 gs = fake as GridSplittered2;
            PanelMul pm = gs.getElement(proc) as PanelMul;
            byte[] res = getXaml(pm, pm.Child);
            return res;
        }

        public void createXamlInitialFromMap(Dictionary<string, string> map1)
        {
            // Guid1 is the key into a map of base64 strings in the format getXamlBase64 produces.
            // A missing key throws KeyNotFoundException, and invalid base64 throws
            // FormatException.
            string s = map1[Guid1];
            xamlInitial = Convert.FromBase64String(s);
        }

        public void createXamlInitial()
        {
            // Without content there is nothing to clone, so the call throws instead of storing
            // empty XAML.
            if (this.Child == null)
            {
                string msg = string.Format("элемент [{0}] нужен для клонирования содержимого, поместите в него что-нибудь или используйте стандартные элементы", typeof(PanelMul).Name);
                throw new Exception(msg);
            }
            xamlInitial = getXaml(this.Child);
        }

        public void processElements(Action<UIElement> act)
        {
            processElements(this, act);
        }

        public void processElements(UIElement uiBase1, Action<UIElement> act)
        {
            // Runs the action on each element CommonHelper.getAllChild returns for the given root,
            // in list order. The list is taken before the loop, so elements added by the action
            // are not visited.
            List<UIElement> ls = CommonHelper.getAllChild(uiBase1, false);
            for (int i = 0; i < ls.Count; i++)
            {
                act(ls[i]);
            }
        }

        private byte[] getXaml(UIElement ui)
        {
            // Clears barcodes under ui but always serializes this.Child.
            return getXaml(ui, this.Child);
        }

        private byte[] getXaml(UIElement ui, object Child1)
        {
            // Barcode1 sources are set to null before saving, so the saved XAML carries no barcode
            // image, and the live barcodes under ui lose theirs as well.
            processElements(ui, delegate (UIElement u)
            {
                if (u is Barcode1)
                {
                    (u as Barcode1).Source = null;
                }
            });

            MemoryStream ms = new MemoryStream();
            // Only the Save call is timed, and the result goes to the public span field.
            DateTime start = DateTime.Now;
            XamlWriter.Save(Child1, ms);
            span = DateTime.Now - start;
            ms.Position = 0;
            return ms.ToArray();
        }

        #region "Pass Half"

        public static Brush getLightGrey()
        {
            // Builds a new brush on every call, grey with all three components at 225.
            return new SolidColorBrush(Color.FromRgb(PanelMul.gr, PanelMul.gr, PanelMul.gr));
        }

        Brush brPass
        {
            get
            {
                // Background for excluded cells; a fresh brush is returned on each read.
                return getLightGrey();
            }
        }

        #endregion


        /// <summary>
        /// Is recently selected??? (by user click for example)
        /// </summary>
        public bool isSelected
        {
            get
            {
                // Compares the current border brush with brActive by reference. refreshBorder
                // assigns Brushes.Red only when TagName is non-empty, so a panel without a tag
                // name reports false even after highlight(true).
                return this.BorderBrush == brActive;
            }
        }

        /// <summary>
        /// невыделенному ставим обрамление, и фон у него не меняется
        /// выделенному обрамление не меняем, и ставим фон, чтобы было видно, что текст этой панели выделен
        /// </summary>
        /// <param name="light"></param>
        public void highlight(bool light)
        {
            // brActive is assigned first, but refreshBorder runs afterwards and sets the final
            // border. In both branches the background is reset to getNormal.
            if (light)
            {
                this.BorderBrush = brActive;
                this.Background = getNormal();
                this.selected = true;
                refreshBorder();
            }
            else
            {
                this.Background = getNormal();
                this.selected = false;
                refreshBorder();
            }
        }

        /// <summary>
        /// 26.02.2016 (018)   onlny normal or passed sells, not for all text in panels
        /// </summary>
        /// <returns></returns>
        private Brush getNormal()
        {
            // There are three outcomes: selectable and excluded gives the grey pass brush,
            // selectable and not excluded gives light cyan, and a non-selectable panel is
            // transparent.
            if (this.IsSelectable)
            {
                //второй вариант, когда
                //ЧАСТЬ ЯЧЕЕК СВЕТЛО СЕРАЯ, А ЧАСТЬ ЯЧЕЕК НОРМАЛЬНАЯ, ФОН БЕЛЫЙ,    18.05.2016 (011)
                if (this.Excluded)
                {
                    return brPass;
                }
                else
                {
                    return Brushes.LightCyan;
                }
            }
            else
            {
                //третий случай,когда панель сама по себе, без заливки
                return Brushes.Transparent;
            }
        }

        public string getXamlBase64()
        {
            // Returns null instead of throwing when no initial XAML exists; the output can be
            // passed back through createXamlInitialFromMap.
            if (xamlInitial == null)
                return null;
            string base64String = Convert.ToBase64String(xamlInitial);
            return base64String;
        }

        #endregion

        bool isExcludable;

        public bool IsExcludable
        {
            get { return isExcludable; }
            set { isExcludable = value; }
        }

        /// <summary>
        /// 18.02.2016 (003)
        /// control inner controls too
        /// </summary>
        public bool Excluded
        {
            get
            {
                return excl;
            }
            set
            {
                // Every assignment, even of the same value, runs setExclude, which repaints this
                // panel, its fields and nested panels.
                excl = value;
                setExclude();
            }
        }


        /// <summary>
        /// all sells backgroud to brpass
        /// block all editable attribs
        /// process childs also
        /// </summary>
        public void setExclude()
        {
            // Order matters. The tab icon is set first, then setExclOuter pushes this panel's
            // state down to all fields and nested panels. Last, each nested panel that is itself
            // Excluded is repainted, so it stays greyed when its parent is un-excluded.
            setExcludedIconOnTabIfWeArePage(this.Excluded);

            setExclOuter(this.Excluded);

            processElements(delegate (UIElement u)
            {
                if (u is PanelMul)
                {
                    PanelMul pp = u as PanelMul;
                    if (pp.Excluded)
                        pp.setExclude();
                }
            });
        }

        public void setExclOuter(bool excl_1)
        {
            Brush br;
            // The pass brush is used when excluded; otherwise the background falls back to
            // getNormal.
            if (excl_1)
                br = brPass;
            else
                br = getNormal();

            this.Background = br;

            processElements(this, delegate (UIElement u1)
            {
                FrameworkElement fe = u1 as FrameworkElement;

                if (fe is classes.nabivalka.IEditableAtrib)
                {
                    Control c = fe as Control;
                    // Editable fields turn grey when excluded and white when not, whatever
                    // IsSelectable says.
                    c.Background = excl_1 ? brPass : System.Windows.Media.Brushes.White;
                    if (c is TextBox1)
                    {
                        TextBox1 u1a = c as TextBox1;
                        u1a.IsReadOnly = excl_1;
                        // setAC runs only when unblocking, and before Blocked is cleared.
                        if (!excl_1)
                        {
                            u1a.setAC();
                        }
                        u1a.Blocked = excl_1;
                    }
                    if (c is DatePicker1)
                    {
                        (c as DatePicker1).IsEnabled = !excl_1;
                    }
                }

                // Nested panels get the same state through a recursive call, which repaints their
                // own background and fields.
                if (u1 is PanelMul)
                {
                    PanelMul pm = u1 as PanelMul;
                    pm.setExclOuter(excl_1);
                }
            });
        }


        #region "RefPanels"

        /// <summary>
        /// same tagname as another panels in this panel
        /// </summary>
        /// <returns></returns>
        public List<PanelMul> getRefPanelsChild(IComparer<PanelMul> comparer1)
        {
            // Sorts the stored list in place and returns that same list, so the caller sees, and
            // can change, the panel's own collection. With no comparer, panels are ordered by
            // ascending ZIndexInt. List.Sort is not stable, so panels with equal ZIndex may swap
            // places.
            if (comparer1 == null)
            {
                listPanelsRefChild.Sort(delegate (PanelMul p1, PanelMul p2)
                {
                    return p1.ZIndexInt.CompareTo(p2.ZIndexInt);
                });
            }
            else
                listPanelsRefChild.Sort(comparer1);
            return this.listPanelsRefChild;
        }

        public void addChildAttrib(ITagableAttrib a)
        {
            this.listAtribRefChild.Add(a);
        }

        public void addChildRefPanel(PanelMul p)
        {
            this.listPanelsRefChild.Add(p);
        }

        public void clearChildPanels()
        {
            // Empties both reference lists together.
            this.listPanelsRefChild.Clear();
            this.listAtribRefChild.Clear();
        }




        public void setGridNode(XmlNode nodeGrid1)
        {
            // The node is later read by getXamlInitial, getGridNode, ToString and
            // getPropsAsString.
            this.nodeGrid = nodeGrid1;
        }


        public XmlNode getGridNode()
        {
            return this.nodeGrid;
        }

        #endregion


        /// <summary>
        /// prochitat znachenie TextBoks po ego TagName
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public string findTextBoxValueByTagNameTrimmed(string tagName)
        {
            // Returns null when no TextBox1 has that tag name; otherwise the text with surrounding
            // whitespace removed.
            TextBox1 tb = findTextBoxByTagName(tagName);
            if (tb == null)
                return null;
            return tb.Text.Trim();
        }

        /// <summary>
        /// прочитать значение из текстового поля по идентификатору
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string findTextBoxValueTrimmed(string id)
        {
            TextBox1 tb = findTextBoxById(id);
            if (tb == null)
                return null;
            return tb.Text.Trim();
        }

        /// <summary>
        /// метод для поиска по уникальному идентификатору
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IEditableAtrib findAtribById(string id)
        {
            // Returns the first attribute, in traversal order, whose Id equals the argument.
            // Attributes with a null Id are skipped, so a null argument never matches.
            List<IEditableAtrib> ls = getAllAtribs();
            foreach (IEditableAtrib o in ls)
            {
                if (o.Id != null)
                    if (o.Id == id)
                        return o;
            }
            return null;
        }

        /// <summary>
        /// 18.02.2016 (004)
        /// выполняем действие только если нашли
        /// </summary>
        /// <param name="id"></param>
        /// <param name="act"></param>
        public void processAtribById(string id, Action<IEditableAtrib> act)
        {
            // The action runs at most once and is skipped silently when no attribute matches.
            IEditableAtrib t = findAtribById(id);
            if (t != null)
                act(t);
        }

        /// <summary>
        /// найти текстовое поле по его идентификатору
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TextBox1 findTextBoxById(string id)
        {
            TextBox1 tres = null;

            // Blank ids are rejected up front, so they cannot match text boxes whose Id is empty.
            if (string.IsNullOrWhiteSpace(id))
                return null;

            processElements(delegate (UIElement u)
            {
                // The traversal cannot stop early, so once a match is stored, later elements are
                // ignored and the first match wins.
                if (tres == null)
                {
                    if (u is TextBox1)
                    {
                        TextBox1 t = u as TextBox1;
                        if (t.Id == id)
                        {
                            tres = t;
                        }
                    }
                }
            });
            return tres;
        }

        /// <summary>
        /// поиск любого ELEMENT-а который поддерживает этот интерфейс по TagName
        /// </summary>
        /// <param name="tagName1"></param>
        /// <returns></returns>
        public ITagableAttrib findElementByTagName(string tagName1)
        {
            ITagableAttrib tres = null;

            // Searches any ITagableAttrib, not only editable ones, and keeps the first element
            // with an equal non-null TagName.
            processElements(delegate (UIElement u1)
            {
                if (tres == null)
                {
                    if (u1 is ITagableAttrib)
                    {
                        ITagableAttrib t3 = u1 as ITagableAttrib;
                        if (t3.TagName != null)
                        {
                            if (t3.TagName == tagName1)
                            {
                                tres = t3;
                            }
                        }
                    }
                }
            });
            return tres;
        }

        public TextBox1 findTextBoxByTagName(string tagName1)
        {
            // Uses the same first-match rule as findElementByTagName, limited to TextBox1.
            TextBox1 tres = null;
            processElements(delegate (UIElement u)
            {
                if (tres == null)
                {
                    if (u is TextBox1)
                    {
                        TextBox1 t3 = u as TextBox1;
                        if (t3.TagName != null)
                        {
                            if (t3.TagName == tagName1)
                            {
                                tres = t3;
                            }
                        }
                    }
                }
            });
            return tres;
        }

        /// <summary>
        /// children of the inner grid
        /// </summary>
        /// <returns></returns>
        public virtual IList getChildrenList()
        {
            UIElement u = this.Child;
            // Throws unless Child is a Grid; the returned list is the Grid's live Children
            // collection.
            Grid g = this.Child as Grid;
            if (g == null)
                throw new Exception("Чилдреном у PanelMul должен быть Grid!");
            return g.Children;
        }

        public List<ITagableAttrib> getChildRefAtribs()
        {
            return this.listAtribRefChild;
        }

        public int ZIndexInt
        {
            get
            {
                // Blank or non-integer text counts as 0: "7" gives 7, while "abc" or null gives 0.
                if (string.IsNullOrWhiteSpace(ZIndex))
                    return 0;
                int i;
                if (int.TryParse(ZIndex, out i))
                    return i;
                else
                    return 0;
            }
        }

        /// <summary>
        /// for automatic filling tag detection while serializing from wfPanelProc
        /// </summary>
        /// <returns></returns>
        public List<TextBox1> getNonEmptyTextBoxes()
        {
            List<TextBox1> a = new List<TextBox1>();
            this.processElements(delegate (UIElement u)
            {
                if (u is TextBox1)
                {
                    TextBox1 t = u as TextBox1;
                    // Text boxes with AC set are left out even when they hold text, and so are
                    // boxes holding only whitespace.
                    if (!t.AC)
                    {
                        if (!string.IsNullOrWhiteSpace(t.Text))
                        {
                            a.Add(t);
                        }
                    }
                }
            });
            return a;
        }

        public List<PanelMul> findSomePanels(Func<PanelMul, bool> isPanelNeed)
        {
            // Collects every PanelMul under this panel for which the predicate returns true, in
            // traversal order.
            List<PanelMul> res = new List<PanelMul>();
            this.processElements(this, delegate (UIElement u)
            {
                if (u is PanelMul)
                {
                    PanelMul p = u as PanelMul;
                    if (isPanelNeed(p))
                    {
                        res.Add(p);
                    }
                }
            });
            return res;
        }

        public PanelMul findPanelsByRef(string ref1)
        {
            List<PanelMul> ls = this.findSomePanels(delegate (PanelMul p)
             {
                 // Plain string equality, so a null ref1 matches panels whose Ref is null; the
                 // first match is returned.
                 return ref1 == p.Ref;
             });
            if (ls.Count == 0)
                return null;
            return ls[0];
        }

        public PanelMul findPanelById(string p1)
        {
            List<PanelMul> ls = this.findSomePanels(delegate (PanelMul p)
             {
                 // Panels without an Id never match, so a null argument returns null.
                 if (p.Id != null)
                     return p.Id == p1;
                 else
                     return false;
             });
            if (ls.Count == 0)
                return null;
            return ls[0];
        }

        public List<PanelMul> findPanelsById(string id)
        {
            List<PanelMul> ls = this.findSomePanels(delegate (PanelMul p)
             {
                 // Unlike findPanelById, a null id here matches every panel whose Id is null.
                 return p.Id == id;
             });
            return ls;
        }

        public List<PanelMul> findPanelsByTagName(string tag)
        {
            List<PanelMul> res = new List<PanelMul>();
            this.processElements(this, delegate (UIElement u)
            {
                if (u is PanelMul)
                {
                    PanelMul p = u as PanelMul;
                    // Blank tag names are skipped, so a blank tag argument returns an empty list.
                    if (!string.IsNullOrWhiteSpace(p.TagName))
                    {
                        if (p.TagName == tag)
                        {
                            res.Add(p);
                        }
                    }
                }
            });
            return res;
        }
        public PanelMul findPanelByTagName(string p1)
        {
            PanelMul res = null;
            this.processElements(this, delegate (UIElement u)
            {
                // Once a panel is found, the rest of the traversal does nothing, which keeps the
                // first match.
                if (res != null)
                    return;
                if (u is PanelMul)
                {
                    PanelMul pm = u as PanelMul;
                    if (!string.IsNullOrWhiteSpace(pm.TagName))
                    {
                        if (pm.TagName == p1)
                        {
                            res = pm;
                        }
                    }
                }
            });
            return res;
        }

        /// <summary>
        /// apply the action to every editable attribute
        /// </summary>
        /// <param name="act"></param>
        public void processAllAtribs(Action<ITagableAttrib> act)
        {
            // Each editable attribute found under this panel is passed to act in traversal order.
            List<IEditableAtrib> ls = this.getAllAtribs();
            for (int i = 0; i < ls.Count; i++)
            {
                act(ls[i]);
            }
        }

        private List<IEditableAtrib> getAllAtribs()
        {
            List<IEditableAtrib> a = new List<IEditableAtrib>();

            this.processElements(delegate (UIElement u)
            {
                if (u is IEditableAtrib)
                    a.Add(u as IEditableAtrib);
            });

            return a;
        }

        private void setValToITagable(ITagableAttrib t, string val)
        {
            // Only TextBox1 and DatePicker1 receive values; other ITagableAttrib types are left
            // unchanged.
            if (t is TextBox1)
                (t as TextBox1).setText(val);
            else if (t is DatePicker1)
            {
                (t as DatePicker1).setCustomValue(val);
            }
        }

        public void setValuesFromAtribsTopLevel(XmlNode n)
        {
            List<IEditableAtrib> ls = getAllAtribs();

            foreach (ITagableAttrib o in ls)
            {
                if (string.IsNullOrWhiteSpace(o.TagName))
                    continue;
                // Keeps only fields whose nearest ancestor of this panel's type is this panel, so
                // fields inside nested panels are not filled from this node.
                FrameworkElement c = CommonHelper.getFirstParentByType(o as FrameworkElement, this.GetType());
                if (c == this)
                {
                    // The XML attribute name is the field TagName; a missing attribute leaves the
                    // field as it was.
                    XmlAttribute attr = n.Attributes[o.TagName];
                    if (attr != null)
                    {
                        setValToITagable(o, attr.Value);
                    }
                }
            }
        }

        /// <summary>
        /// заполнить все атрибуты значениями и состояниями из xml узла
        /// 12.02.2016 (07)
        /// 29.02.2016 (006) // состояние исключено восстанавливается для данного узла
        /// </summary>
        /// <param name="n"></param>
        /// <param name="act"></param>
        public void setValsWithStates(XmlNode n, Action<ITagableAttrib, XmlNode> act)
        {
            List<IEditableAtrib> ls = getAllAtribs();

            foreach (ITagableAttrib o in ls)
            {
                // Each attribute is passed to the callback with the same node, and the callback
                // decides how values and states are restored.
                act(o, n);
            }

            // Runs after all callbacks, so the exclusion repaint and read-only state are applied
            // last.
            restoreExcl(n);
        }

        /// <summary>
        /// restore excluded state from the xml data node
        /// </summary>
        /// <param name="n"></param>
        public void restoreExcl(XmlNode n)
        {
            // Applies only when the node name equals this panel's TagName and the _EXCL_ attribute
            // parses as a boolean ("True" or "false", in any case). Any other value leaves
            // Excluded untouched. Assigning Excluded triggers the full repaint in setExclude.
            if (n == null)
                return;
            if (TagName != n.Name)
                return;
            //restore excluded state
            XmlAttribute a = n.Attributes["_EXCL_"];
            if (a == null)
                return;
            bool b;
            if (bool.TryParse(a.Value, out b))
            {
                Excluded = b;
            }
        }




        /// <summary>
        /// ПРОСТО ЗНАЧЕНИЯ А НЕ ЗНАЧЕНИЯ И СОСТОЯНИЯ выставить из xml атрибутов всех элементов по их тегу
        /// </summary>
        public void setValuesFromAtribs(XmlNode n)
        {
            if (n == null)
                return;
            // Walks the XML attributes rather than the fields. Each attribute name is looked up
            // with findElementByTagName, so a field in a nested panel can be filled, and each
            // value goes only to the first matching field.
            foreach (XmlAttribute attr in n.Attributes)
            {
                ITagableAttrib t = findElementByTagName(attr.Name);
                if (t != null)
                {
                    setValToITagable(t, attr.Value);
                }
            }
        }

        /// <summary>
        /// восстановить значение и состояние текстового поля из узла xml
        /// </summary>
        /// <param name="tagName1"></param>
        /// <param name="n"></param>
        public void setValueToTextBoxByTagNameFromAtr(string tagName1, XmlNode n)
        {
            string strAttrValue = XmlUtils.ReadAttr(n, tagName1);
            // Blank values are skipped, so an empty attribute never wipes existing text. When a
            // box was filled, restoreAC reads its auto-completion state from the same node.
            if (string.IsNullOrWhiteSpace(strAttrValue))
                return;
            TextBox1 tb = setValueToTextBoxByTagName(tagName1, strAttrValue);
            if (tb != null)
            {
                tb.restoreAC(n);
            }
        }



        /// <summary>
        /// 015
        /// ниже функция для установки значения в текстовое поле по его тегу
        /// </summary>
        public TextBox1 setValueToTextBoxByTagName(string tagName1, string val)
        {
            // Returns the text box it wrote to, or null when no box has that tag name.
            TextBox1 tb = findTextBoxByTagName(tagName1);
            if (tb != null)
                tb.setText(val);
            return tb;
        }

        /// <summary>
        /// установим только с выключенной автозаполнялкой !!!! только так можно установить
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public void setValueToTextBoxByIdIfAC(string id, string val)
        {
            TextBox1 t1 = findTextBoxById(id);
            // Writes only when the box supports AC and has it switched off.
            if ((t1 != null) && (t1.CanAC) && !t1.AC)
                t1.setText(val);
        }

        /// <summary>
        /// установим только с включенной автозаполнялкой!!!! 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public void setValueToTextBoxByIdWithAC(string id, string val)
        {
            TextBox1 t1 = findTextBoxById(id);
            // Writes only when AC is switched on.
            if ((t1 != null) && t1.AC)
                t1.setText(val);
        }

        /// <summary>
        /// установить значение в текстовое поле при любых случаях
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public void setValueToTextBoxById(string id, string val)
        {
            TextBox1 t1 = findTextBoxById(id);
            if (t1 != null)
                t1.setText(val);
        }

        /// <summary>
        /// 015
        /// очистить всю входную информацию!
        /// 24.08.2015 (009)
        /// </summary>
        public void clearTextBoxes()
        {
            // Calls clearValue on every editable attribute, date pickers included, not only on
            // text boxes.
            processElements(delegate (System.Windows.UIElement u)
            {
                if (u is IEditableAtrib)
                {
                    (u as IEditableAtrib).clearValue();
                }
            });
        }

        /// <summary>
        /// 06.09.2014
        /// missing or empty values count as zero
        /// sums values by ids and operators, like 5+3+7+9+0
        /// from string ars  {"5,"3","0",+","7","+","9"}               
        /// 
        /// ********
        /// calcById( entryMap1, "R011", "R012", "R013", "R014", "R015", "R016" );
        /// 
        /// 22.02.2016 (002)  jeval for solving string concatenation problem
        /// </summary>
        /// <param name="m"></param>
        /// <param name="sarr"></param>
        /// <returns></returns>
        public double calcById(Dictionary<string, string> m, params string[] sarr)
        {
            // Builds an expression string: "+" and "-" are copied, and any other item is replaced
            // by its map value, or by "0" when the key is missing or the value is blank. Example:
            // the map {R1:"5", R2:""} with items R1, +, R2, -, R3 gives "5+0-0", which JEval
            // evaluates to 5. No operator is inserted between adjacent ids, so R1, R2 produce
            // "50".
            StringBuilder sb = new StringBuilder();

            foreach (string s in sarr)
            {
                if (s == "+" || s == "-")
                    sb.Append(s);
                else
                {
                    if (m.ContainsKey(s))
                        if (!string.IsNullOrWhiteSpace(m[s]))
                            sb.Append(m[s]);
                        else
                            sb.Append("0");
                    else
                        sb.Append("0");
                }
            }
            string res = sb.ToString();

            object ss = CommonLib.Compiler.JEval.Eval(res);

            string sss = ss.ToString();

            // The evaluator result is turned into text and parsed back to a double; double.Parse
            // uses the current culture.
            double d = double.Parse(sss);

            return d;
        }


        /// <summary>
        /// построить карту полей
        /// с ключами - идентификаторами
        /// и значениями - их значениями
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> getMapAtribs()
        {
            Dictionary<string, string> m = new Dictionary<string, string>();
            List<IEditableAtrib> ltb = getAllAtribs();
            for (int i = 0; i < ltb.Count; i++)
            {
                ITagableAttrib t = ltb[i];
                // Attributes without an Id are skipped, and when several share an Id, the first
                // one met keeps its text.
                if (string.IsNullOrWhiteSpace(t.Id))
                {
                    continue;
                }
                if (!m.ContainsKey(t.Id))
                    m.Add(t.Id, t.getText());
            }
            return m;
        }

        public Dictionary<string, PanelMul> updatePanelsMapId()
        {
            // A new dictionary replaces the old one on every call. getPanelFromIdMap sees only
            // panels present at the last update, and for duplicate ids the first panel found wins.
            mapPanelsId = new Dictionary<string, PanelMul>();
            this.processElements(delegate (UIElement u)
            {
                if (u is PanelMul)
                {
                    PanelMul pm = u as PanelMul;
                    if (!string.IsNullOrWhiteSpace(pm.Id))
                        if (!mapPanelsId.ContainsKey(pm.Id))
                            mapPanelsId.Add(pm.Id, pm);
                }
            });
            return this.mapPanelsId;
        }

        public PanelMul getPanelFromIdMap(string p)
        {
            // Returns null for unknown ids instead of throwing.
            if (this.mapPanelsId.ContainsKey(p))
                return this.mapPanelsId[p];
            else
                return null;
        }

        public List<PanelMul> getChildPanels()
        {
            // Every PanelMul found under this panel, in traversal order.
            List<PanelMul> a = new List<PanelMul>();

            this.processElements(delegate (UIElement u)
            {
                if (u is PanelMul)
                {
                    PanelMul pm = u as PanelMul;
                    a.Add(pm);
                }
            });

            return a;
        }


        public string getPropsAsString()
        {
            if (nodeGrid == null)
            {
                return "nodeGrid: NULL";
            }
            else
            {
                return "nodeGrid: " + nodeGrid.Name;
            }
        }

        public void processPanels(Action<PanelMul> act)
        {
            // The list is taken before the loop, so panels added or removed by the action do not
            // change which panels are visited.
            List<PanelMul> ls = getChildPanels();
            for (int i = 0; i < ls.Count; i++)
            {
                act(ls[i]);
            }
        }

        public List<ITagableAttrib> getAtribsById(string id)
        {
            List<ITagableAttrib> ls = this.getAtribsByCondi(delegate (ITagableAttrib e)
             {
                 // Blank ids never match, so a blank argument gives an empty list.
                 return (!string.IsNullOrWhiteSpace(e.Id)) && e.Id == id;
             });
            return ls;
        }

        public List<ITagableAttrib> getAtribsByCondi(Func<ITagableAttrib, bool> isGood)
        {
            List<ITagableAttrib> ls = new List<ITagableAttrib>();

            List<IEditableAtrib> atribs = getAllAtribs();
            foreach (ITagableAttrib t in atribs)
            {
                // The predicate sees editable attributes only, in traversal order.
                if (isGood(t))
                    ls.Add(t);
            }
            return ls;
        }

        /// <summary>
        /// 22.01.2016 (029)  24.02.2016 (002)
        /// проверяем, что ни одно поле не заполнено !!! (true - all is empty)
        /// </summary>
        /// <returns></returns>
        public bool IsAllFieldsEmpty()
        {
            // Returns false at the first non-empty field; with no fields at all the result is
            // true.
            List<IEditableAtrib> ls = getAllAtribs();
            foreach (IEditableAtrib e in ls)
            {
                if (!e.IsEmpty)
                    return false;
            }
            return true;
        }

        public string getAllText()
        {
            List<IEditableAtrib> ls = getAllAtribs();
            StringBuilder sb = new StringBuilder();
            foreach (ITagableAttrib e in ls)
            {
                // Texts are joined with no separator.
                sb.Append(e.getText());
            }
            return sb.ToString();
        }

        /// <summary>
        /// 29.03.2016 (026)
        /// </summary>
        public string HeaderAdd
        {
            get { return this.hdrAdd; }
        }

        public void setHeaderAdd(string val_oktmo)
        {
            // The only way to set HeaderAdd, whose property is read-only.
            this.hdrAdd = val_oktmo;
        }

        /// <summary>
        /// 06.07.2019 (005)
        /// </summary>
        public bool IsEmptyText
        {
            get
            {
                // True when the joined text of all fields is empty or whitespace, so it also holds
                // for a panel with no fields.
                string s = this.getAllText();
                return string.IsNullOrWhiteSpace(s);
            }
        }
    }
}
