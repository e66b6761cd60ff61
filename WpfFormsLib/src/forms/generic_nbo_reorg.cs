/*
 * Adds the reorganization block to the generic form. loadReferences finds the block panel and its
 * form-code box, turns on AC and registers the code list as a reference. check enforces that the
 * form code and the INN and KPP agree. XML output writes the block just before the НПЮЛ element
 * closes, and xmlLoadFromDoc fills it back from Документ/СвНП/НПЮЛ/СвРеоргЮЛ. loadReferences must
 * run before writing, since it sets panSvReorg and tbFormReorg.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib;
namespace WpfFormsLib.forms {
	public abstract class generic_nbo_reorg:generic_nbo {
		protected const string ID_PANEL_SV_REORG="СвРеоргЮЛ";
		protected const string ID_FORM_REORG="формРеоргИд";
		protected PanelMul panSvReorg;
		protected TextBox1 tbFormReorg;

		protected override void beforeElementEnding(XmlTextWriter w, ITagablePanel pm) {
			// Runs after the base content, so the block lands last inside the НПЮЛ element.
			base.beforeElementEnding(w, pm);
			if(pm.Id==TAG_NPUL) {
				writeFormReorg(w);
			}
		}

		protected void writeFormReorg(XmlTextWriter w) {
			string formReorg=tbFormReorg.getText();
			// The block is written when a form code is filled, or always during database save and
			// load.
			if(!String.IsNullOrWhiteSpace(formReorg) || IsDatabaseSaveLoad) {
				bool pass=panSvReorg.Pass;
				processTags(w, panSvReorg);
			}
		}

		protected override void loadReferences() {
			base.loadReferences();
			panSvReorg=findFirstPanelMulById(pageFirst as UIElement, ID_PANEL_SV_REORG);
			tbFormReorg=panSvReorg.findTextBoxById(ID_FORM_REORG);
			tbFormReorg.CanAC=true;
			tbFormReorg.AC=true;
			Dictionary<string, string> refs=mapRefs;
			string reorg=getReorgString1();
			addRefToMapAndsetToElemById(ID_FORM_REORG, "reorg1", reorg);
			setRefErrDescr(tab1, ID_INN_REORG, "ИНН реорганизованной организации");
			setRefErrDescr(tab1, ID_KPP_REORG, "КПП реорганизованной организации");
			setRefErrDescr(tab1, ID_FORM_REORG, "Код формы реорганизации (ликвидации)");
		}
		
		protected virtual string getReorgString() {
			// Each line holds one code and its text; getReorgString1 turns these free lines into
			// the reference string.
			string reorg="0–ликвидация\r\n1 – преобразование\r\n2 – слияние\r\n3 – разделение\r\n5 – присоединение\r\n6 – разделение с одновременным присоединением";
			return reorg;
		}

		private string getReorgString1() {
			string reorg=getReorgString();
			return getRefStringFromFreeStrings(reorg);
		}

		protected string FormReorg {
			get {
				string val=findAtribValueById(ID_FORM_REORG);
				return val;
			}
		}



		public override List<ErrorItem> check() {
			// Two rules follow the base checks. An empty form code with INN or KPP filled is an
			// error on the code. A non-blank code other than "0" makes both INN and KPP required.
			// Example: code "2" with empty KPP adds one error on KPP.
			List<ErrorItem> li=base.check();
			string formReorg=FormReorg;
			TextBox1 tbFormReorg=findTextBoxById(pageFirst as UIElement, ID_FORM_REORG);
			TextBox1 tbInn=findTextBoxById(pageFirst as UIElement, ID_INN_REORG);
			TextBox1 tbKpp=findTextBoxById(pageFirst as UIElement, ID_KPP_REORG);
			if(tbFormReorg.IsEmpty && (!tbInn.IsEmpty || !tbKpp.IsEmpty)) {
				addError(li, tbFormReorg, "Не выбрано значение, хотя заполнены ИНН или КПП");
			}
			
			if(!String.IsNullOrWhiteSpace(formReorg) && formReorg!="0") {
				if(tbInn.IsEmpty) {
					ErrorItem ei1=ErrorItem.create(tbInn, "Элемент обязателен при", tbFormReorg, "равном 1 | 2 | 3 | 5 | 6");
					li.Add(ei1);
				}
				if(tbKpp.IsEmpty) {
					ErrorItem ei1=ErrorItem.create(tbKpp, "Элемент обязателен при", tbFormReorg, "равном 1 | 2 | 3 | 5 | 6");
					li.Add(ei1);
				}
			}
			return li;
		}

		protected override void writeExtraAtribsForSvNp(XmlTextWriter w) {
			writeTagableAttribById(ID_OKVED, w);
		}

		protected override void readStyles(XmlDocument doc) {
			base.readStyles(doc);
			setStyleIfNeeded("def_combo", getStyleReorg());
		}

		private Style getStyleReorg() {
			string styleContent="<Style x:Key='def_combo' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>\r\n" +
				"\t<Setter Property='TextBlock.VerticalAlignment' Value='Top' />\r\n" +
				"\t<Setter Property='Control.Width' Value='50' />\r\n" +
				"\t<Setter Property='Control.Margin' Value='5,0,0,0' />\r\n" +
				"\t<Setter Property='Control.FontSize' Value='11' />\r\n" +
				"</Style>";
			return getStyle1(styleContent);
		}

		public override void xmlLoadFromDoc(XmlDocument doc) {
			base.xmlLoadFromDoc(doc);
			XmlNode svNpNode=doc.DocumentElement.SelectSingleNode("Документ/СвНП");
			// A missing СвНП node skips everything; a missing block node leaves the panel as is
			// while phone and OKVED are still read.
			if(svNpNode!=null) {
				XmlNode svReorgNode=svNpNode.SelectSingleNode("НПЮЛ/СвРеоргЮЛ");
				if(svReorgNode!=null) {
					panSvReorg.setValuesFromAtribs(svReorgNode);
				}
				xmlSetVal(pageFirst, svNpNode, ID_PHONE, true);
				xmlSetVal(pageFirst, svNpNode, ID_OKVED, true);
			}
		}
	}
}
