/*
 * Links a parent block of OKTMO text boxes to child section tabs, where each child tab's OKTMO
 * label repeats one code chosen in the parent block. Picking a code through the reference button
 * either fills an excluded child tab or clones one, and changing a code rewrites the matching
 * labels and tab headers. Removing a parent block drops the child tabs that carry its code.
 * Removing or resetting a child tab may blank or delete the parent entry once no other tab keeps
 * that code. loadReferences must run first: it checks the required elements, binds every child
 * section to the parent's NameRef and leaves the children excluded and blank.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using System.Linq;
using CommonWpfLib.utils;
using CommonWpfLib;
using CommonLib;
using WpfFormsLib;
namespace WpfFormsLib.forms {
	public abstract class generic_nbo_oktmo:generic_nbo_reorg {
		protected const string ID_TB_OKTMO="tbOktmo1";
		protected const string ID_LBL_OKTMO="lblOktmo";
		protected const string ID_CHILD_OKTMO_PAGE="oktmoChild";
		protected const string ID_PARENT_OKTMO_MUL="parentOktmoMul";
		/// <summary>
		/// Runtime type of the concrete form, captured in the constructor and used in the error
		/// messages of loadReferences and req.
		/// </summary>
		protected Type typeMy=null;
		/// <summary>
		/// Log tag that logClone passes to logTaged.
		/// </summary>
		private const string TAG="CLONE";
		
		public generic_nbo_oktmo() {
			typeMy=GetType();
		}

		protected virtual string getWaringOfChildRazdels() {
			return "Внимание! Удаление блока приведет к удалению всех дочерних связанных разделов. Продолжить?";
		}
		
		public override string askBeforeDelPanel(List<PanelMul> list) {
			// Only the first panel of the list is checked; a parent OKTMO block gets the warning
			// about child sections, and any other list gets the base question.
			if(list.Count>0 && list[0].Id==ID_PARENT_OKTMO_MUL) {
				return getWaringOfChildRazdels();
			} else
				return base.askBeforeDelPanel(list);
		}
		
		protected override void deleteTabPure(TabItem ti) {
			log("удаляем вкладку");
			// Child sections are found by Id prefix, both on this tab and across tab1. When this
			// tab holds one and it is the only one on tab1, the tab is reset instead of removed.
			// Example: two child tabs give es1.Length 2 and a normal delete; one gives reset1.
			IElement[] es=findElementsByIdStart(ti, ID_CHILD_OKTMO_PAGE);
			log("нашли на вкладке разделов2: "+es.Length);
			if(es.Length>0) {
				IElement[] es1=findElementsByIdStart(tab1, ID_CHILD_OKTMO_PAGE);
				log("нашли всего разделов2: "+es1.Length);
				if(es1.Length>1) {
					base.deleteTabPure(ti);
				} else {
					reset1(ti);
					engineLib.tell("Нельзя удалить последнюю вкладку с Разделом 2. Она приведена в исходное отключенное состояние");
				}
			} else
				base.deleteTabPure(ti);
		}
		
		/// <summary>
		/// приводим вкладку в исходное отключенное состояние
		/// </summary>
		/// <param name="ti"></param>
		protected void reset1(TabItem ti) {
			// Header reset, exclusion and the hook come first, then runTabChange and
			// afterDeleteTab run as if the tab were gone, so the parent's entry for this code is
			// cleared or removed even though the tab stays.
			resetTabHeader(ti);
			PanelMul pm=getMainElementOfTabItemAsPanel(ti);
			pm.Excluded=true;
			pm.IsClonable=false;
			beforeSetInitial(pm);
			runTabChange(ti);
			afterDeleteTab(ti);
			// Empties the text boxes of every child section, not only this tab's.
			setInitialValuesToChildRazdel();
		}
		
		/// <summary>
		/// Hook run after the panel is excluded and made non-clonable, before the tab change; empty
		/// here.
		/// </summary>
		protected virtual void beforeSetInitial(PanelMul pm) {
		}

		protected override void afterDeleteTab(TabItem ti) {
			PanelMul panelChild=getPanelByTabitem(ti);
			// Only child sections are handled; other panels pass through with no action.
			if(panelChild.Id.StartsWith(ID_CHILD_OKTMO_PAGE)) {
				//нам нужно количество панелей с таким же октмо что и у панели-параметра
				string oktmoValueOld=getValuesToSearchSame(panelChild);
				DependencyObject doInitial=ti.Parent;
				int sameOktmoCount=getSameOktmoCount(oktmoValueOld);
				// A tab still attached to tab1 is itself among the counted sections, so a count of
				// 1 means no other tab keeps the code and is treated as 0. Example: code "A" only
				// on this attached tab gives 1, then 0, and the parent cleanup runs.
				if(ti.Parent!=null && sameOktmoCount==1) sameOktmoCount=0;
				TextBox1 tb1Oktmo=findTextBoxById(ID_TB_OKTMO);
				List<string> all=getAllOktmoOnPage(tb1Oktmo);
				List<ITagableAttrib> vals=getCouplesOfValuesInParent(oktmoValueOld);
				// At least one parent OKTMO box must hold the removed code exactly, or an
				// exception is thrown.
				if(vals.Count==0) throw new Exception("Не найдено родительских панелей со значениями из удаленного раздела!");
				string oktmo_all="";
				// Joins the trimmed labels of all child sections; an empty result means no child
				// section carries any code.
				runChildRazdels(p => {
					string oktmo=getOktmoLabelValue(p);
					oktmo_all+= oktmo.Trim();
				});
				bool oktmo_allEmpty=oktmo_all=="";
				// With one OKTMO box on the page, the matching parent boxes are blanked. With
				// several, the first matching parent block is deleted instead.
				if(sameOktmoCount==0 || oktmo_allEmpty) {
					if(all.Count==1) {
						for(int i=0; i<vals.Count; i++) {
							(vals[i] as TextBox1).setText("");
						}
					} else {
						PanelMul panFirstParent=getParentWithId(vals[0] as UIElement, ID_PARENT_OKTMO_MUL);
						// A tab still attached loses its code first, so the parent's cleanup does
						// not take it along with the parent.
						if(ti.Parent!=null) setOktmoLabel(panelChild, "");
						deletePanels(new List<PanelMul>{panFirstParent}, false);
					}
				}
			}
		}
		
		/// <summary>
		/// вытаскиваем октмо для сравнения
		/// </summary>
		/// <returns></returns>
		protected virtual string getValuesToSearchSame(PanelMul pm) {
			// The default comparison key is the label text alone; overrides can build a different
			// key for the same count and search.
			string oktmoValueOld=getOktmoLabelValue(pm);
			return oktmoValueOld;
		}
		
		protected virtual int getSameOktmoCount(string oktmoValueOld) {
			// Counts child sections whose label equals the value exactly, without trimming.
			int sameOKTMOcount=0;
			int sameOKTMOcount1=runChildRazdels(p => {
				string oktmo=getOktmoLabelValue(p);
				if(oktmo==oktmoValueOld) {
					sameOKTMOcount++;
				}
			});
			return sameOKTMOcount;
		}

		/// <summary>
		/// находим текстбоксы, которые надо очистить
		/// </summary>
		/// <param name="oktmoValueOld"></param>
		/// <returns></returns>
		protected virtual List<ITagableAttrib> getCouplesOfValuesInParent(string oktmoValueOld) {
			// Collects the parent OKTMO boxes whose Text equals the value exactly; afterDeleteTab
			// blanks these or uses the first to find its parent block.
			List<ITagableAttrib> res=new List<ITagableAttrib>();
			runParentPanels(p => {
				TextBox1 tb=findTextBoxById(p, ID_TB_OKTMO);
				if(tb.Text==oktmoValueOld) res.Add(tb);
			});
			return res;
		}

		protected void runParentPanels(Action<PanelMul> act) {
			// Applies the action to each parent OKTMO panel found by Id.
			PanelMul[] panels=findPanelMulById(ID_PARENT_OKTMO_MUL);
			foreach(PanelMul p in panels) {
				act(p);
			}
		}
		
		protected virtual string getValuesInParent(PanelMul p) {
			string oktmoValueOld=findAtribValueById(p, ID_TB_OKTMO);
			return oktmoValueOld;
		}
		
		
		protected virtual bool isGoodPanelToDelete(PanelMul p, string oktmoVal) {
			// A child section matches when its label equals the parent's code exactly.
			string oktmoValThis=getOktmoLabelValue(p);
			return oktmoVal==oktmoValThis;
		}
		
		protected virtual bool isEmptyOktmoVal(string s) {
			return String.IsNullOrWhiteSpace(s);
		}
		
		protected override void afterDeletePanel(Panel par, PanelMul pm) {
			// When a parent block is removed, tabs whose child label equals its code are first
			// collected, then removed from tab1, so the tabs are not removed while the child
			// sections are being walked.
			if(pm.Id==ID_PARENT_OKTMO_MUL) {
				log("удаляем панель с Id="+pm.Id);
				string oktmoVal=getValuesInParent(pm);
				log("нашли октмо в блоке: "+oktmoVal);
				//все блоки срабатывают, но пустые не нужно
				if(isEmptyOktmoVal(oktmoVal)) {
					log("выходим, раз октмо пустой");
					return;
				}
				List<TabItem> b=new List<TabItem>();
				runChildRazdels(p => {
					bool good=isGoodPanelToDelete(p, oktmoVal);
					if(good) {
						TabItem tii=getParentalTabItem(p);
						b.Add(tii);
					}
				});
				log("нашли табов с таким октмо: "+b.Count);
				foreach(TabItem ti in b) {
					tab1.Items.Remove(ti);
				}
				log("удалено");
			}
		}

		/// <summary>
		/// при загрузке панели первой формы и при удалении табов
		/// </summary>
		private void setInitialValuesToChildRazdel() {
			// Every TextBox1 in each child section is blanked, then setInitialExtra handles fields
			// specific to the form.
			List<PanelMul> razdels=findRazdelByIdStart(ID_CHILD_OKTMO_PAGE);
			foreach(PanelMul pm in razdels) {
				processElements(pm, ui => {
					if(ui is TextBox1) (ui as TextBox1).setText("");
				});
				setInitialExtra(pm);
			}
		}
		
		/// <summary>
		/// если в дочернем разделе есть поля, специфичные для формы, их также нужно проинициализировать
		/// </summary>
		/// <param name="pm"></param>
		protected virtual void setInitialExtra(PanelMul pm) {
			
		}
		
		
		private List<string> getAllOktmoOnPage(FrameworkElement fe) {
			return getAllAnyElemOnPage(fe, ID_TB_OKTMO);
		}
		
		protected List<string> getAllAnyElemOnPage(FrameworkElement fe, string id) {
			// Climbs to the root PanelMul of fe and reads the text of every element with the id,
			// blanks included.
			PanelMul pan=getParentalRootPanelMul(fe);
			var vals=findElementsById(pan, id);
			List<string> all=vals.Select(
				a=>(a as ITagableAttrib).getText()
			).ToList();
			return all;
		}

		
		protected virtual bool isOktmoExists(FrameworkElement fe) {
			// True when any value repeats; blank entries count like any other value. Example:
			// "A","B","A" gives 3 values and 2 distinct, so true.
			List<string> all=getAllOktmoOnPage(fe);
			List<string> dist=all.Select(
				a=>a).Distinct().ToList();
			if(all.Count!=dist.Count) return true;
			return false;
		}
		
		protected virtual void afterChildClone(PanelMul p) {
			
		}
		
		protected string getOktmoLabelValue(PanelMul p) {
			string oktmo=findAtribValueById(p, ID_LBL_OKTMO);
			return oktmo;
		}

		private void logClone(string s) {
			logTaged(TAG, s);
		}
		
		protected virtual void cloneChildPageWithOktmo(PanelMul panelParentOktmo, string val_oktmo) {
			logClone("клонируем дочернюю панель");
			// Child sections are grouped by Id. For an Id with several panels, the first with a
			// non-blank label is picked; a lone panel is picked as is. Example: labels blank, "A",
			// "B" pick "A"; if all are blank, that Id yields nothing.
			List<PanelMul> panels=findRazdelByIdStart(ID_CHILD_OKTMO_PAGE);
			Dictionary<string, List<PanelMul>> dic=new Dictionary<string, List<PanelMul>>();
			//разбиваем панели по айдишникам
			foreach(PanelMul p in panels) {
				var pm=p;
				if(dic .ContainsKey(pm.Id )) {
					dic[pm.Id].Add(pm);
				} else {
					var lst=new List<PanelMul>();
					lst.Add(pm);
					dic.Add(pm.Id, lst);
				}
			}
			//берем только нужные панели
			List<PanelMul> good=new List<PanelMul>();
			foreach(KeyValuePair<string, List<PanelMul>> pair in dic) {
				if(pair.Value.Count>1) {
					foreach(PanelMul p in pair.Value) {
						var oktmo=getOktmoLabelValue(p);
						if(!String.IsNullOrWhiteSpace(oktmo)) {
							good.Add(p);
							break;
						}
					}
				} else {
					PanelMul p=pair.Value[0];
					good.Add(p);
				}
			}
			
			foreach(PanelMul p in good) {
				var oktmo=getOktmoLabelValue(p);
				// An excluded section with a blank label is reused in place: enabled, bound to the
				// parent's NameRef, made clonable and labelled. Otherwise its tab is cloned and
				// the first child section of the copy gets the code and the ref, so the source tab
				// keeps its own code.
				if(p.Excluded && String.IsNullOrWhiteSpace(oktmo)) {
					p.Excluded=false;
					p.Ref=panelParentOktmo.NameRef;
					p.IsClonable=true;
					setOktmoLabel(p, val_oktmo);
					updateHeaderWithOktmo(p, val_oktmo);
					afterChildClone(p);
				} else if(p!=null) {
					int ind=getTabitemIndexByPanel(p);
					TabItem ti=tab1.Items[ind] as TabItem;
					var ti1=clonePageByTabItem(ti, false, true);
					setOktmoLabel(ti1, val_oktmo);
					PanelMul[] panels1=findPanelMulByIdStart(ti1, ID_CHILD_OKTMO_PAGE, true);
					PanelMul new1=panels1[0];
					new1.Ref=panelParentOktmo.NameRef;
					afterChildClone(new1);
					new1.Excluded=false;
					updateHeaderWithOktmo(new1, val_oktmo);
				}
			}
		}
		
		protected virtual void setOktmoLabel(UIElement ui1, string val) {
			setCustomValuesToForm(ui1, ID_LBL_OKTMO, val);
		}
		
		protected override bool isPanelNeedsInitialContent(PanelMul p) {
			// A panel without Id never needs initial content; child sections always do; the catch
			// rethrows the same exception.
			if(p.Id==null) return false;
			try {
				if(p.Id.StartsWith(ID_CHILD_OKTMO_PAGE)) return true;
				return base.isPanelNeedsInitialContent(p);
			} catch(Exception) {
				string xaml=CommonHelper.getXamlFromElement(p);
				throw;
			}
		}
		
		protected virtual string getDenyReaseonText() {
			return "Нельзя клонировать, если есть не выбранные ОКТМО";
		}
		
		/// <summary>
		/// родительскую панель нельзя клонировать, пока есть не выбранные ОКТМО
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		protected override string isPanelCanBeCloned(PanelMul p) {
			// Returns a reason text to refuse or null to allow. A parent block may not be cloned
			// while any OKTMO box on the page is blank.
			if(p.Id==ID_PARENT_OKTMO_MUL) {
				List<string> all1=getAllOktmoOnPage(p);
				bool empty=false;
				all1.ForEach(s1 => {
					if(String.IsNullOrWhiteSpace(s1)) empty=true;
				});
				if(empty) return getDenyReaseonText();
				return null;
			} else
				return base.isPanelCanBeCloned(p);
		}

		protected virtual string getFormattedOktmo(string s) {
			// The leading space lets the result follow the counter directly in the header.
			string res=String.Format(" октмо:{0}", s);
			return res;
		}
		
		protected virtual void updateHeaderWithOktmo(PanelMul panelNew, string s) {
			// Uses the panel's current counter from getCountered.
			var cou=getCountered(panelNew);
			updateHeaderWithOktmo(panelNew, s, cou);
		}
		
		/// <summary>
		/// вынесли в отдельный метод потому что перед этим мы фиксируем наш счетчик и используем здесь
		/// </summary>
		/// <param name="panelNew"></param>
		/// <param name="oktmo"></param>
		/// <param name="cou"></param>
		protected void updateHeaderWithOktmo(PanelMul panelNew, string oktmo, string cou) {
			// With a non-blank code the header is the tab's Tag, then the counter, then the
			// formatted code, and the panel's header addition is set too. Example: Tag "Раздел 2",
			// counter "1", code "123" give "Раздел 2" + "1" + " октмо:123". A blank code leaves
			// just the Tag. Tab activity then follows Excluded.
			var res="";
			if(!String.IsNullOrWhiteSpace(oktmo)) {
				var formatted=getFormattedOktmo(oktmo);
				res=cou+formatted;
				panelNew.setHeaderAdd(formatted);
			}
			var tis=getParentalTabItem(panelNew);
			string orig=tis.Tag as string;
			tis.Header=createTabHeaderPanel(orig+res);
			FormProcGeneric.setActivityToTab(tis, panelNew.Excluded);
		}

		
		protected override void afterPanelClone(PanelMul panelOld, PanelMul panelNew) {
			// The base clone handling runs first; then child sections get the source label copied
			// and their header rebuilt.
			base.afterPanelClone(panelOld, panelNew);
			//теперь пишем в октмо тот, который введен
			if(panelOld.Id!=null && panelOld.Id.StartsWith(ID_CHILD_OKTMO_PAGE)) {
				string oktmo=setOktmoToClonedPanel(panelOld, panelNew);
				updateHeaderWithOktmo(panelNew, oktmo);
			}
		}

		/// <summary>
		/// если у формы есть что-то еще кроме октмо
		/// </summary>
		/// <param name="panelOld"></param>
		/// <param name="panelNew"></param>
		/// <returns></returns>
		protected virtual string setOktmoToClonedPanel(PanelMul panelOld, PanelMul panelNew) {
			string val=setOkById(panelOld, panelNew, ID_LBL_OKTMO);
			return val;
		}

		protected string setOkById(PanelMul panelOld, PanelMul panelNew, string id) {
			// Copies the Text of the box with this id from the old panel to the new one and
			// returns the copied text.
			TextBox1 tb1=findTextBoxById(panelOld, id);
			string s=tb1.getText();
			TextBox1 tb2=findTextBoxById(panelNew, id);
			tb2.Text=tb1.Text;
			return tb2.Text;
		}

		
		protected virtual bool isGoodIdForOktmo(TextBox1 cbr) {
			return cbr.Id==ID_TB_OKTMO;
		}
		
		protected virtual string getTextToSetOktmo(TextBox1 cbr) {
			return cbr.getText();
		}
		
		
		protected override void afterRefPressed(TextBox1 cbr, Button btn, string val, string valOld, string[] sarr) {
			// For the parent OKTMO box: a duplicate code puts back the previous text and shows a
			// message. A first choice, with valOld blank, fills or clones a child tab and
			// renumbers the tabs. A change rewrites the labels holding the old value. Example: ""
			// to "A" clones, "A" to "B" updates.
			bool isGoodOktmoPanel=isGoodIdForOktmo(cbr);
			if(isGoodOktmoPanel) {
				bool exists=isOktmoExists(cbr);
				if(exists) {
					cbr.Text=valOld;
					string text=getAlreadyOktmoErrText(val);
					engineLib.tell(text);
				} else {
					var textComplex=getTextToSetOktmo(cbr);
					
					if(String.IsNullOrWhiteSpace(valOld)) {
						PanelMul par=getParentWithId(cbr, ID_PARENT_OKTMO_MUL);
						cloneChildPageWithOktmo(par, textComplex);
						updateTabsNumbers();
					} else {
						string old=valOld;
						string new1=val;
						updateValuesById(old, new1, cbr, textComplex);
					}
				}
			} else
				base.afterRefPressed(cbr, btn, val, valOld, sarr);
		}
		
		
		protected virtual string getAlreadyOktmoErrText(string val) {
			return String.Format("Такой ОКТМО уже выбран ({0})!", val);
		}
		
		protected virtual void updateValuesById(string old, string new1, TextBox1 cbr, string textComplex) {
			// Scans all elements; each label box whose text equals the old value gets the new
			// value, and its tab header is rebuilt.
			string id=ID_LBL_OKTMO;
			processElements(ui => {
				if(ui is TextBox1) {
					TextBox1 tb=ui as TextBox1;
					if(tb.Id==id && tb.getText()==old) {
						tb.Text=new1;
						var tabi=getParentalTabItem(tb);
						PanelMul pm=getPanelByTabitem(tabi);
						updateHeaderWithOktmo(pm, new1);
					}
				}
			});
		}
		
		protected override void loadReferences() {
			// Order matters: required elements are checked, and child sections must exist unless
			// isCryWhenChildNotFound is false. The first parent panel's NameRef, defaulting to its
			// Id, becomes every child's Ref. Then the reference is attached to the OKTMO boxes and
			// the child text is cleared.
			base.loadReferences();
			req(ID_TB_OKTMO);
			req(ID_LBL_OKTMO);
			PanelMul[] pans=reqPanel(ID_PARENT_OKTMO_MUL);
			
			List<PanelMul> razdels=findRazdelByIdStart(ID_CHILD_OKTMO_PAGE);
			bool cry=isCryWhenChildNotFound();
			if(razdels.Count==0 && cry) {
				throw new Exception(String.Format("На форме этого типа ({0}) должен присутствовать раздел с Id={1}", typeMy.Name, ID_CHILD_OKTMO_PAGE));
			}
			
			if(String.IsNullOrWhiteSpace(pans[0].NameRef)) pans[0].NameRef=pans[0].Id;
			
			foreach(PanelMul pm in razdels) {
				setInitialDataToChild(pm, pans[0].NameRef);
			}
			
			setRefToElemById1(tab1, ID_TB_OKTMO, REF_OKTMO);

			setInitialValuesToChildRazdel();
		}

		//чтобы в дочерних панелях можно было тоже пользоваться справочниками по октмо
		public override void setHandlers(UIElement uiTarget) {
			base.setHandlers(uiTarget);
			// A parent panel passed here gets the OKTMO reference on its box, as loadReferences
			// does for the boxes on tab1.
			if(uiTarget is PanelMul && (uiTarget as PanelMul).Id==ID_PARENT_OKTMO_MUL)
				setRefToElemById1(uiTarget, ID_TB_OKTMO, REF_OKTMO);
		}

		protected virtual bool isCryWhenChildNotFound() {
			// Overrides return false to allow a form without child sections.
			return true;
		}


		/// <summary>
		/// настройка начального состояния дочерней страницы с панелями и др объектами
		/// </summary>
		/// <param name="c">начальная страница</param>
		/// <param name="nameRef">для всех дочерних панелей один ref - от родительской панели</param>
		protected virtual void setInitialDataToChild(PanelMul c, string nameRef) {
			// A child section starts excluded, with Pass false, deletable, and not excludable
			// through its own control.
			c.Ref=nameRef;
			c.Pass=false;
			c.Excluded=true;
			c.IsExcludable=false;
			c.IsDeletable=true;
		}
		
		/// <summary>
		/// метод для получения родительских панелей.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private PanelMul[] reqPanel(string id) {
			PanelMul[] panelOktmo=findPanelMulById(tab1, id, false);
			if(panelOktmo==null) {
				throw new Exception(String.Format("На форме этого типа ({0}) должен присутствовать раздел с Id={1}", typeof (generic_nbo_oktmo).Name, id));
			}
			return panelOktmo;
		}
		
		/// <summary>
		/// проверка наличия атрибута на форме
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		protected virtual void req(string id) {
			// Throws when no attribute with this id exists on the form.
			ITagableAttrib[] cbrs=findAtribsById(id);
			if(cbrs.Length==0) {
				throw new Exception(String.Format("На форме этого типа ({0}) должен присутствовать атрибут с Id={1}", typeMy.Name, id));
			}
		}
		
		/// <summary>
		/// Runs the action on each child section found by Id prefix and returns how many there
		/// were.
		/// </summary>
		protected int runChildRazdels(Action<PanelMul> act) {
			var razdels=findRazdelByIdStart(ID_CHILD_OKTMO_PAGE);
			foreach(PanelMul p in razdels) {
				act(p);
			}
			return razdels.Count;
		}
		
		
		public override bool isButtonCanResetText(TextBox1 tbTarget) {
			// The OKTMO box cannot be cleared by its button, so changes go through
			// afterRefPressed.
			if(tbTarget.Id==ID_TB_OKTMO) return false;
			return base.isButtonCanResetText(tbTarget);
		}

		public override bool isPanelCanBeClone(PanelMul p) {
			// A parent OKTMO block always answers false here; other panels use the base rule.
			if(p.Id!=null && p.Id==ID_PARENT_OKTMO_MUL) {
				return false;
			} else
				return base.isPanelCanBeClone(p);
		}

		protected override void beforeClearPanelSingle(PanelMul panelMul) {
			base.beforeClearPanelSingle(panelMul);
			// Clearing a parent block removes all child tabs but the first and resets that one;
			// with no child tabs nothing happens.
			if(panelMul.Id==ID_PARENT_OKTMO_MUL) {
				var tabs=new List<TabItem>();
				runChildRazdels(p => {
					TabItem ti=getParentalTabItem(p);
					tabs.Add(ti);
				});
				
				//вычисляем табы и удаляем все, кроме нулевого
				if(tabs.Count==0) return;
				//удаляем все табы кроме первого
				if(tabs.Count==1) {
					reset1(tabs[0]);
				} else {
					for(int i=1; i<tabs.Count; i++) {
						tab1.Items.Remove(tabs[i]);
					}
					reset1(tabs[0]);
				}
			}
		}
		
		protected override string getExtraInfoForHeader(PanelMul p) {
			// Uses exact Id equality, so only a section whose Id is exactly the prefix gets the
			// "ОКТМО:" info.
			if(p.Id==ID_CHILD_OKTMO_PAGE) {
				var oktmo=p.findTextBoxValueTrimmed(ID_LBL_OKTMO);
				return "ОКТМО:"+oktmo;
			} else
				return base.getExtraInfoForHeader(p);
		}
	}
}
