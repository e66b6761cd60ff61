/*
 * Builds an editable form for a tax document and writes it out as XML with a "Файл" root, with a
 * "Документ" element that holds taxpayer and signer blocks and an optional main node. It can also
 * reload that XML into the form and check an imported file before it is loaded. loadReferences
 * runs first. It sets pageFirst and the reference lists, and it shows only the taxpayer panel that
 * fits the abonent, which is either the one for "НПЮЛ" or the one for "НПФЛ". Export runs
 * writeRootAttribs, then beginInfo, then the subclass body, then endInfo. The INN and KPP written
 * out depend on abn and on the choice made in beforeAllInNabivalka, so that dialog has to happen
 * before the file name is built.
 */
using System.Collections.Generic;
using CommonLib;
using RennefenLib;
using System.Xml;
using System.Windows;
using WpfFormsLib.forms;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.refplugins;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.templ;
using System.Windows.Controls;
using WpfFormsLib.uc;
using System.Windows.Media;
using System;

namespace WpfFormsLib.forms {
	/// <summary>
	/// Subclasses supply the file prefix, the format version and optionally the main node name, the
	/// period lists and the KBK hashtag. Everything else here is shared by all of them.
	/// </summary>
	public abstract class generic_nbo : FormProcGeneric {
		protected const string REF_OKTMO = "oktmorefauto";
		
		/// <summary>
		/// Element name of the taxpayer panel and XML node used when abn.isUl() is true. TAG_NPFL
		/// is used in every other case.
		/// </summary>
		protected const string TAG_NPUL = "НПЮЛ";//tag // нп, что это организация
		protected const string TAG_NPFL = "НПФЛ";//tag // нп, что это ИП
		protected const string ID_PERIOD = "Период";
		protected const string ID_POMESTU = "ПоМесту";

		protected const string ID_FAM_PODPIS = "Фамилия";
		protected const string ID_REF_PERIOD = "period_ref";
		protected const string ID_REF_OKVAD = "okvad_ref";
		protected const string ID_REF_PERIOD_REORG = "period_ref_reorg";
		protected const string ID_REF_PO_MESTU = "po_mestu";
		protected const string ID_IMA_PODPIS = "Имя";
		protected const string ID_OTCH_PODPIS = "Отчество";
		protected const string ID_fam_Np = "Фамилия2";
		protected const string ID_ima_Np = "Имя2";
		protected const string ID_otch_Np = "Отчество2";
		protected const string ID_PANEL_PODPISANT = "Подписант";
		protected const string ID_NAIM_ORG_PODPIS = "НаимОргПодпис";
		protected const string ID_PANEL_DOC_ATRIBS = "атрибы дока";
		
		protected const string ID_KPP = "кпп_id";
		protected const string ID_INN = "инн_id";
		protected const string ID_NAIMORG = "НаимОрг";
		protected const string ID_INN_REORG = "инн_реорг";
		protected const string ID_KPP_REORG = "кпп_реорг";
		protected const string ID_YEAR = "ОтчетГод";
		protected const string ID_TAXCODE = "КодНО";
		protected const string ID_PHONE = "Тлф";

		protected const string ID_OKVED = "ОКВЭД";

		protected const string REF_KBK = "kbkrefauto";

		protected const string ID_OKTMO = "ОКТМО";

		/// <summary>
		/// Holds the last result of getIdFile. Both writeRootAttribs and getFilename refresh it.
		/// </summary>
		protected string id_file;
		/// <summary>
		/// Created once in the constructor, so every file ID built by the same form instance ends
		/// with the same 32-character hex string (format "N" has no dashes).
		/// </summary>
		protected string guid;
		
		protected PanelMul panDocAtribs= null;
		protected TextBox1 tbPoMestu;
		
		protected FrameworkElement pageFirst;
		protected PanelMul panelPodpisant;
		
		
		TemplSvNp templ;
		protected StructXml struct_nbo;
		
		/// <summary>
		/// The guid is fixed here for the life of the instance.
		/// </summary>
		public generic_nbo() {
			guid = Guid.NewGuid().ToString("N");
		}

		protected abstract string getFilePrefix();
		protected abstract string getVersForm();
		
		#region refs
		/// <summary>
		/// Returns null when the root has no "Документ" child. xmlLoadFromDoc assumes that child is
		/// present.
		/// </summary>
		private XmlNode getNodeDocument(XmlDocument doc) {
			var nodeDoc = doc.DocumentElement.SelectSingleNode("Документ");
			return nodeDoc;
		}

		protected void addRefOktmo() {
			var ss=abn.getOktmoList();
			addRefToMapOrUpdate(REF_OKTMO, ss);
		}
		#endregion
		
		/// <summary>
		/// Copies a saved document back into the first page. The period goes through
		/// setCustomValuesToForm instead of xmlSetVal. The taxpayer fields are read from whichever
		/// of "НПЮЛ" or "НПФЛ" is present, and the FIO child of "НПФЛ" is mapped onto the Фамилия2,
		/// Имя2 and Отчество2 boxes so that it stays apart from the signer's FIO.
		/// </summary>
		public override void xmlLoadFromDoc(XmlDocument s){
			base.xmlLoadFromDoc(s);
			var nodeDoc=getNodeDocument(s);
			xmlSetVal(pageFirst,nodeDoc,"ДатаДок","ДатаДок1",true);
			xmlSetVal(pageFirst,nodeDoc,"НомКорр",true);
			xmlSetVal(pageFirst,nodeDoc,ID_YEAR,true);
			var s11=XmlUtils.ReadAttr(nodeDoc, ID_PERIOD);
			setCustomValuesToForm(pageFirst,ID_PERIOD,s11);
			
			xmlSetVal(pageFirst,nodeDoc,ID_POMESTU,true);
			xmlSetVal(pageFirst,nodeDoc,ID_TAXCODE,true);
			
			var xnPodpis=nodeDoc.SelectSingleNode(ID_PANEL_PODPISANT);
			xmlSetVal(pageFirst,xnPodpis,"ПрПодп",true);
			var nodeFio=xnPodpis.SelectSingleNode("ФИО");
			xmlSetVal(pageFirst,nodeFio,ID_FAM_PODPIS,true);
			xmlSetVal(pageFirst,nodeFio,ID_IMA_PODPIS,true);
			xmlSetVal(pageFirst,nodeFio,ID_OTCH_PODPIS,true);
			var node2=xnPodpis.SelectSingleNode("СвПред");
			xmlSetVal(pageFirst,node2,ID_NAIM_DOC,true);
			xmlSetVal(pageFirst,node2,ID_NAIMORG,ID_NAIM_ORG_PODPIS,true);
			
			var ab=getAbonent(s);
			
			// getNodeNpUl returns the "НПЮЛ" node if there is one. Otherwise it returns "НПФЛ", so
			// the else branch treats any node that is not "НПЮЛ" as the individual variant.
			var np1 = getNodeNpUl(s);
			if (np1.Name == TAG_NPUL) {
				xmlSetVal(pageFirst,np1,"ИННЮЛ",ID_INN,true);
				xmlSetVal(pageFirst,np1,"КПП",ID_KPP,true);
				xmlSetVal(pageFirst,np1,ID_NAIMORG,ID_NAIMORG,true);
			} else {
				xmlSetVal(pageFirst,np1,"ИННФЛ",ID_INN,true);
				var nodeFio2=np1.SelectSingleNode("ФИО");
				xmlSetVal(pageFirst,nodeFio2,ID_FAM_PODPIS, ID_fam_Np,true);
				xmlSetVal(pageFirst,nodeFio2,ID_IMA_PODPIS, ID_ima_Np, true);
				xmlSetVal(pageFirst,nodeFio2,ID_OTCH_PODPIS, ID_otch_Np, true);
			}
		}

		/// <summary>
		/// Builds an Abonent from the taxpayer node of an XML document without touching the form.
		/// For "НПФЛ" the name parts are only set when a ФИО child exists, and a node name other
		/// than the two known tags throws.
		/// </summary>
		protected Abonent getAbonent(XmlDocument doc) {
			Abonent ret=new Abonent();
			var np1 = getNodeNpUl(doc);
			if (np1.Name=="НПЮЛ") {
				ret.Inn=XmlUtils.ReadAttr(np1,"ИННЮЛ");
				ret.Kpp=XmlUtils.ReadAttr(np1,"КПП");
				ret.NaimOrg=XmlUtils.ReadAttr(np1,"НаимОрг");
			}
			else if (np1.Name=="НПФЛ"){
				ret.Inn=XmlUtils.ReadAttr(np1,"ИННФЛ");
				var node11=np1.SelectSingleNode("ФИО");
				if(node11!=null) {
					// The last argument differs from the two calls before it. Отчество is read
					// with true and the surname and first name with false.
					string fam=XmlUtils.ReadAttr(node11,ID_FAM_PODPIS,false);
					string im=XmlUtils.ReadAttr(node11,ID_IMA_PODPIS,false);
					string ot=XmlUtils.ReadAttr(node11,ID_OTCH_PODPIS,true);
					ret.setFio(fam,im,ot);
				}
			}
			else throw new Exception("Неизвестный тег: "+np1.Name);
			return ret;
		}

		private XmlNode getNodeNpUl(XmlDocument doc) {
			var node1=doc.DocumentElement.SelectSingleNode("Документ");
			var node2=node1.SelectSingleNode("СвНП");
			
			var np1=node2.SelectSingleNode(TAG_NPUL);
			if (np1!=null) {
				return np1;
			} else {
				np1=node2.SelectSingleNode("НПФЛ");
				return np1;
			}
		}
		
		#region fnames
		public override string getSaxonFilename(){
			return Knd+"_"+getVersForm()+".xsl.saxon";
		}
		#endregion

		/// <summary>
		/// Returns a pair: the numeric period code from getNboPeriodNum and the human-readable name
		/// of the form's period.
		/// </summary>
		protected string[] getPeriodVerbosed() {
			var per=getNboPeriodNum(FormInfo.PeriodOnForm.Period);
			var o=FormInfo.PeriodOnForm.Period.Verbosed;
			var ret=new []{per,o};
			return ret;
		}

		/// <summary>
		/// Maps a period to the code used in the period lists. A quarter numbered 1 to 4 gives "21"
		/// to "24", and any other quarter number gives "-21". A month is zero-padded to two digits,
		/// so month 3 gives "03". PerCat.none gives "-1", and every other category throws.
		/// </summary>
		public static string getNboPeriodNum(PeriodItem pi) {
			PerCat cat = pi.Cat;
			if (cat==PerCat.kvartal) {
				switch(pi.Num) {
					case 1:
						return "21";
					case 2:
						return "22";
					case 3:
						return "23";
					case 4:
						return "24";
					default: return "-21";
				}
			} else if (cat==PerCat.month) {
				return pi.Num.ToString().PadLeft(2, '0');
			} else if (cat==PerCat.none) {
				return "-1";
			}
			else throw new Exception("не реализовано для категории "+cat);
		}
		
		protected void setPeriodToForm(string s) {
			setCustomValuesToForm(ID_PERIOD, s);
		}
		
		/// <summary>
		/// When the abonent is flagged isUP, its PredstInn replaces the value typed on the form.
		/// </summary>
		protected string getInn() {
			string ret=findAtribValueById(tab1,ID_INN);
			if(abn.isUP) {
				ret=abn.PredstInn;
			}
			return ret;
		}
		
		string getKppFromForm() {
			string ret=findAtribValueById(tab1,ID_KPP);
			return ret;
		}
		
		bool isHeadInsteadObosobka = false;
		
		/// <summary>
		/// The order of precedence is: PredstKpp for an isUP abonent, then the head KPP abn.Kpp if
		/// the user chose it in beforeAllInNabivalka, then the KPP typed on the form.
		/// </summary>
		protected string getKpp() {
			string ret=getKppFromForm();
			if(abn.isUP) {
				ret=abn.PredstKpp;
			} else if(isHeadInsteadObosobka) {
				ret=abn.Kpp;
			}
			return ret;
		}
		
		protected string getTaxCode1() {
			return abn.Taxcode1;
		}
		
		protected string getTaxCode2() {
			return abn.Taxcode2Anyway;
		}
		
		protected string getDateTimeSimple() {
			return DateTime.Now.ToString("yyyyMMdd");
		}

		protected virtual string getIdFile(){
			string inn=getInn();
			string kpp=getKpp();
			string taxcode1=abn.Taxcode1;
			string taxcode2=abn.Taxcode2Anyway;
			var ret=string.Format("{0}_{1}_{2}_{3}{4}_{5}_{6}",
			                      getFilePrefix(),
			                      taxcode1,
			                      taxcode2,
			                      inn,kpp,
			                      getDateTimeSimple(),
			                      guid);
			return ret;
		}
		
		protected virtual void writeExtraDocAtribs(XmlTextWriter w){}
		/// <summary>
		/// Opens "Документ" and, when isNeedsMainTag is true, the main node, and leaves both open
		/// for the subclass body. endInfo closes them in reverse order, so isNeedsMainTag has to
		/// give the same answer on both calls or the XML nesting breaks.
		/// </summary>
		public override void beginInfo(XmlTextWriter w){
			start(w, "Документ");
			attr(w, "КНД", Knd);
			writeAttrFoundedById(w,"ДатаДок1");
			processAtribsOnlyFirstPanelById(ID_PANEL_DOC_ATRIBS,w);
			writeExtraDocAtribs(w);
			writeSvNp(w);
			writePodpisant(w);
			// With the defaults this opens an element literally named "MAIN_NODE", so subclasses
			// are expected to override getMainNodeName.
			if(isNeedsMainTag()) start(w,getMainNodeName());
		}
		
		protected virtual bool isNeedsMainTag() {
			return true;
		} 
		public override void endInfo(XmlTextWriter w){
			if(isNeedsMainTag()) end(w);
			end(w);
		}
		
		public override void writeRootAttribs(XmlTextWriter w) {
			attr(w, "ВерсФорм", getVersForm());
			attr(w, "ВерсПрог", engineLib.getProgName());
			// The file ID is computed here, just before it is written, so the "ИдФайл" attribute
			// uses the INN and KPP as they stand at export time.
			id_file=getIdFile();
			attr(w, "ИдФайл", id_file);
		}

		public override string getRootTagName() {
			return "Файл";
		}

		protected virtual string getMainNodeName() {
			return "MAIN_NODE";
		}

		protected virtual void writeSvNp(XmlTextWriter w) {
			start(w, "СвНП");
			writeSvNpInner(w);
			end(w);
		}
		
		/// <summary>
		/// Writes the value only through setTextIfAC. A form without this box is skipped silently.
		/// </summary>
		private void setCustomIfAC(FrameworkElement baseUI,string id,string val) {
			var tb1=findTextBoxByIdFree(baseUI,id);
			if(tb1!=null) tb1.setTextIfAC(val);
		}
		
		/// <summary>
		/// Fills the first page from the abonent profile. IsCalcing is raised for the duration and
		/// then put back to its earlier value instead of being cleared, so a caller that had
		/// already set it keeps it set. The tax code comes from Taxcode1 when abn.IsSameTaxcode is
		/// true and from Taxcode2 otherwise.
		/// </summary>
		protected override void setAbonentInfo() {
			base.setAbonentInfo();
			var inn=abn.Inn;
			setCustomValuesToForm(ID_INN,inn);
			string c;
			if(abn.IsSameTaxcode) {
				c= abn.Taxcode1;
			} else {
				c= abn.Taxcode2;
			}
			bool oldCalcing=IsCalcing;
			IsCalcing=true;
			FrameworkElement baseUI=pageFirst;
			
			setCustomValuesToForm(baseUI,ID_TAXCODE,c,false);
			setCustomValuesToForm(baseUI,ID_KPP,abn.Kpp,false);			
			setNaimOrg(abn.NaimOrg);
			
			setCustomValuesToForm(baseUI,ID_fam_Np,abn.Fam, false);
			setCustomValuesToForm(baseUI,ID_ima_Np,abn.Ima, false);
			setCustomValuesToForm(baseUI,ID_otch_Np,abn.Otch, false);
			
			setCustomIfAC(baseUI,ID_PHONE,abn.Phone);
			
			setCustomValuesToForm(baseUI,ID_YEAR,FormInfo.PeriodOnForm.Year.ToString(), false);
			setNomKorr();
			setFioPodpisanta();
			setCustomValuesToForm("ДатаДок1",DateTime.Now.ToString());
			// The OKVED reference is attached only when the form has that box and the abonent's
			// OkvadList is not blank. An empty list leaves the box's existing reference in place.
			var tbOkved=findTextBoxByIdFree(pageFirst,ID_OKVED);
			if(tbOkved!=null) {
				string s = abn.OkvadList;
				if(!string.IsNullOrWhiteSpace(s)) {
					addRefToMapOrUpdate(ID_REF_OKVAD, s);
					tbOkved.RefText=ID_REF_OKVAD;
				}
			}
			IsCalcing=oldCalcing;
		}
		protected override void setFioPodpisanta(){
			var podp=getPodpisantData();
			
			setPodpFio(podp.f,podp.i,podp.o);
			setCustomValuesToForm(ID_NAIM_DOC,podp.doc);
			setCustomValuesToForm(ID_NAIM_ORG_PODPIS,podp.org);
		}
		
		public void setPodpFio(string f,string i,string o){
			setCustomValuesToForm(ID_FAM_PODPIS,f);
			setCustomValuesToForm(ID_IMA_PODPIS,i);
			setCustomValuesToForm(ID_OTCH_PODPIS,o);
		}
		
		/// <summary>
		/// After a form is restored, the correction number is rewritten from FormInfo and the
		/// period box is reset to the first entry that filterRef allows. That entry is the code of
		/// the form's own period.
		/// </summary>
		public override void afterRestore(){
			base.afterRestore();
			setNomKorr();
			setActualPeriod();
		}
		
		void setNomKorr() {
			setCustomValuesToForm("НомКорр",FormInfo.Corr.ToString());
		}

		/// <summary>
		/// Splits a full name on spaces, ignoring repeated ones. A one-word name writes only the
		/// surname, and any fourth or later word is dropped.
		/// </summary>
		protected void writeFioTag(XmlTextWriter w, string naimOrg) {
			// Example: "A  B C" splits into three entries and writes all three attributes. "A B C
			// D" splits into four, so only Фамилия and Имя are written, because the patronymic is
			// written only when there are exactly three words.
			if (string.IsNullOrWhiteSpace(naimOrg)) return;
			var ar = naimOrg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			start(w, "ФИО");
			attr(w,ID_FAM_PODPIS, ar[0]);
			if(ar.Length>1) attr(w, ID_IMA_PODPIS, ar[1]);
			if(ar.Length==3) attr(w, ID_OTCH_PODPIS, ar[2]);
			end(w);
		}
		
		#region load references
		/// <summary>
		/// Runs after base.loadReferences. pageFirst is set before any lookup below, and most other
		/// methods depend on it. For the abonent type the code collapses the unused taxpayer panel,
		/// marks it Pass so processTags leaves it out, and points the shared INN box at the right
		/// XML attribute and input restriction.
		/// </summary>
		protected override void loadReferences(){
			base.loadReferences();
			pageFirst=getMainElementOfTabItemByIndex(0);
			
			addRefOktmo();
			mapExpla.Add(REF_OKTMO,"Заполните таблицу ОКТМО на вкладке Классификаторы настроек организации");
			
			var panUl = findFirstPanelMulById(TAG_NPUL);
			var panFl = findFirstPanelMulById(TAG_NPFL);
			var tbinn = findFirstElementById<ITagableAttrib>(ID_INN);
			if (abn.isUl()) {
				panFl.Visibility = Visibility.Collapsed;
				panFl.Pass = true;
				tbinn.TagName = "ИННЮЛ";
				tbinn.restr = "-1☻string☺1☻10☺4☻([0-9]{1}[1-9]{1}|[1-9]{1}[0-9]{1})[0-9]{8}";
				setPassToAtribs(panFl, true, ID_fam_Np, ID_ima_Np);
				panFl.processAllAtribs(a=>(a as FrameworkElement).Visibility=Visibility.Collapsed);
			} else {
				panUl.Visibility = Visibility.Collapsed;
				panUl.Pass = true;
				tbinn.TagName = "ИННФЛ";
				tbinn.restr = "-1☻string☺1☻12☺4☻([0-9]{1}[1-9]{1}|[1-9]{1}[0-9]{1})[0-9]{10}";
				setPassToAtribs(panUl, true, ID_NAIMORG);
				setPassToAtribs(tab1, true, ID_KPP);
				panUl.processAllAtribs(a=>(a as FrameworkElement).Visibility=Visibility.Collapsed);
			}
			var podpfirst=findFirstPanelMulById(ID_PANEL_PODPISANT);
			var tbFam=findTextBoxById(podpfirst, ID_FAM_PODPIS);
			// The signer's surname box is bound to the RefPluginEmploPodpisant custom reference
			// plugin. The name is REF_CUSTOM_PREFIX followed by the plugin's type name.
			var refPodpName=REF_CUSTOM_PREFIX+typeof(RefPluginEmploPodpisant).Name;
			if(tbFam.RefText!=refPodpName) {
				tbFam.RefText=refPodpName;
			}
			tbFam.MaxLength=60;
			setMaxLenToAtrib(podpfirst, ID_IMA_PODPIS, 60);
			setMaxLenToAtrib(podpfirst, ID_OTCH_PODPIS, 60);
			setMaxLenToAtrib(podpfirst,ID_NAIM_ORG_PODPIS,1000);
			// The limit for the document-name field comes from an engine resource and is cast
			// straight to int.
			var odz=engineLib.getResource("naimDocMaxLen");
			int nn=(int)odz;
			setMaxLenToAtrib(podpfirst, ID_NAIM_DOC, nn);
			
			var tbKpp=findTextBoxByIdFree(pageFirst,"a89");
			if(tbKpp!=null) tbKpp.AC=true;
			var tbinn2=findTextBoxByIdFree(pageFirst,"a91");
			if(tbinn2!=null) tbinn2.AC=true;
			panDocAtribs = findFirstPanelMulById(ID_PANEL_DOC_ATRIBS);
			if(panDocAtribs!=null) {
				tbPoMestu = panDocAtribs.findTextBoxById(ID_POMESTU);
				if(tbPoMestu!=null) {
					tbPoMestu.AC=true;
					tbPoMestu.CanAC=true;
				}
			}
			var tbOt1=findTextBlockByIdFree(panDocAtribs,"a70");
			if(tbOt1!=null) {
				tbOt1.FontStyle = FontStyles.Normal;
			}
			var tbOt2=findTextBlockByIdFree(panDocAtribs,"a73");
			if(tbOt2!=null) tbOt2.FontStyle = FontStyles.Normal;
			
			// Left-aligns the panel nearest to element "a131".
			var namPan=getNearestPanel("a131");
			namPan.HorizontalAlignment=HorizontalAlignment.Left;
			
			// Adds the getOtchestvo note as a plain TextBlock at the end of the first tab's main
			// stack panel.
			var mainStack=getMainStackPanelOfTabItem(tab1.Items[0] as TabItem);
			var asss=new TextBlock(); 
			asss.Margin=new Thickness(5);
			asss.Text=getOtchestvo();
			mainStack.Children.Add(asss);
			
			var tbPrPodp=findTextBoxById(podpfirst,ID_PR_PODP);
			var nextBu=tbPrPodp.getRefButt();
			nextBu.Visibility=Visibility.Collapsed;

			// The ordinary period list is registered and bound to the Период box. The
			// reorganisation list is registered only when a subclass supplies one, and
			// filterRefPeriod later reads both lists by index.
			var refContPeriods=getRefContentPeriods();
			addRefToMapAndsetToElemById(ID_PERIOD,ID_REF_PERIOD,refContPeriods);
			var refContPeriodsReorg=getRefContentPeriodsReorg();
			if(refContPeriodsReorg!=null) {
				addRefToMapOrUpdate(ID_REF_PERIOD_REORG,refContPeriodsReorg);
			}
			panelPodpisant=findFirstPanelMulById(pageFirst,ID_PANEL_PODPISANT);
			
			// This replaces any existing entry under the same key, the same result
			// addRefToMapOrUpdate gives for the other lists.
			var refPoMestu=getRefContentPoMestu();
			if(mapRefs.ContainsKey(ID_REF_PO_MESTU)) {
				mapRefs[ID_REF_PO_MESTU]=refPoMestu;
			} else mapRefs.Add(ID_REF_PO_MESTU,refPoMestu);
			setRefToElemByIdFree(tab1,ID_POMESTU,ID_REF_PO_MESTU);
			
			var kbkList=getKbkListOneLine();
			addRefToMapOrUpdate(REF_KBK,kbkList);
		}
		
		private void setActualPeriod() {
			var pmu=findFirstPanelMulById(pageFirst,ID_PANEL_DOC_ATRIBS);
			var tbPer=pmu.findTextBoxById(ID_PERIOD);
			var arrPeriodsAll=PanelReference.getLinesByRefName(ID_REF_PERIOD);
			var arrPerFilter=filterRef(arrPeriodsAll,tbPer);
			if(arrPerFilter.Length>0) {
				var fi=PanelReference.getFirstValue(arrPerFilter[0]);
				tbPer.setText(fi);
			}
		}

		protected virtual string getOtchestvo(){
			return "* отчество указывается при наличии";
		}

		/// <summary>
		/// Narrows the period list to the form's current period. When only one yearly period is
		/// available, the full list sarr1 is returned unchanged. Otherwise the result has sa[ind],
		/// plus arr2[ind] when a reorganisation list exists. Both lists must be the same length
		/// because they are matched by position, and a mismatch throws. An index past the end of sa
		/// is logged, and the first entry is returned instead.
		/// </summary>
		protected string[] filterRefPeriod(string[] sarr1, string[] sa, string[] arr2) {
			var pi=FormInfo.ProcInfo.getAvailablePeriods();
			if (pi.Count==1 && pi[0].Cat==PerCat.year) return sarr1;
			else {
				var ind=PeriodItem.getIndexOfPeriod(FormInfo.PeriodOnForm.Period);
				var ll=new List<string>();
				if(ind>sa.Length-1) {
					engineLib.log(string.Format("ошибка фильтрации периодов: в справочнике элементов {0}, а индекс на форме {1}. возвращаем первый из справочника",sa.Length,ind),false);
					ll.Add(sa[0]);
					return ll.ToArray();
				}
				ll.Add(sa[ind]);
				if(arr2!=null) {
					if(arr2.Length!=sa.Length) throw new Exception(string.Format("не совпадает количество периодов простых ({0}) и для реорганизации/ликвидации ({1})",sa.Length,arr2.Length));
					else ll.Add(arr2[ind]);
				}
				return ll.ToArray();
			}
		}

		/// <summary>
		/// Only the Период box gets the period filter. Every other box goes to the base filter.
		/// </summary>
		public override string[] filterRef(string[] sarr1, TextBox1 cbr){
			if(cbr.Id==ID_PERIOD) {
				var artPer=PanelReference.getLinesByRefName(ID_REF_PERIOD);
				var artRO=PanelReference.getLinesByRefName(ID_REF_PERIOD_REORG);
				var ff= filterRefPeriod(sarr1,artPer,artRO);
				return ff;
			} else return base.filterRef(sarr1, cbr);
		}

		protected virtual string getRefContentPeriodsReorg () {
			return null;
		}
		
		/// <summary>
		/// Picks the list from the category of the first available period: months, quarters, or a
		/// one-line fallback "34-год" for anything else, including an empty list.
		/// </summary>
		protected virtual string getRefContentPeriods() {
			var pi=FormInfo.ProcInfo.getAvailablePeriods();
			if(pi.Count>0) {
				if(pi[0].Cat==PerCat.month)
				{
					return getPerContMonth();
				}
				if(pi[0].Cat==PerCat.kvartal)
				{
					return getPerContKvart();
				}
			}
			return "34-год";
		}

		protected virtual string getPerContKvart() {
			var ss="21-1 квартал\r\n22-2 квартал\r\n23-3 квартал\r\n24-4 квартал";
			return getRefStringFromFreeStrings(ss);
		}

		protected virtual string getPerContMonth() {
			var ss="01-январь\r\n02-февраль\r\n03-март\r\n04-апрель\r\n05-май\r\n06-июнь\r\n07-июль\r\n08-август\r\n09-сентябрь\r\n10-октябрь\r\n11-ноябрь\r\n12-декабрь";
			return getRefStringFromFreeStrings(ss);
		}

		protected virtual string getRefContentPoMestu() {
			var s="213 – по месту учета в качестве крупнейшего налогоплательщика\r\n214 – по месту нахождения российской организации, не являющейся крупнейшим налогоплательщиком\r\n215 – по месту нахождения правопреемника, не являющегося крупнейшим налогоплательщиком\r\n216 – по месту учета правопреемника, являющегося крупнейшим налогоплательщиком\r\n221 – по месту нахождения обособленного подразделения российской организации, имеющего отдельный баланс\r\n245 – по месту постановки на учет в налоговом органе иностранной организации\r\n281 – по месту нахождения объекта недвижимого имущества (в отношении которого установлен отдельный порядок исчисления и уплаты налога)";
			return getRefStringFromFreeStrings(s);
		}
		#endregion
		protected virtual void writeExtraAtribsForSvNp(XmlTextWriter w){}
		protected virtual void writePhone(XmlTextWriter w) {
			writeTagableAttribById(ID_PHONE,w);
		}
		/// <summary>
		/// Phone and subclass extras are written first, then the "НПЮЛ" or "НПФЛ" panel that
		/// matches the abonent type. This follows the hiding done in loadReferences.
		/// </summary>
		protected virtual void writeSvNpInner(XmlTextWriter w){
			writePhone(w);
			writeExtraAtribsForSvNp(w);
			var idNp = (abn.isUl() ? TAG_NPUL :TAG_NPFL);
			var panelNp=findFirstPanelMulById(idNp);
			processTags(w, panelNp);
		}
		
		/// <summary>
		/// Sets Pass on the ФИО and СвПред sub-panels for one processTags call and then restores
		/// the saved flags, so the form's own state is the same after export. With ПрПодп equal to
		/// "1", СвПред is always left out. ФИО is left out only for a non-"НПЮЛ" abonent when
		/// isRequirePodpisantFio returns false.
		/// </summary>
		protected virtual void writePodpisant(XmlTextWriter w){
			var panelSign = panelPodpisant;
			var podpControls = panelSign.findTextBoxValueTrimmed("ПрПодп");
			var prFIO=panelSign.findPanelById("ФИО");
			var prNaim=panelSign.findPanelById("СвПред");
			bool podpPassSvPred=prNaim.Pass;
			bool podpPassFio=prFIO.Pass;
			var needFio=isRequirePodpisantFio();
			if(podpControls=="1" && !abn.isUl() && !needFio) prFIO.Pass=true;
			if(podpControls=="1") prNaim.Pass=true;
			processTags(w, panelSign);
			prFIO.Pass=podpPassFio;
			prNaim.Pass=podpPassSvPred;
		}

		protected virtual bool isRequirePodpisantFio(){
			return true;
		}

		public override string getFilename() {
			id_file=getIdFile();
			return id_file+".xml";
		}
		
		/// <summary>
		/// The three tag values are tested separately. "mamas" draws a black line on the top and
		/// left, "mamas1" on the top only, and "mamas2" only adds a 5-unit left margin.
		/// </summary>
		protected override void setBorderSpecialProps(Border b, string tag) {
			base.setBorderSpecialProps(b,tag);
			string tg=b.Tag as string;
			const string MAMAS="mamas";
			const string MAMAS2="mamas2";
			const string MAMAS1="mamas1";
			if(tg==MAMAS) {
				b.BorderThickness=new Thickness(1,1,0,0);
				b.BorderBrush=Brushes.Black;
			}
			if(tg==MAMAS2) {
				b.Margin=new Thickness(5,0,0,0);
			}
			if (tg==MAMAS1) {
				b.BorderThickness=new Thickness(0,1,0,0);
				b.BorderBrush=Brushes.Black;
			}
		}
		
		protected override bool isPassPanelByConditions(PanelMul p){
			return base.isPassPanelByConditions(p);
		}
		
		void setRequireToKpp() {
			var tbkpp=findTextBoxById(pageFirst,ID_KPP);
			tbkpp.Required=abn.isUl();
		}
		
		/// <summary>
		/// The KPP box is marked required only for an abonent where isUl() is true, and this
		/// happens before base.check, so the base validation sees the current flag. The signer
		/// rules are added afterwards.
		/// </summary>
		public override List<ErrorItem> check() {
			setRequireToKpp();
			var errors = base.check();
			podpisantCondi1(errors);
			
			svPredCondi(errors);
			return errors;
		}
		/// <summary>
		/// With ПрПодп equal to "2", an empty document-name box produces an error chained to the
		/// ПрПодп box.
		/// </summary>
		void svPredCondi(List<ErrorItem> a) {
			var tb2=findAtribValueById(ID_PR_PODP);
			var prPodp=getPrPodpTextBox();
			if(tb2=="2") {
				var naimDoc=findTextBoxById(tab1,ID_NAIM_DOC);
				if(naimDoc.IsEmpty) {
					var errorItem=new ErrorItem(naimDoc,0);
					errorItem.addChain(naimDoc,"Обязательный элемент при ",prPodp,"равном 2");
					a.Add(errorItem);
				}
			}
		}
		
		TextBox1 getPrPodpTextBox() {
			var prPodp=findTextBoxById(tab1,ID_PR_PODP);
			return prPodp;
		}
		/// <summary>
		/// Surname and first name are required when ПрПодп is "2", or when the INN has 10
		/// characters and ПрПодп is "1". Separately, an isUP abonent may not use ПрПодп "1".
		/// </summary>
		void podpisantCondi1(List<ErrorItem> listErr) {
			var innval=findAtribValueById(ID_INN);
			var tbppVal=findAtribValueById(ID_PR_PODP);
			var prPodp=getPrPodpTextBox();
			if(tbppVal=="2" || (innval.Length==10 && tbppVal=="1")) {
				var f=findTextBoxById(tab1,ID_FAM_PODPIS);
				var im=findTextBoxById(tab1,ID_IMA_PODPIS);
				setErrorToElem(f,prPodp,listErr);
				setErrorToElem(im,prPodp,listErr);
			}
			var isUp=abn.isUP;
			if (isUp && tbppVal=="1") {
				var ee=ErrorItem.create(prPodp, "Для организации-УП значение должно быть =2");
				listErr.Add(ee);
			}
		}

		void setErrorToElem(TextBox1 f,TextBox1 tbPrPodp,List<ErrorItem> listErr) {
			if(string.IsNullOrWhiteSpace(f.Text))
			{
				var e1=new ErrorItem(f,0);
				e1.addChain(f,"Обязательное поле при НПЮЛ или ", tbPrPodp, "=2");
				listErr.Add(e1);
			}
		}
		
		/// <summary>
		/// Records the root element name and its "ВерсФорм" attribute into struct_nbo.
		/// checkImportingFormat reads these right afterwards.
		/// </summary>
		void loadStruct(XmlDocument doc) {
			struct_nbo = new StructXml();
			struct_nbo.rootName = doc.DocumentElement.Name;
			var a2 = doc.DocumentElement.Attributes["ВерсФорм"];
			if (a2 != null) struct_nbo.versForm = a2.Value;
		}

		public override Abonent readAbonentDataFromXml(XmlDocument doc){
			var ab=getAbonent(doc);
			return ab;
		}

		/// <summary>
		/// Returns one item per mismatch: wrong root tag, wrong format version, or missing
		/// "Документ/&lt;main node&gt;". An empty list means all three checks passed.
		/// </summary>
		public override List<ImportCheckItem> checkImportingFormat(XmlDocument doc) {
			loadStruct(doc);
			var ret = new List<ImportCheckItem>();
			const string reqFileName = "Файл";
			if (struct_nbo.rootName != reqFileName) {
				ret.Add(new ImportCheckItem("корневой тег", reqFileName));
			}
			string reqVers =getVersForm();
			if (struct_nbo.versForm != reqVers) {
				ret.Add(new ImportCheckItem("версия формата", reqVers));
			}
			string reqNodeName = getMainNodeName();
			string xp = "Документ/" + reqNodeName;
			XmlNode node = doc.DocumentElement.SelectSingleNode(xp);
			if (node == null) {
				ret.Add(new ImportCheckItem("главный тег",reqNodeName));
			}
			return ret;
		}
		
		/// <summary>
		/// The KPP pair is added only for a 10-character INN. The INN and KPP go through getInn and
		/// getKpp, so the isUP and head-KPP overrides apply here as well.
		/// </summary>
		protected override List<string[]> getManda(){
			var optionalRead = new List<string[]>();
			var inn=getInn();
			var kpp= getKpp();
			var tac1=abn.Taxcode1;
			var tac2=abn.Taxcode2Anyway;
			optionalRead.Add(new[] { "ИНН", inn });
			if(inn.Length==10) optionalRead.Add(new[] { "КПП", kpp });
			optionalRead.Add(new[] { "Код НО1", tac1 });
			optionalRead.Add(new[] { "Код НО2", tac2 });
			return optionalRead;
		}

		/// <summary>
		/// The KPP reference button is enabled only when the abonent has obosobkas. In that case
		/// the box is also switched to the RefPluginObosob custom plugin. The reference buttons for
		/// Имя and Отчество of the signer are always disabled.
		/// </summary>
		protected override void setRefButtEnability(TextBox1 tb1, Button b) {
			base.setRefButtEnability(tb1,b);
			if(tb1.Id==ID_KPP) {
				if(b!=null) {
					var b1=abn.IsHasObosobkas();
					b.IsEnabled=b1;
					if(b1) {
						tb1.RefText=REF_CUSTOM_PREFIX+typeof(RefPluginObosob).Name;
					}
				}
			}
			if(tb1.Id==ID_IMA_PODPIS||tb1.Id==ID_OTCH_PODPIS) {
				b.IsEnabled=false;
			}
		}

		/// <summary>
		/// For an abonent that is not isUP and where isUl() is true, if the form's KPP differs from
		/// the abonent's own KPP, the user is asked which one to use. The answer sets
		/// isHeadInsteadObosobka, which getKpp reads later.
		/// </summary>
		public override void beforeAllInNabivalka() {
			base.beforeAllInNabivalka();
			if(!abn.isUP) {
				var kppFromForm=getKppFromForm();
				if(abn.isUl() && abn.Kpp!=kppFromForm) {
					var win=new WinAskKpp();
					win.setText(abn.Kpp,kppFromForm);
					win.ShowDialog();
					isHeadInsteadObosobka=win.IsHead();
				}
			}
		}

		public ICheckAttrib getNaimOrg(){
			var tb1=findFirstElementById<ICheckAttrib>(ID_NAIMORG);
			return tb1;
		}
		
		public void setNaimOrg(string s){
			setCustomValuesToForm(ID_NAIMORG,s);
		}

		/// <summary>
		/// For the KPP box, turning its autocalc on also turns autocalc on for the organisation
		/// name box. Turning it off changes nothing.
		/// </summary>
		protected override Action<TextBox1> getOnAutocalcChangeEvent(TextBox1 t) {
			if(t.Id==ID_KPP) {
				return tt=>{ if(tt.AC) { var tbNaimorg=getNaimOrg();
						tbNaimorg.AC=true;
					} };
			} else return base.getOnAutocalcChangeEvent(t);
		}
		
		public override string Knd {
			get {
				return FormInfo.ProcInfo.Knd;
			}
		}

		#region styles
		/// <summary>
		/// Each style is added only when tab1.Resources lacks that key, so a style of the same name
		/// defined by the form template stays in place.
		/// </summary>
		protected override void readStyles (XmlDocument doc){
			base.readStyles(doc);
			
			setStyleIfNeeded("oktmo", getStyleOktmo());
			setStyleIfNeeded("tel", getStyleTel());
			setStyleIfNeeded("inn", getStyleInn());
			setStyleIfNeeded("kpp", getStyleKpp());
		}
		
		protected void setStyleIfNeeded(string name,Style ss){
			if(!tab1.Resources.Contains(name)) {
				tab1.Resources.Add(name,ss);
			}
		}
		private Style getStyleOktmo(){
			string s=@"<Style xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' x:Key='oktmo'>
			<Setter Property='TextBlock.VerticalAlignment' Value='Top' />
			<Setter Property='Control.Width' Value='150' />
			<Setter Property='Control.Margin' Value='5,0,0,0' />
			<Setter Property='Control.FontSize' Value='11' />
		</Style>";
			return getStyle1(s);
		}
		private Style getStyleTel(){
			string s=@"<Style xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' x:Key='tel'>
			<Setter Property='TextBlock.VerticalAlignment' Value='Top' />
			<Setter Property='Control.Width' Value='200' />
			<Setter Property='Control.Margin' Value='5,0,0,0' />
			<Setter Property='Control.FontSize' Value='11' />
		</Style>";
			return getStyle1(s);
		}
		/// <summary>
		/// Parses the XAML-like text into an XmlDocument and converts it with StyleInfo. Malformed
		/// text would throw from LoadXml.
		/// </summary>
		protected Style getStyle1(string s){
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(s);
			var si = new WpfFormsEditor.classes.StyleInfo(doc.DocumentElement);
			var ss = si.getStyle();
			return ss;
		}
		private Style getStyleInn(){
			const string s="<Style x:Key='inn' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>\r\n"
							+"	<Setter Property='TextBlock.VerticalAlignment' Value='Top' />\r\n"
							+"	<Setter Property='Control.Width' Value='100' />\r\n"
							+"	<Setter Property='Control.Margin' Value='5,0,0,0' />\r\n"
							+"	<Setter Property='Control.FontSize' Value='11' />\r\n"
							+"</Style>";
			return getStyle1(s);
		}
		private Style getStyleKpp(){
			const string s="<Style x:Key='kpp' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>\r\n"
							+"	<Setter Property='TextBlock.VerticalAlignment' Value='Top' />\r\n"
							+"	<Setter Property='Control.Width' Value='90' />\r\n"
							+"	<Setter Property='Control.Margin' Value='5,0,0,0' />\r\n"
							+"	<Setter Property='Control.FontSize' Value='11' />\r\n"
							+"</Style>";
			return getStyle1(s);
		}
		#endregion

		protected virtual string getHashtagForKbk(){
			return null;
		}

		/// <summary>
		/// Reads the "kbk" reference as one string, filtered by the subclass hashtag, which is null
		/// by default.
		/// </summary>
		protected virtual string getKbkListOneLine(){
			var xr = engineLib.getRefByName("kbk");
			var hash=getHashtagForKbk();
			string list = xr.getRefOneString(hash);
			return list;
		}

		/// <summary>
		/// Only documents whose "Документ" carries a Период attribute are checked. The allowed
		/// codes come from the same filter as the form, and the imported period code and ОтчетГод
		/// are compared with the current ones. On a mismatch the user is asked, and "yes"
		/// overwrites the attribute with the first allowed code, which is the ordinary period code.
		/// "No" cancels the import.
		/// </summary>
		public override bool isAllGoodBeforeImport(XmlDocument doc) {
			var sf=doc.DocumentElement.SelectSingleNode("Документ");
			if(sf!=null && sf.Attributes[ID_PERIOD]!=null) {
				var per1=getRefContentPeriods();
				var per2=getRefContentPeriodsReorg();
				var sss=per1+"\r\n"+per2;
				var artSum=PanelReference.getLinesFromOneStringRef(sss);
				var art1=PanelReference.getLinesFromOneStringRef(per1);
				var art2=PanelReference.getLinesFromOneStringRef(per2);
				
				var arrPeriod =filterRefPeriod(artSum,art1,art2);
				if(arrPeriod.Length>0) {
					var perArrVals=PanelReference.getFirstValues(arrPeriod);
					var vv=sf.Attributes[ID_PERIOD].Value;
					var yearImp = XmlUtils.ReadAttr(sf, ID_YEAR).Trim();
					var yearTek = FormInfo.PeriodOnForm.Year.ToString();
					if(!perArrVals.Contains(vv) || yearTek!=yearImp) {
						// The year gets the "г." suffix for the question text only when it has
						// four characters.
						if(yearImp!=null && yearImp.Length==4) yearImp+="г.";
						var per=engineLib.getReadableXmlPer(vv);
						var nnn="неизвестный: код "+vv;
						if(per!=null) nnn=per;
						nnn+=" "+yearImp;
						var ei=engineLib.ask(string.Format("В импортируемом документе период ({0}) не совпадает с текущим. Загрузить документ с автоматической корректировкой периода?",nnn));
						if(ei) {
							sf.Attributes[ID_PERIOD].Value = perArrVals[0];
						} else return false;
					}
				}
			}
			return base.isAllGoodBeforeImport(doc);
		}


		/// <summary>
		/// Phone and OKVED are added to the base list of tags whose autocalc flag gets cleared.
		/// </summary>
		protected override List<string> getlistTagsToClearAC(){
			var ret= base.getlistTagsToClearAC();
			ret.Add(ID_PHONE);
			ret.Add(ID_OKVED);
			return ret;
		}
 

		/// <summary>
		/// Root element name and version read from an imported file by loadStruct.
		/// </summary>
		protected struct StructXml {
			public string rootName { get; set; }
			public string versForm { get; set; }
		}
	}
}
