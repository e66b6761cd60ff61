/*
 * Describes a named or type-targeted WPF style by holding a handful of formatting values and
 * building a WPF Style object alongside them. Every property setter both stores its value and
 * appends a matching Setter to that Style. Instances come from a template element, from the Setter
 * children of a style node in an XML document, or from a name or target type. writeStyles turns
 * the stored values back into a Style element with Setter children. setStyleToElement resets an
 * element to the baseline values and then copies only the non-default values onto it.
 */
using CommonWpfLib.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using CommonLib.util;
using WpfFormsLib.classes;
using WpfFormsLib.classes.fake;
using WpfFormsLib.forms;

namespace WpfFormsEditor.classes {
    public class StyleInfo {
		/// <summary>
		/// Setter property names as they appear in the XML. getSetterFromNode matches them exactly
		/// and writeSetters writes them back, so reading and writing must use the same strings.
		/// </summary>
		private const string PROP_TEXT_ALIGNMENT = "TextBlock.TextAlignment";
		private const string PROP_VERTICAL_ALIGNMENT = "TextBlock.VerticalAlignment";
		private const string PROP_FONT_WEIGHT = "Control.FontWeight";
		private const string PROP_FONT_SIZE = "Control.FontSize";
		private const string PROP_FONT_STYLE = "Control.FontStyle";
		private const string PROP_WIDTH = "Control.Width";
		private const string PROP_HEIGHT = "Control.Height";
		private const string PROP_MARGIN = "Control.Margin";
		private string name;
		private TextAlignment textAlignment;
		public double Width { get {
			return w1;
			} set {
                w1 = value; addDepend(FrameworkElement.WidthProperty, value);
            } }
        private Thickness margin;
		private VerticalAlignment vertAlignment;
		private FontStyle fontStyle;
		private FontWeight fontWeight;
		private Style st;
		private Type targetType = null;
        /// <summary>
        /// Starts as NaN, WPF's automatic-size value, so a style that never sets Width still writes
        /// a Width setter whose Value is "NaN".
        /// </summary>
        private double w1 = double.NaN;
        private double fontSize = 11;

		/// <summary>
		/// Assigning through the VerticalAlignment property runs its setter, so every new instance
		/// already holds a Center vertical-alignment Setter in its Style.
		/// </summary>
		public StyleInfo() {
			st = new Style();
			VerticalAlignment = VerticalAlignment.Center;
		}
		/// <summary>
		/// For each public property of StyleInfo, copies the same-named property from the element
		/// through the StyleInfo setter, which also adds a Setter. Names the element lacks are
		/// skipped: for example, TextAlignment on an element that is not a TextBlock.
		/// </summary>
		public StyleInfo(FrameworkElement fe, string n): this() {
			name = n;
			PropertyInfo[] pis = this.GetType().GetProperties();
			foreach(PropertyInfo pi in pis) {
				var pr = fe.GetType().GetProperty(pi.Name);
				if(pr == null) continue;
				var v = pr.GetValue(fe, null);
				pi.SetValue(this, v, null);
			}
        }
		public StyleInfo(string name1): this() {
			PropertyInfo[] pis = this.GetType().GetProperties();
            var vAbb = VerticalAlignment;
			name = name1;
            var a = FontWeight;
        }

		public override string ToString() {
			return name;
		}
		/// <summary>
		/// Reads every Style node under TabControl.Resources of the root element, in document
		/// order. Returns an empty list when there are none.
		/// </summary>
		public static List<StyleInfo> getListFromDoc(XmlDocument doc) {
			var li = new List<StyleInfo>();
			var nl = doc.DocumentElement.SelectNodes("TabControl.Resources/Style");
			foreach(XmlNode n1 in nl) {
                StyleInfo sf = new StyleInfo(n1);
                li.Add(sf);
            }
			return li;
		}
		/// <summary>
		/// Takes the name from the node's first attribute, which writeStyles emits as x:Key or
		/// TargetType. Each child node is then parsed as one Setter.
		/// </summary>
		public StyleInfo(XmlNode n): this() {
			var att1 = n.Attributes[0];
			string s1;
			if(WpfFormsLib.engineLib.IsDevMode) {
				s1 = n.OuterXml;
			}
			name = att1.Value;
			var sesu = n.ChildNodes.Count;
			foreach(XmlNode n1 in n.ChildNodes) {
				getSetterFromNode(n1);
			}
		}

		/// <summary>
		/// Parses one Setter node into the matching property, so the Style gains a Setter as a side
		/// effect.
		/// </summary>
		private void getSetterFromNode(XmlNode n) {
			var set1 = new Setter();
			// A missing Property or Value attribute fails here, before the try, so that error is
			// not wrapped with the style name.
			string sp = n.Attributes["Property"].Value;
			string sv = n.Attributes["Value"].Value;
			// An unknown property name, and any parse failure, is rethrown wrapped in an exception
			// naming the value, the property and the style.
			try {
				if(sp == PROP_MARGIN) {
					var th = CommonWpfLib.utils.CommonHelper.convertThickness(sv);
                    Margin = th;
                } else if(sp == PROP_FONT_STYLE) {
					var fsv = CommonWpfLib.utils.CommonHelper.convertFontStyle(sv);
                    FontStyle = fsv;
				} else if(sp == PROP_FONT_WEIGHT) {
					var fw = CommonWpfLib.utils.CommonHelper.convertFontWeight(sv);
					FontWeight = fw;
				} else if(sp == PROP_VERTICAL_ALIGNMENT) {
					var va = CommonWpfLib.utils.CommonHelper.convertVertAl(sv);
					VerticalAlignment = va;
				} else if(sp == PROP_TEXT_ALIGNMENT) {
					var al  = (TextAlignment)Enum.Parse(typeof(TextAlignment), sv);
					TextAlignment = al;
				} else if(sp == PROP_FONT_SIZE) {
					var dob = CommonUtils.getDouble(sv, false);
					FontSize = dob;
				} else if(sp == PROP_WIDTH) {
					var dob = CommonUtils.getDouble(sv, false);
					Width = dob;
				} else {
					throw new Exception("Неизвестное свойство в стилях: " + sp);
				}

			} catch(Exception ex) {
				throw new Exception(string.Format("ошибка преобразования значения [{0}] свойства [{1}] в стиле [{2}]", sv, sp, name), ex);
			}
		}

        public Style getStyle() {
            return st;
        }

        public StyleInfo(Type t): this() {
			targetType = t;
		}

		public string getName() {
			return name;
		}

		public void writeStyles(XmlTextWriter w) {
            writeStyles(w, false);
		}

        /// <summary>
        /// Writes x:Key when no target type was given and TargetType with the short type name
        /// otherwise. isNamespace additionally declares the x prefix on this element.
        /// </summary>
        public void writeStyles(XmlTextWriter w, bool isNamespace) {
            w.WriteStartElement("Style");
			if(targetType == null) w.WriteAttributeString("x:Key", name);
			else w.WriteAttributeString("TargetType", targetType.Name);
            if(isNamespace) {
                w.WriteAttributeString("xmlns:x", "http://schemas.microsoft.com/winfx/2006/xaml");
            }
            writeSetters(w);
            w.WriteEndElement();
		}

		private void writeSetters(XmlTextWriter w) {
            var a = TextAlignment;
            if(TextAlignment != TextAlignment.Left) {//почему-то левый - не отражается
				writeOneSetter(w, PROP_TEXT_ALIGNMENT, TextAlignment);
			}
			writeOneSetter(w, PROP_VERTICAL_ALIGNMENT, VerticalAlignment);
            if(FontWeight != FontWeights.Normal) writeOneSetter(w, PROP_FONT_WEIGHT, FontWeight);
            // A NaN width is not 0, so it is written and goes through the NaN branch of
            // writeOneSetter.
            if(Width != 0) writeOneSetter(w, PROP_WIDTH, Width);
            // Margin is a Thickness value, so this test always passes and the margin is always
            // written.
            if(Margin != null) writeOneSetter(w, PROP_MARGIN, Margin);
            if(FontSize != 0) writeOneSetter(w, PROP_FONT_SIZE, FontSize);
            if(FontStyle != FontStyles.Normal) {
				writeOneSetter(w, PROP_FONT_STYLE, FontStyle);
			}
		}

		/// <summary>
		/// NaN is written literally as "NaN" so that the text does not depend on the current
		/// culture's NaN symbol. Other values use their ToString form.
		/// </summary>
		private void writeOneSetter(XmlTextWriter w, string p, object v) {
			
			string sv;
            var vi = v.GetType();
            if(v is Double && Double.IsNaN((double)v)) sv = "NaN";
            else sv = v.ToString();
            

			w.WriteStartElement("Setter");
			w.WriteAttributeString("Property", p);
			w.WriteAttributeString("Value", sv);
			w.WriteEndElement();
		}

        public Thickness Margin {get {
			return margin;
		} set {
            margin = value;
            addDepend(FrameworkElement.MarginProperty, value); } }
        /// <summary>
        /// Appends a Setter without removing earlier ones, so setting the same property twice
        /// leaves two Setters for it in the Style.
        /// </summary>
        private void addDepend(DependencyProperty dp, object ob) {
            var st = new Setter();
            st.Property = dp;
            st.Value = ob;
            
            this.st.Setters.Add(st);

        }
        
		public VerticalAlignment VerticalAlignment { get {
			return vertAlignment;
		} set {vertAlignment = value; addDepend(FrameworkElement.VerticalAlignmentProperty, value); } }

		public double FontSize { get {
			return fontSize;
		} set {
			fontSize = value;
            addDepend(Control.FontSizeProperty, value);
        } }

		public FontStyle FontStyle { get {
		    return fontStyle;
	    } set {
            fontStyle = value;
            addDepend(Control.FontStyleProperty, value);
        } }

		public FontWeight FontWeight { get {
			return fontWeight;
		} set {
			fontWeight = value;
            addDepend(Control.FontWeightProperty, value);
        } }

        public TextAlignment TextAlignment { get {
            return textAlignment;
        } set {
            textAlignment = value;
            addDepend(TextBlock.TextAlignmentProperty, value);
        } }

        /// <summary>
        /// Replaces the Style object. Later property assignments append to the new one.
        /// </summary>
        public void setStyle(Style st1) {
            st = st1;
        }


        /// <summary>
        /// Restores the baseline that setStyleToElement builds on. A font size of 11 matches the
        /// fontSize field default, NaN gives automatic width, and the margin is zero.
        /// </summary>
        public static void reset(FrameworkElement fe) {
			if(fe is TextBlock) {
				var te = fe as TextBlock;
				te.FontWeight = FontWeights.Normal;
				te.FontStyle = FontStyles.Normal;
				te.FontSize = 11;
				te.TextAlignment = TextAlignment.Left;
				te.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                te.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            }
			fe.Width = Double.NaN;
            fe.Margin = new Thickness(0);
        }

        private void setProps(FrameworkElement feDest, FrameworkElement feSrc) {
            var propNamesSrc = feSrc.GetType().GetProperties().Select(p => p.Name).ToList();
            var propNamesDest = propNamesSrc.Except("Text,Inlines,BorderBrush,BorderThickness,Background".Split(',')).ToList();
            propNamesDest = GetType().GetProperties().Select(p => p.Name).ToList();
            var pairs = new StyleInfo();
            AttribFakeGeneric.ExchangeProps(propNamesDest, feDest, pairs, true);
        }

        /// <summary>
        /// Resetting first keeps values left by an earlier style from surviving when this style
        /// leaves them at default. Font values apply only to a TextBlock.
        /// </summary>
        public void setStyleToElement(FrameworkElement fe) {
			reset(fe);
			if(FontWeight != FontWeights.Normal && fe is TextBlock) (fe as TextBlock).FontWeight = FontWeight;
			// TextAlignment.Left is 0, so only non-left alignments are applied; Left already comes
			// from reset.
			if((int)TextAlignment != 0 && fe is TextBlock) {
				(fe as TextBlock).TextAlignment = TextAlignment;
			}
			fe.VerticalAlignment = VerticalAlignment;
            // A zero width is skipped. A NaN width is assigned, which keeps the automatic sizing
            // that reset already set.
            if(Width != 0 && Width != Double.NaN ) fe.Width = Width;
            if(Margin != null) fe.Margin = Margin;
            if(FontSize != 0 && fe is TextBlock) (fe as TextBlock).FontSize = FontSize;
			if(FontStyle != FontStyles.Normal && fe is TextBlock) {
				(fe as TextBlock).FontStyle = FontStyle;
			}
		}
	}
}
