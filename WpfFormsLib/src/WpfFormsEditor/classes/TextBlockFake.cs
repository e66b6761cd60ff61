/*
 * Provides a design-time text label that can save itself to XML, load from XML and produce its
 * runtime counterpart. Plain text is stored as a text attribute. Content made of several inlines,
 * or of a run that differs from Text, is stored as an inlines element of Run and LineBreak
 * children. getElement copies the text or inlines, the identifiers and the style name into a new
 * TextBlock1 and applies the named style. Only StyleName, Id, LblName, IsDup and the text or
 * inlines are saved and loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Linq;

using System;
using WpfFormsLib.classes.fake;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using CommonWpfLib.utils;
using CommonLib;
using System.Windows.Media;
using System.IO;
using System.Text;
using WpfFormsEditor.classes;
using WpfFormsEditor;

namespace WpfFormsEditor.classes {
	public class TextBlockFake: TextBlock, IFakeAttrib, ICheckAttrib {

		

		/// <summary>
		/// Builds a fresh runtime element instead of handing out this one, so the designer copy
		/// stays in its own visual tree.
		/// </summary>
		public FrameworkElement getElement(FormProcGeneric proc) {
		    var tb = new TextBlock1();
            tb.TextWrapping = TextWrapping;
            if(!needInlines()) tb.Text = Text;
            if(needInlines()) {
                foreach(var inl in Inlines) {
                    // Each inline is re-created as a new instance of the same type, because an
                    // Inline can belong to only one TextBlock. Only a Run's Text is copied; a
                    // LineBreak has nothing to copy.
                    var iCopy = (Inline)Activator.CreateInstance(inl.GetType());
					if(iCopy is Run) {
						var pr = new List<string> {"Text"};
						var rr = AttribFakeGeneric.ExchangeProps(pr, iCopy, inl, true);
					}
					tb.Inlines.Add(iCopy);;
				}
			}

            tb.Id = Id;
            tb.Pass = true;
            tb.StyleName = StyleName;
            tb.LblName = LblName;
            // Called after StyleName is set, because the style is looked up by that name.
            FormProcGeneric.setStyleByName(tb);
            return tb;
		}

		public string Formula { get; set; }

        public string CalcMember { get; set; }

        public string RowNodeName { get; set; }

		public bool IsDup {get; set;}

		public bool FullCell { get; set; }

        public bool Invisible { get; set; }

        public string restr { get; set; }

        public string Id1 { get; set; }

        public string ValueDefault { get; set; }

        public string RefErrTxt { get; set; }

        public string regExpInfo { get; set; }

        public string RefErrDescr { get; set; }

        public string RefErrKod { get; set; }

        public bool AC { get; set; }

        public string Ref { get; set; }

        public bool CanAC { get; set; }

        public string LblName { get; set; }

        public bool IsInnerText { get; set; }

        public string pattern { get; set; }

		public string Id { get; set; }

        public string TagName { get; set; }

        public bool Required { get; set; }

        public bool Pass { get; set; }

        public string RefText { get; set; }

        public string StyleName {get; set;}

		public string Descr {get; set;}

		/// <summary>
		/// Attributes that are absent leave the current values unchanged. Without an inlines child
		/// the text attribute is required and read as plain text.
		/// </summary>
		public void initFromXml(XmlNode n) {

            if(n.Attributes["StyleName"] != null) StyleName = n.Attributes["StyleName"].Value;
            if(n.Attributes["Id"] != null) Id = n.Attributes["Id"].Value;
            if(n.Attributes["LblName"] != null) LblName = n.Attributes["LblName"].Value;
            if(n.Attributes["IsDup"] != null) IsDup = Boolean.Parse(n.Attributes["IsDup"].Value);
			var innersNode = n.SelectSingleNode("inlines");
			if(innersNode == null) {
				//old legacy format
				Text = n.Attributes["text"].Value;
			} else {
				var i2 = Inlines.Count;
				// Clearing first makes the loaded inlines replace the default content rather than
				// append to it.
				Inlines.Clear();
				foreach(XmlNode nn in innersNode.ChildNodes) {
					var inl = readInlineFromNode(nn);
					Inlines.Add(inl);
				}
				return;
			}


		}

		/// <summary>
		/// Recognizes only elements named after the LineBreak and Run types, matching what
		/// writePureInlines emits; any other name throws.
		/// </summary>
		private Inline readInlineFromNode(XmlNode n) {
			if(n.Name == typeof(LineBreak).Name) {
				return new LineBreak();
			} else if(n.Name == typeof(Run).Name) {
                return new Run {Text = n.Attributes["text"].Value};
            }
			throw new Exception("противоестественный инлайн: " + n.Name);
		}

		/// <summary>
		/// Blank string attributes and a false IsDup are omitted, which initFromXml reads back as
		/// unchanged values.
		/// </summary>
		public void writeXml(XmlTextWriter w) {
			w.WriteStartElement(this.GetType().Name);
            if(!string.IsNullOrWhiteSpace(StyleName)) w.WriteAttributeString("StyleName", StyleName);
            if(!string.IsNullOrWhiteSpace(Id)) w.WriteAttributeString("Id", Id);
            if(!string.IsNullOrWhiteSpace(LblName)) w.WriteAttributeString("LblName", LblName);
            if(IsDup) {
				w.WriteAttributeString("IsDup", IsDup.ToString());
			}
			bool hasInlines = needInlines();
			if(!hasInlines) w.WriteAttributeString("text", Text);
			if(hasInlines) {
				w.WriteStartElement("inlines");
				writePureInlines(w);
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}
		/// <summary>
		/// The attribute is lowercase "text" in this format and "Text" when isXaml is set, which is
		/// the casing of the Run property name used in XAML.
		/// </summary>
		private void writePureInlines(XmlTextWriter w, bool isXaml = false) {
			var strProp = "text";
			if(isXaml) strProp = "Text";
			foreach(Inline inl in Inlines) {
				w.WriteStartElement(inl.GetType().Name);
				if(inl is Run) {
					w.WriteAttributeString(strProp, (inl as Run).Text);
				}
				w.WriteEndElement();
			}
		}
		//если есть несколько <Run> или один с переносом строки - полуярпаточное текстовое представление работать не будет
		private bool needInlines() {
            // True unless the content is exactly one Run whose text equals Text. An empty
            // collection also counts as needing inlines, and so does "A", LineBreak, "B", which
            // has three inlines.
            var onlyOneRun = Inlines.Count == 1 && Inlines.FirstInline is Run && (Inlines.FirstInline as Run).Text == Text;
			return !onlyOneRun;
		}

		public TextBlockFake() {
			TextWrapping = System.Windows.TextWrapping.Wrap;
			light(false);
		}

		/// <summary>
		/// Both brushes are half transparent (alpha 128). Highlighting drops the green component to
		/// 0, which tints the grey toward purple.
		/// </summary>
		public void light(bool en) {
			var v = 0xc0;
			if(en) {
				Background = new SolidColorBrush(Color.FromArgb(128, (byte)v, 0, (byte)v));
			} else {
				Background = new SolidColorBrush(Color.FromArgb(128, (byte)v, (byte)v, (byte)v));
			}
		}

        /// <summary>
        /// UTF8Encoding(false) writes no byte-order mark, so the returned string does not start
        /// with one. The writer is closed before the buffer is read so that all output is flushed.
        /// </summary>
        public string getSerialized() {
            MemoryStream ms = new MemoryStream();
            XmlTextWriter xw = new XmlTextWriter(ms, new UTF8Encoding(false));
            
            writeXml(xw);
            xw.Flush();
            xw.Close();
            return Encoding.UTF8.GetString(ms.ToArray());
        }
	}
}
