/*
 * Editor block for one form attribute: a small bordered box whose border and fill colours show its
 * state. It holds the attribute settings and can build the runtime control for them. The TagName
 * and AC setters recolour the box through setBorderColor and getInactiveBrush1; in editor mode the
 * fill is a VisualBrush that also prints a short label. writeXml and initFromXml move the common
 * interface properties to and from XML attributes by reflection. getElement copies the same
 * properties onto the control built by the subclass's getElem, then wraps that control according
 * to the block type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;
using WpfFormsLib.forms;
using WpfFormsEditor.classes;
using WpfFormsLib.classes;
using WpfFormsLib.classes.fake;
using WpfFormsLib.classes.fake.boxes;
using CommonLib.util;

namespace WpfFormsEditor.classes
{
    public abstract class AttribFakeGeneric : Border, IFakeAttrib
    {
        /// <summary>
        /// Alpha value used by the dark gray and yellow fills.
        /// </summary>
        private const byte B = 0x80;
        /// <summary>
        /// Created only in editor mode; while it is null, getInactiveBrush1 returns plain solid
        /// brushes and draws no label.
        /// </summary>
        private VisualBrush visBrush = null;
        const string TAG_NAME_ATR = "tagName";
        const string REQUIRED = "Required";

        public const string BTN_REF_TAG = "btn1_ref";
        public const string DEFAULT_ATTR_NAME = "attr1";

        /// <summary>
        /// Backing field for AC; setting AC through the property also changes the border colour and
        /// the inactive fill.
        /// </summary>
        private bool ac;
        /// <summary>
        /// Visual behind visBrush: the grid takes the current fill and the text block shows the
        /// label; both stay null outside editor mode.
        /// </summary>
        private TextBlock visBrushTextBlock;
        private Grid visBrushGrid;
        private SolidColorBrush brSolidGray = new SolidColorBrush(
                  Color.FromArgb(0x80, 0x80, 0x80, 0x80));

        const byte B1 = 0x14;
        private SolidColorBrush brSolidGrayDark = new SolidColorBrush(
            Color.FromArgb(B, B1, B1, B1));

        private SolidColorBrush brSolidYellow = new SolidColorBrush(
          Color.FromArgb(B, 0xff, 0xff, 0));

        private string tagName;
        private string formula;
        private string calcMember;
        private string rowNodeName;
        private string descr;
        private bool isDup;
        private string lblName;
        private string regExpInfoText;
        private string refErrDescr;
        private string refErrTxt;
        private string refName;
        private bool invisible;
        private string refErrKod;
        private bool fullCell;
        private string restrText;
        private bool isInnerText;
        private string valueDefault;
        private string patternText;
        private string styleName;
        private bool pass;
        private string refText;
        private bool required;
        private string id;
        private bool canAC;

        /// <summary>
        /// A non-blank formula adds /F to the editor label.
        /// </summary>
        public string Formula
        {
            get
            {
                return formula;
            }

            set
            {
                formula = value;
            }
        }

        /// <summary>
        /// Each subclass returns its runtime control here; getElement copies the common properties
        /// onto it, so the control needs every one of them and must implement IElement and
        /// ITagableAttrib.
        /// </summary>
        abstract protected FrameworkElement getElem(FormProcGeneric proc);

        public AttribFakeGeneric()
        {
            if (WpfFormsLib.engineLib.isEditor) createVisBrush();
            this.BorderThickness = new Thickness(1);
            this.Width = 30;
            this.MinHeight = 15;
            this.Height = 15;

            this.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // The TagName setter calls setBorderColor; with the default name isGoodTagName is
            // false, so a new block gets a red border unless AC is set.
            this.TagName = DEFAULT_ATTR_NAME;
            setBorderColor();
        }

        /// <summary>
        /// Does nothing when createVisBrush has not run, so it has no effect outside editor mode.
        /// </summary>
        private void visBrushUpdate(Brush b, string s)
        {
            if (this.visBrushGrid == null || this.visBrushTextBlock == null) return;
            this.visBrushGrid.Background = b;
            this.visBrushTextBlock.Text = s;
        }

        /// <summary>
        /// The 1000 by 1000 grid is drawn unstretched from the top-left corner, so the block shows
        /// the grid's background as its fill and the label in its corner, clipped to the block's
        /// size.
        /// </summary>
        public void createVisBrush()
        {
            visBrush = new VisualBrush();
            visBrush.Stretch = Stretch.None;
            visBrush.AlignmentX = AlignmentX.Left;
            visBrush.AlignmentY = AlignmentY.Top;

            visBrushGrid = new Grid();
            visBrushGrid.Width = 1000;
            visBrushGrid.Height = 1000;
            visBrushTextBlock = new TextBlock();
            visBrushGrid.Children.Add(visBrushTextBlock);

            visBrush.Visual = visBrushGrid;
        }

        /// <summary>
        /// Yellow when active, otherwise the type's getInactiveBrush; outside the editor that solid
        /// brush is returned as is. In the editor the label is Id/TagName, plus /F for a non-blank
        /// Formula, then / and -&gt; when Ref is non-blank, and a TextBoxFake with Descr "1" gets
        /// parentheses: Id "7", TagName "sum", Formula "a+b", Ref "r1" gives 7/sum/F/-&gt;. The
        /// chosen brush becomes the grid background and the shared visBrush is returned.
        /// </summary>
        private Brush getInactiveBrush1(bool active)
        {
            Brush br;
            if (active)
                br = brSolidYellow;
            else
                br = getInactiveBrush();
            // Counts every fill request, in editor mode or not.
            WpfFormsLib.engineLib.brCount++;
            if (this.visBrush == null) return br;

            string s = String.Format("{0}/{1}", this.Id, TagName);
            if (!String.IsNullOrWhiteSpace(Formula)) s += "/F";

            string op = "";
            if (!String.IsNullOrWhiteSpace(Ref)) op = "->";
            s += "/" + op;
            if (this is TextBoxFake && Descr == "1")
            {
                s = "( " + s + " )";
            }

            visBrushUpdate(br, s);
            return this.visBrush;
        }



        /// <summary>
        /// ExchangeProps runs without silent, so a common property missing on the subclass control
        /// throws. After the copy, Invisible, ValueDefault, Pass and the named style are applied,
        /// and the result is then wrapped by block type.
        /// </summary>
        public System.Windows.FrameworkElement getElement(FormProcGeneric proc)
        {
            FrameworkElement fe = this.getElem(proc);
            List<string> aaa = AttribFakeGeneric.getCommonPropsAsStrings();
            ExchangeProps(aaa, fe, this);
            TextBox t;

            // Collapsed rather than Hidden, so an invisible field takes no layout space.
            if (((IElement)fe).Invisible)
                fe.Visibility = System.Windows.Visibility.Collapsed;
            if (fe is TextBox)
            {
                t = (TextBox)fe;
                // A blank default keeps whatever text the control already has.
                if (!String.IsNullOrWhiteSpace(ValueDefault))
                    t.Text = ValueDefault;
            }
            // Barcode controls always get Pass true, overriding the value copied above.
            if (fe is Barcode1)
            {
                ((ITagableAttrib)fe).Pass = true;
            }
            // Named styles apply only to fields that are not full-cell; full-cell fields are
            // stretched by setFullCellProps below.
            if (!((ITagableAttrib)fe).FullCell)
                FormProcGeneric.setStyleByName((ITagableAttrib)fe);
            FrameworkElement fe1 = fe;
            string fakeName = this.GetType().Name;



            // Exact type checks: a subclass of RefBoxFake or BarcodeFake falls through to the
            // generic branch.
            Type t1 = this.GetType();
            if (t1 == typeof(RefBoxFake))
            {

                // Column 0 is star-sized and holds the field; column 1 is auto-sized for the ...
                // button, which is tagged with BTN_REF_TAG.
                Grid g = new Grid();
                g.ColumnDefinitions.Add(new ColumnDefinition());
                g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                if (this.FullCell)
                {
                    setFullCellProps(fe1);
                }
                g.Children.Add(fe1);
                fe1.VerticalAlignment = VerticalAlignment.Center;
                Button b = new Button();
                b.Content = "...";
                b.Tag = BTN_REF_TAG;
                b.VerticalAlignment = VerticalAlignment.Center;
                b.Margin = new Thickness(0, 0, 0, 0);
                b.HorizontalAlignment = HorizontalAlignment.Stretch;
                Grid.SetColumn(b, 1);
                g.Children.Add(b);
                return g;
            }
            else if (t1 == typeof(BarcodeFake))
            {
                // The barcode sits between two black squares in a wrap panel inside a transparent
                // one-pixel border; FullCell is not applied in this branch.
                WrapPanel g = new WrapPanel();
                Canvas c1 = this.getCanvasForBlackSquare();
                g.Children.Add(c1);
                g.Children.Add(fe1);
                c1 = this.getCanvasForBlackSquare();

                g.Children.Add(c1);

                return new Border{ BorderBrush = System.Windows.Media.Brushes.Transparent, BorderThickness = new Thickness(1), Child = g };
            }
            else
            {
                if (this.FullCell)
                {
                    setFullCellProps(fe1);
                }
                // TextBoxBuhOtch supplies its own grid, which is returned in place of the text
                // box.
                if (fe1 is TextBoxBuhOtch)
                {
                    Grid g1 = ((TextBoxBuhOtch)fe1).getBuhGrid();
                    return g1;

                }
                return fe1;
            }
        }

        /// <summary>
        /// Returns the type's plain inactive brush, never the labelled editor brush.
        /// </summary>
        public Brush getBrush()
        {
            return this.getInactiveBrush();
        }

        /// <summary>
        /// Width NaN means automatic width in WPF, so Stretch can fill the cell instead of keeping
        /// a fixed width; text boxes also lose their border.
        /// </summary>
        private void setFullCellProps(FrameworkElement fe)
        {
            fe.HorizontalAlignment = HorizontalAlignment.Stretch;
            fe.Width = Double.NaN;
            if (fe is TextBox)
            {
                ((TextBox)fe).BorderBrush = Brushes.Transparent;
                ((TextBox)fe).BorderThickness = new Thickness(0);
            }
        }

        public string CalcMember
        {
            get
            {
                return calcMember;
            }

            set
            {
                calcMember = value;
            }
        }

        public string RowNodeName
        {
            get
            {
                return rowNodeName;
            }

            set
            {
                rowNodeName = value;
            }
        }

        /// <summary>
        /// The value "1" on a TextBoxFake puts the editor label in parentheses.
        /// </summary>
        public string Descr
        {
            get
            {
                return descr;
            }

            set
            {
                descr = value;
            }
        }

        public bool IsDup
        {
            get
            {
                return isDup;
            }

            set
            {
                isDup = value;
            }
        }

        public string LblName
        {
            get
            {
                return lblName;
            }

            set
            {
                lblName = value;
            }
        }

        public string regExpInfo
        {
            get
            {
                return regExpInfoText;
            }

            set
            {
                regExpInfoText = value;
            }
        }

        public string RefErrDescr
        {
            get
            {
                return refErrDescr;
            }

            set
            {
                refErrDescr = value;
            }
        }

        public string RefErrTxt
        {
            get
            {
                return refErrTxt;
            }

            set
            {
                refErrTxt = value;
            }
        }

        /// <summary>
        /// A non-blank value adds -&gt; to the editor label.
        /// </summary>
        public string Ref
        {
            get
            {
                return refName;
            }

            set
            {
                refName = value;
            }
        }

        public bool Invisible
        {
            get
            {
                return invisible;
            }

            set
            {
                invisible = value;
            }
        }

        public string RefErrKod
        {
            get
            {
                return refErrKod;
            }

            set
            {
                refErrKod = value;
            }
        }

        public bool FullCell
        {
            get
            {
                return fullCell;
            }

            set
            {
                fullCell = value;
            }
        }

        /// <summary>
        /// A black 20 by 20 square, aligned to the top, placed on each side of a barcode.
        /// </summary>
        private Canvas getCanvasForBlackSquare()
        {
            double oneCmInPx = 20;
            return new Canvas { VerticalAlignment = System.Windows.VerticalAlignment.Top, Width = oneCmInPx, Height = oneCmInPx, Background = Brushes.Black };
        }

        /// <summary>
        /// Recolours the border and resets the fill to the inactive brush; the field is set first,
        /// so both steps see the new value.
        /// </summary>
        public bool AC
        {
            get
            {
                return ac;
            }
            set
            {
                ac = value;
                setBorderColor();
                this.Background = getInactiveBrush1(false);
            }
        }

        public string restr
        {
            get
            {
                return restrText;
            }

            set
            {
                restrText = value;
            }
        }

        public bool IsInnerText
        {
            get
            {
                return isInnerText;
            }

            set
            {
                isInnerText = value;
            }
        }

        public string ValueDefault
        {
            get
            {
                return valueDefault;
            }

            set
            {
                valueDefault = value;
            }
        }

        public string pattern
        {
            get
            {
                return patternText;
            }

            set
            {
                patternText = value;
            }
        }

        public string StyleName
        {
            get
            {
                return styleName;
            }

            set
            {
                styleName = value;
            }
        }

        /// <summary>
        /// Changing the name recolours the border through isGoodTagName; the fill label is
        /// refreshed only by light or the AC setter.
        /// </summary>
        public string TagName
        {
            get
            {
                return this.tagName;
            }
            set
            {
                this.tagName = value;
                setBorderColor();

                setAdorner();
            }
        }

        public bool Pass
        {
            get
            {
                return pass;
            }

            set
            {
                pass = value;
            }
        }

        public string RefText
        {
            get
            {
                return refText;
            }

            set
            {
                refText = value;
            }
        }

        public bool Required
        {
            get
            {
                return required;
            }

            set
            {
                required = value;
            }
        }

        public string Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Writes one attribute per listed name using the value's ToString; null and blank values
        /// are skipped, but a false bool is written as "False". Each name must be a public property
        /// of o's runtime type.
        /// </summary>
        public static void writeAttribs(XmlTextWriter w, List<String> aaa, Object o)
        {
            PropertyInfo pi;
            Object v;
            foreach (string a1 in aaa)
            {
                pi = o.GetType().GetProperty(a1);
                v = pi.GetValue(o, null);
                if ((v != null) && (!String.IsNullOrWhiteSpace(v.ToString())))
                {
                    w.WriteAttributeString(a1, v.ToString());
                }
            }
        }

        /// <summary>
        /// Properties of both interfaces as reported by PropHelper, merged with Union so that
        /// entries comparing equal appear only once.
        /// </summary>
        public static PropertyInfo[] getCommonProps()
        {
            PropertyInfo[] ppp1 = PropHelper.GetAllPropsOfInterface(typeof(IFakeAttrib));
            PropertyInfo[] ppp2 = PropHelper.GetAllPropsOfInterface(typeof(ITagableAttrib));
            PropertyInfo[] ppp = ppp1.Select(p1 => p1).Union(ppp2.Select(p2 => p2)).ToArray();
            return ppp;
        }

        /// <summary>
        /// This one name list drives saving, loading and copying alike, so the three stay in step
        /// when an interface gains a property.
        /// </summary>
        public static List<String> getCommonPropsAsStrings()
        {
            PropertyInfo[] ppp = AttribFakeGeneric.getCommonProps();
            List<String> aaa = ppp.Select(p => p.Name).ToList<String>();
            return aaa;
        }

        /// <summary>
        /// The element name is the runtime class name, which engineEdit.getIFake uses to recreate
        /// the block on load.
        /// </summary>
        public void writeXml(XmlTextWriter w)
        {
            w.WriteStartElement(this.GetType().Name);
            List<String> aaa = AttribFakeGeneric.getCommonPropsAsStrings();
            writeAttribs(w, aaa, this);

            w.WriteEndElement();
        }

        void writeUniformAtribs(XmlTextWriter w)
        {

            if (!String.IsNullOrWhiteSpace(Id))
                w.WriteAttributeString("Id", this.Id);
            if (Required)
                w.WriteAttributeString(REQUIRED, Required.ToString());
            if (Pass)
                w.WriteAttributeString("Pass", Pass.ToString());
        }

        /// <summary>
        /// Copies each listed property from oSrc to oDest by reflection and returns how many were
        /// set. A name missing on either side throws unless silent is set, in which case it is
        /// skipped. A read-only property on oDest is skipped without error and is not counted: with
        /// three names, one read-only on oDest, the result is 2.
        /// </summary>
        public static int ExchangeProps(List<String> listPanelAtribs, Object oDest, Object oSrc, bool silent = false)
        {
            int cou = 0;
            PropertyInfo pp1, pp2;
            Object vv;
            foreach (string a1 in listPanelAtribs)
            {
                pp1 = oSrc.GetType().GetProperty(a1);
                if (pp1 == null)
                {
                    if (silent)
                        continue;
                    else
                        throw new Exception(string.Format("У {0} не найдено свойство {1}", oSrc.GetType().Name, a1));
                }

                if (pp1 != null)
                {
                    pp2 = oDest.GetType().GetProperty(a1);
                    if (pp2 == null)
                    {
                        if (silent)
                            continue;
                        else
                            throw new Exception(string.Format("Свойство {0} есть в {1} но отсутствует в {2} (а должно быть и там и там)!", a1, oSrc.GetType().Name, oDest.GetType().Name));
                    }

                    vv = pp1.GetValue(oSrc, null);
                    if (pp2.CanWrite)
                    {
                        pp2.SetValue(oDest, vv, null);
                        cou++;
                    }
                }
            }
            return cou;
        }

        /// <summary>
        /// Sets each listed property whose attribute exists on xa, converting the text by property
        /// type; properties without an attribute keep their current value. Every listed name must
        /// be a public property of o.
        /// </summary>
        static public void initFrom(List<String> aaa, Object o, XmlNode xa)
        {
            PropertyInfo pp1;
            Object vv;
            foreach (string a1 in aaa)
            {
                if (xa.Attributes[a1] != null)
                {
                    pp1 = o.GetType().GetProperty(a1);
                    vv = getObjectFromProp(pp1, xa.Attributes[a1].Value);
                    pp1.SetValue(o, vv, null);
                }
            }
        }

        /// <summary>
        /// Commas become spaces before conversion, so "1,2,3,4" becomes "1 2 3 4", giving left 1,
        /// top 2, right 3, bottom 4.
        /// </summary>
        public static Thickness getThickness(String s)
        {

            ThicknessConverter c = new ThicknessConverter();
            Thickness th = (Thickness)(c.ConvertFromString(s.Replace(",", " ")));
            return th;
        }

        /// <summary>
        /// bool.Parse accepts "True" and "False" in any letter case, matching how writeAttribs
        /// writes bools; any type other than string, bool or Thickness throws.
        /// </summary>
        private static Object getObjectFromProp(PropertyInfo pi, string s)
        {
            if (pi.PropertyType == typeof(String))
                return s;
            else if (pi.PropertyType == typeof(bool))
            {
                return Boolean.Parse(s);
            }
            else if (pi.PropertyType == typeof(Thickness))
            {
                Thickness th = getThickness(s);
                return th;
            }
            else
                throw new Exception(string.Format("свойство {0} имеет неизвестный тип {1}", pi.Name, pi.PropertyType));
        }


        /// <summary>
        /// light(false) repaints the fill so the label shows the loaded Id, Formula and Ref, which
        /// their own setters do not repaint.
        /// </summary>
        public void initFromXml(XmlNode xa)
        {
            List<String> aaa = AttribFakeGeneric.getCommonPropsAsStrings();
            AttribFakeGeneric.initFrom(aaa, this, xa);
            this.light(false);
        }

        private Brush getBrush11()
        {
            LinearGradientBrush br = new LinearGradientBrush();
            br.StartPoint = new Point(0.0, 0.0);
            br.EndPoint = new Point(1.0, 1.0);
            GradientStop gs = new GradientStop();
            gs.Color = Colors.Blue;
            gs.Offset = 0;
            br.GradientStops.Add(gs);

            gs = new GradientStop();
            gs.Color = Colors.Orange;
            gs.Offset = 0.25;
            br.GradientStops.Add(gs);

            gs = new GradientStop();
            gs.Color = Colors.Yellow;
            gs.Offset = 0.5;
            br.GradientStops.Add(gs);

            gs = new GradientStop();
            gs.Color = Colors.Green;
            gs.Offset = 0.75;
            br.GradientStops.Add(gs);

            gs = new GradientStop();
            gs.Color = Colors.Red;
            gs.Offset = 1;
            br.GradientStops.Add(gs);

            return br;
        }

        /// <summary>
        /// True paints the yellow highlight and false the type's inactive fill; both go through
        /// getInactiveBrush1, so the editor label is refreshed as well.
        /// </summary>
        public void light(bool en)
        {
            Brush br;
            if (en)
            {
                br = getInactiveBrush1(en);
            }
            else
            {
                br = getInactiveBrush1(en);
            }
            this.Background = br;
        }

        /// <summary>
        /// Dark gray for AC blocks, gray otherwise; DateTimeFake, BarcodeFake and RefBoxFake
        /// override this with a fixed colour that ignores AC.
        /// </summary>
        virtual protected Brush getInactiveBrush()
        {
            if (AC)
                return brSolidGrayDark;
            else
            {
                return brSolidGray;
            }
        }

        /// <summary>
        /// Green when the tag name differs from DEFAULT_ATTR_NAME or AC is set, red otherwise; a
        /// null name also counts as good.
        /// </summary>
        private void setBorderColor()
        {
            if (isGoodTagName(this.TagName) || this.AC)
            {
                this.BorderBrush = Brushes.Green;
            }
            else
            {
                this.BorderBrush = Brushes.Red;
            }
        }

        public static bool isGoodTagName(String s)
        {
            return s != DEFAULT_ATTR_NAME;
        }

        public bool CanAC
        {
            get
            {
                return canAC;
            }

            set
            {
                canAC = value;
            }
        }

        /// <summary>
        /// UTF8Encoding(false) writes no byte-order mark, so the string starts with the element
        /// itself; the writer is flushed and closed before ToArray, which still works on a closed
        /// MemoryStream.
        /// </summary>
        public string getSerialized()
        {
            MemoryStream ms = new MemoryStream();
            XmlTextWriter w = new XmlTextWriter(ms, new UTF8Encoding(false));
            writeXml(w);
            w.Flush();
            w.Close();
            return Encoding.UTF8.GetString(ms.ToArray());
        }
        public void setAdorner()
        {
        }
        class Adorner1 : Adorner
        {
            private string txt = "NULL";
            public Adorner1(UIElement u) : base(u)
            {
                AttribFakeGeneric aa = u as AttribFakeGeneric;
                txt = aa.TagName;

            }

            protected override void OnRender(DrawingContext dc)
            {
                FormattedText tt = new FormattedText(txt,
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight, new Typeface("Arial"),
                                                                        10, Brushes.Black);
                dc.DrawText(tt, new System.Windows.Point(0, 0));
            }
        }
    }

}
