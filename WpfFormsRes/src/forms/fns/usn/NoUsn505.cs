/*
 * Customises the inherited declaration form for the NO_USN 5.05 layout, whose main XML node is
 * УСН. Several amounts have a main box and an alternative box marked with Descr "alt" whose tag
 * ends in "1". Outside database save/load mode, the alternative is written under the main tag name
 * with a forced leading minus. On loading, a negative value is routed back to the alternative box
 * with the minus stripped. Panels cached by loadReferences feed the writing hooks and the checks.
 * Including one tax-calculation group excludes the other, and check adds cross-field rules.
 */
using CommonWpfLib.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;

namespace WpfFormsRes.forms.fns.usn
{
		public class NoUsn505 : generic_nbo_reorg
		{
			/// <summary>
			/// Cached by loadReferences from fixed tab indexes; the writing hooks, checks and
			/// OnPanelExcluding read them without null checks, so loadReferences must run first.
			/// </summary>
			PanelMul razdel12, razdel11, page5, panAlter1, panAlter2;
			//Панели Расчет Налогов, исчисленных в в Раздэле 1.2
			List<string> listRazd1 = new List<string>() { "СумНалПУ_НП", "РасчНал1" };
			/// <summary>
			/// Together with listRazd1, the two mutually exclusive groups that OnPanelExcluding
			/// keeps opposite to each other.
			/// </summary>
			List<string> listRazd2 = new List<string>() { "СумНалПУ_СмНП", "РасчНал2" };

			/// <summary>
			/// Box Ids on tab 5, paired by index with listAlter1; getAlterList uses listAlter's
			/// count to index both, so the lists must keep the same length.
			/// </summary>
			List<string> listAlter = new List<string>()
			{
				"t240","t241","t242","t243"
			};

			List<string> listAlter1 = new List<string>()
			{
				"t250","t251","t252","t253"
			};

			protected override string getVersForm()
			{
				return "5.05";
			}

			protected override string getFilePrefix()
			{
				return "NO_USN";
			}

			protected override string getMainNodeName()
			{
				return "УСН";
			}

			/**
			 * для поля Декларация Page_2_1150064/НалПУ2  всегда отрицательное
			 * **/
			protected override string processAtrValue(TextBox1 tb)
			{
				// Blank text falls through to the base unchanged; otherwise a minus is added once.
				// For example "150" becomes "-150", and "-150" stays as it is.
				if (tb.Id == "НалПУ2" || tb.Descr =="alt")
				{
					string s = tb.getText();
					if (string.IsNullOrWhiteSpace(s))
						return base.processAtrValue(tb);
					if (!s.StartsWith("-"))
					{
						s = "-" + s;
					}
					return s;
				}
				else if (tb.Descr == "alt")
				{
					return base.processAtrValue(tb);
				}
				return base.processAtrValue(tb);
			}

			protected override void beforeUploadActions()
			{
				base.beforeUploadActions();
				// Runs after the base actions so the Pass flags chosen here are the last ones set
				// before writing.
				setPassToAlterable();
			}

			/**
			 * должны быть непустыми поля типа ОСНОВнОЕ и       АЛЬТЕРНАТИВНОЕ
			 * но не одновременно!
			 * ВЫСТАВИМ Pass неактуальному полю!
			 * **/
			void setPassToAlterable()
			{
				//собрать
				List<MyPair> list = new List<MyPair>();
				// Collects every alt attribute whose tag ends in "1" and pairs it with its main
				// counterpart. The counterpart is searched only inside the nearest parent
				// PanelMul.
				processAll<ITagableAttrib>((a) =>
				{
					if (a.Descr == "alt" && a.TagName.EndsWith("1"))
						list.Add(new MyPair() { elemAlter = a });
				});
				for (int i = 0; i < list.Count; i++)
				{
					MyPair mp = list[i];
					string s = ((IElement)mp.elemAlter).TagName;
					//и его неальтернативного аналога
					string s1 = s.Substring(0, s.Length - 1);
					//родительский
					PanelMul pm = CommonHelper.getFirstParentByType((mp.elemAlter as FrameworkElement), typeof(PanelMul)) as PanelMul;
					//неальтернативный найденный элемент
					TextBox1 foundMain = pm.findTextBoxByTagName(s1);
					// elemMain stays null when no counterpart exists; then only the alt field's
					// Pass is cleared.
					mp.elemMain = foundMain;
					((IElement)mp.elemAlter).Pass = false;
					if (mp.elemMain != null)
					{
						((IElement)mp.elemMain).Pass = false;

						// In database mode both fields keep Pass false, so both are stored.
						// Otherwise exactly one is marked: the main one if it is blank, else the
						// alt one. So when both are filled, the main value wins.
						if (!IsDatabaseSaveLoad)
						{
							string ss = mp.elemMain.getText();
							string ss1 = mp.elemAlter.getText();
							if (string.IsNullOrWhiteSpace(ss))
								((IElement)mp.elemMain).Pass = true;
							else
								((IElement)mp.elemAlter).Pass = true;
						}
					}
				}

			}

			/// <summary>
			/// Ahead of the РасчНал2 element, emits section 1.2 values that are not among its
			/// children. This includes an НалПУУменПер element taken from НалПУ2 if filled, else
			/// from НалПУ1.
			/// </summary>
			protected override void beforeOpenTagWriting(System.Xml.XmlTextWriter w, WpfFormsLib.classes.ITagablePanel pan1)
			{
				base.beforeOpenTagWriting(w, pan1);

				IElement elem = (IElement)pan1;

				if (elem.TagName == "РасчНал2" && !IsDatabaseSaveLoad)
				{
					PanelMul pan = razdel12;

					TextBox1 tb1 = pan.findTextBoxById("НалПУ1");
					TextBox1 tb2 = pan.findTextBoxById("НалПУ2");
					// No НалПУУменПер element is written when both boxes are empty.
					if ((!tb1.IsEmpty) || (!tb2.IsEmpty))
					{
						start(w, "НалПУУменПер");
						if (tb2.IsEmpty)
						{
							writeTagableAttrib(w, tb1);
						}
						else
						{
							writeTagableAttrib(w, tb2);
						}
						end(w);
					}

					PanelMul pm1 = pan.findPanelByTagName("НалПУМин");
					// Pass is cleared only for this write and then restored, so the НалПУМин panel
					// is emitted here whatever its flag says.
					bool old = pm1.Pass;
					pm1.Pass = false;
					processTags(w, pm1);
					pm1.Pass = old;
				}
			}

			protected override void beforeElementEnding(XmlTextWriter w, ITagablePanel pm)
			{
				base.beforeElementEnding(w, pm);
				IElement elem = (IElement)pm;
				if (elem.TagName == "СумНалПУ_СмНП" && !IsDatabaseSaveLoad)
				{
				}
			}

			protected override void loadReferences()
			{
				base.loadReferences();
				// Caches the tab panels; page5 must be set before panAlter1 and panAlter2 can be
				// found in it.
				Dictionary<string, string> mapRefsLocalCurrent = engineLib.mapRefsLocal;

				page5 = getMainElementOfTabItemByIndexAsPanelMul(5);
				panAlter1 = page5.findPanelByTagName("НалБазаУбыт");
				panAlter2 = page5.findPanelByTagName("НалБазаУбыт1");
				razdel12 = getMainElementOfTabItemByIndexAsPanelMul(2);
				razdel11 = getMainElementOfTabItemByIndexAsPanelMul(1);
			}

			public override void xmlLoadFromDoc(XmlDocument doc)
			{
				base.xmlLoadFromDoc(doc);

				// The document is searched for Документ/УСН under its root element; without it,
				// only the base load applies.
				XmlNode nBig = doc.DocumentElement.SelectSingleNode("Документ/УСН");

				if (nBig == null)
					return;

				XmlNode n1 = nBig.SelectSingleNode("СумНалПУ_НП");
				if (n1 != null)
				{
					PanelMul pRazd1_1 = getMainElementOfTabItemByIndexAsPanelMul(1);
					loadAlter(pRazd1_1, n1);

					PanelMul pRazd1_3 = getMainElementOfTabItemByIndexAsPanelMul(3);
					XmlNode n13 = n1.SelectSingleNode("РасчНал1");

					// РасчТоргСбор is optional; tab 4 is included only when the node exists, and
					// loadParAndChilds ignores a null node.
					loadParAndChilds(pRazd1_3, n13);
                    //#если рассчитан сбор по месту нахождения обособленных подразделений
                    XmlNode n134 = n13.SelectSingleNode("РасчТоргСбор");

					PanelMul pRazd1_4 = getMainElementOfTabItemByIndexAsPanelMul(4);
					if (n134 != null) pRazd1_4.Excluded = false;
					loadParAndChilds(pRazd1_4, n134);
					// Including the panel and then calling OnPanelExcluding makes the other tax
					// group excluded.
					pRazd1_1.Excluded = false;
					OnPanelExcluding(pRazd1_1);
				}

				XmlNode n2 = nBig.SelectSingleNode("СумНалПУ_СмНП");
				if (n2 != null)
				{
					PanelMul pRazd1_1 = getMainElementOfTabItemByIndexAsPanelMul(2);

					restore(n2, pRazd1_1, "НалПУ1");
					restore(n2, pRazd1_1, "НалПУ2");
					restore(n2, pRazd1_1, "НалПУМин");

					XmlNode n1271 = n2.SelectSingleNode("НалПУУменПер");

					if (n1271 != null)
					{
						TextBox1 tb125 = pRazd1_1.findTextBoxById("НалПУ1");
						TextBox1 tb126 = pRazd1_1.findTextBoxById("НалПУ2");
						// The sign decides the box. For example "-300" goes into НалПУ2 as "300",
						// while "300" goes into НалПУ1. This reverses the choice made in
						// beforeOpenTagWriting.
						string s125 = n1271.InnerText.TrimStart('-');

						TextBox1 tb;
						if (n1271.InnerText.StartsWith("-"))
						{
							tb = tb126;
						}
						else
							tb = tb125;

						setACattrPureWithText(tb, n1271, "_AC_", s125);
					}

					loadAlter(pRazd1_1, n2);

					PanelMul pRazd1_3 = getMainElementOfTabItemByIndexAsPanelMul(5);
					XmlNode n13 = n2.SelectSingleNode("РасчНал2");

					loadParAndChilds(pRazd1_3, n13);

					pRazd1_1.Excluded = false;
					OnPanelExcluding(pRazd1_1);
				}

				XmlNode nOtch = nBig.SelectSingleNode("ОтчетИсп");
				if (nOtch != null)
				{
					PanelMul pMain = getMainElementOfTabItemByIndexAsPanelMul(6);
					pMain.Excluded = false;

					// Each ОтчетИспКод node gets its own cloned panel. Clones are filled in list
					// order, so the i-th clone receives the i-th node.
					setValuesToPanelWithStates(pMain, nOtch);

					PanelMul panKods = pMain.findPanelByTagName("ОтчетИспКод");
					XmlNodeList nCodsList = nOtch.SelectNodes("ОтчетИспКод");
					List<PanelMul> pans = xmlClonePanelsFromNodesList(panKods, nCodsList);
					for (int i = 0; i < pans.Count; i++)
					{
						setValuesToPanelWithStates(pans[i], nCodsList[i]);
					}
				} //Отчет ОтчетИсп
			}

			/// <summary>
			/// Fills a panel from a node's attributes, then fills each direct child element into
			/// the sub-panel with the same tag name. Text nodes and children with no matching panel
			/// are skipped.
			/// </summary>
			void loadParAndChilds(PanelMul p, XmlNode nBig)
			{
				if (nBig == null) return; // optional section (e.g. РасчТоргСбор) absent from the file
				setValuesToPanelWithStates(p, nBig);

				foreach (XmlNode n1 in nBig.ChildNodes)
				{
					if (n1.NodeType != XmlNodeType.Element) continue;
					PanelMul pan1 = p.findPanelByTagName(n1.Name);
					if (pan1 == null)
						continue;
					// These two tags are looked up by Id instead, so a specific panel
					// (НалБазаУбыт, Исчисл1) receives them rather than the tag-name match.
					if (n1.Name == "НалБазаУбыт")
					{
						pan1 = p.findPanelById("НалБазаУбыт");
					}
					if (n1.Name == "Исчисл")
					{
						pan1 = p.findPanelById("Исчисл1");
					}
					setValuesToPanelWithStates(pan1, n1);
				}
			}

			/// <summary>
			/// Maps attributes onto boxes by tag name. Both listed forms have a leading minus
			/// removed. A main-name attribute that was negative goes to the name+"1" box. For
			/// example, if the panel has alt tag "X1", X="-150" sets X1 to "150".
			/// </summary>
			void loadAlter(PanelMul p1, XmlNode n)
			{
				//разобрать альтернативные
				List<string> listAlter0 = getAlterAtribsNames(p1);
				List<string> listAlter1 = listAlter0.Select(aa => aa + "1").ToList();
				foreach (System.Xml.XmlAttribute a in n.Attributes)
				{
					string name = a.Name;
					string value = a.Value;

					if (listAlter0.Contains(a.Name) || listAlter1.Contains(a.Name))
						value = value.TrimStart('-');

					if (listAlter0.Contains(a.Name))
					{
						if (a.Value.StartsWith("-"))
						{
							name += "1";
						}
					}
					p1.setValueToTextBoxByTagName(name, value);
				}
			}

			/// <summary>
			/// Returns the main tag names of the panel's alt attributes, each formed by dropping
			/// the last character of the alt tag.
			/// </summary>
			List<string> getAlterAtribsNames(PanelMul p)
			{
				List<ITagableAttrib> lis1 = p.getAtribsByCondi((a) => { return a.Descr == "alt"; });
				List<string> li2 = new List<string>();
				foreach (ITagableAttrib a in lis1)
				{
					li2.Add(a.TagName.Substring(0, a.TagName.Length - 1));
				}
				return li2;
			}

			/// <summary>
			/// Copies a child element's text into the box whose Id equals the element name; nothing
			/// happens if the element is absent.
			/// </summary>
			void restore(XmlNode n2, PanelMul pRaz2, string s)
			{
				XmlNode n125 = n2.SelectSingleNode(s);
				if (n125 != null)
				{
					TextBox1 tb125 = pRaz2.findTextBoxById(s);
					setACattrPureWithText(tb125, n125, "_AC_", n125.InnerText);
				}
			}

			protected override string processTagNameOfNode(WpfFormsLib.classes.ITagablePanel pan1)
			{
				IElement elem1 = (IElement)pan1;
				// In file mode the alternative panel is written under the main panel's name; in
				// database mode its own tag is kept.
				if (elem1.TagName == "НалБазаУбыт1" && !IsDatabaseSaveLoad)
					return "НалБазаУбыт";
				else
					return base.processTagNameOfNode(pan1);
			}

			public override void init(XmlDocument doc)
			{
				base.init(doc);
				if (engineLib.IsDevMode)
				{
				}
			}

			/// <summary>
			/// Panels whose tag is in listBad get excl, and those in listGood get its opposite;
			/// panels without a tag are left alone.
			/// </summary>
			void runExcluding(List<string> listBad, List<string> listGood, bool excl)
			{
				this.processRazdels((p) =>
				{
					if (p.TagName != null)
					{
						if (listBad.Contains(p.TagName))
						{
							p.Excluded = excl;
						}

						if (listGood.Contains(p.TagName))
						{
							p.Excluded = !excl;
						}
					}
				});
			}

			public override void OnPanelExcluding(PanelMul p)
			{
				base.OnPanelExcluding(p);
				if (listRazd1.Contains(p.TagName))
				{
					// The changed panel's group follows its state, and the other group gets the
					// opposite. For example, including СумНалПУ_НП excludes СумНалПУ_СмНП and
					// РасчНал2.
					runExcluding(listRazd2, listRazd1, !p.Excluded);

					//если панель с листа 1 исключается, то искл и лист 1.4
					if (p.Excluded)
					{
						// Takes the first section whose tag starts with РасчТоргСбор, so excluding
						// the first group also excludes tab 1.4.
						PanelMul p14 = findRazdelByTagNameStart("РасчТоргСбор")[0];
						p14.Excluded = true;
					}
				}
				if (listRazd2.Contains(p.TagName))
				{
					runExcluding(listRazd1, listRazd2, !p.Excluded);
				}
				// panAlter1 and panAlter2 are kept in opposite states, so only one loss/base panel
				// is included at a time.
				if (p == panAlter1)
				{
					panAlter2.Excluded = !p.Excluded;
				}
				if (p == panAlter2)
				{
					panAlter1.Excluded = !p.Excluded;
				}
			}



			protected override void afterPanelWriting(System.Xml.XmlTextWriter w, WpfFormsLib.PanelMul pan1)
			{
				base.afterPanelWriting(w, pan1);
			} //afterPanelWriting

			/// <summary>
			/// Builds tag/value pairs from the tab-5 box pairs. A pair is skipped when both boxes
			/// are empty, and tb0 is used when only it is filled. Otherwise tb1 wins with a forced
			/// minus. For example, tb1 "300" gives its tag with "-300".
			/// </summary>
			List<string[]> getAlterList()
			{
				List<string[]> li = new List<string[]>();

				for (int i = 0; i < listAlter.Count; i++)
				{
					TextBox1 tb0 = page5.findTextBoxById(listAlter[i]);
					TextBox1 tb1 = page5.findTextBoxById(listAlter1[i]);
					if (tb0.IsEmpty && tb1.IsEmpty)
						continue;

					if (tb1.IsEmpty)
					{
						li.Add(new string[] { tb0.TagName, tb0.getText() });
						continue;
					}

					string s1 = tb1.getText();
					if (!s1.StartsWith("-"))
						s1 = "-" + s1;

					li.Add(new string[] { tb1.TagName, s1 });

				}

				return li;
			}

			protected override void afterElementEnding(XmlTextWriter w, ITagablePanel p)
			{
				base.afterElementEnding(w, p);

				IElement el = (IElement)p;
				if (el.TagName == "Расход" && !IsDatabaseSaveLoad)
				{
					//разобрать массив аттрибутов с альтерн.знач
					List<string[]> li = getAlterList();
					// With no filled pairs, no НалБазаУбыт element is written.
					if (li.Count > 0)
					{
						// Written after the Расход element closes, as a separate element carrying
						// the collected attributes.
						start(w, "НалБазаУбыт");
						foreach (string[] ss in li)
						{
							w.WriteAttributeString(ss[0], ss[1]);
						}
						end(w);
					}
				}
			}

			protected override string processTagName(ITagableAttrib a)
			{
				if (a.Descr == "alt" && !IsDatabaseSaveLoad)
				{
					// Drops the trailing "1", so НалПУУменПер1 is written as НалПУУменПер.
					string s = a.TagName.Substring(0, a.TagName.Length - 1);
					return s;
				}
				else
					return base.processTagName(a);
			}

			protected override string getRefContentPoMestu()
			{
				// Each reference entry is a "code - description" line, with lines joined by CRLF
				// and parsed by getRefStringFromFreeStrings.
				return getRefStringFromFreeStrings("120 - по месту жительства индивидуального предпринимателя\r\n" +
					"210 - по месту нахождения российской организации\r\n" +
					"215 - по месту нахождения правопреемника, не являющимся крупнейшим налогоплательщиком");
			}

			protected override string getRefContentPeriods()
			{
				string s = "34 - календарный год\r\n" +
					"50 - последний налоговый период при реорганизации (ликвидации) организации (при прекращении деятельности в качестве индивидуального предпринимателя)\r\n" +
					"95 - последний налоговый период при переходе на иной режим налогообложения\r\n" +
					"96 - последний налоговый период при прекращении предпринимательской деятельности, в отношении которой налогоплательщиком применялась упрощенная система налогообложения";
				string s1 = getRefStringFromFreeStrings(s);
				return s1;
			}

			public override List<WpfFormsLib.classes.nabivalka.ErrorItem> check()
			{
				// The form-specific errors are appended after the base ones.
				List<WpfFormsLib.classes.nabivalka.ErrorItem> li = base.check();
				//Лист "Заявление" - "Раздаел 1.1"
				checkRazdel11(li);
				//Раздаел 1.2
				checkRazdel12(li);
				//Должны быть заполнены указатель основного или альтернативного метода расчета
				check22(li);
				return li;
			}


			private void check22(List<ErrorItem> li)
			{
				// Uses the first section whose Id starts with РасчНал2; when it is excluded, no
				// error is added.
				PanelMul pRasch22 = findRazdelByIdStart("РасчНал2")[0];
				if (pRasch22.Excluded) return;
				PanelMul pBaza = pRasch22.findPanelByTagName("НалБазаУбыт");
				PanelMul pBazaAlt = pRasch22.findPanelByTagName("НалБазаУбыт1");
				if (pBaza.IsEmptyText && pBazaAlt.IsEmptyText)
					addError(li, pRasch22, "Должны быть заполнены панели [Налоговая база...] или [Сумма полученного убытка...]");
			}

			/**
			 * либо поле 100 либо поле 110, либо поле 120 обязаны быть заполнены !
			 * **/
			private void checkRazdel12(List<ErrorItem> li)
			{
				if (razdel12.Excluded) return;
				TextBox1 tb100 = razdel12.findTextBoxById("НалПУ1");
				TextBox1 tb110 = razdel12.findTextBoxById("НалПУ2");
				TextBox1 tb120 = razdel12.findTextBoxById("НалПУМин");

				// These rules are independent. Filling all three boxes adds two errors, and
				// filling none adds one.
				if (tb100.IsNonEmpty && tb110.IsNonEmpty)
					addError(li, tb100, "и", tb110, " не могут быть заполнены одновременно");

				if ((tb100.IsNonEmpty || tb110.IsNonEmpty) && tb120.IsNonEmpty)
					addError(li, tb120, "не может быть заполнено одновременно с одной из строк 100 и 110");

				if (tb100.IsEmpty && tb110.IsEmpty && tb120.IsEmpty)
					addError(li, tb100, "или", tb110, tb120, "должны быть заполнены");
			}
			private void checkRazdel11(List<ErrorItem> li)
			{
				if (razdel11.Excluded) return;
				TextBox1 tb125 = razdel11.findTextBoxByTagName("НалПУУменПер");
				TextBox1 tb1251 = razdel11.findTextBoxByTagName("НалПУУменПер1");

				// Exactly one of the two boxes must be filled: both filled and both empty each add
				// one error.
				if (tb125.IsNonEmpty && tb1251.IsNonEmpty)
					addError(li, tb125, "и", tb1251, " не могут быть заполнены одновременно");

				if (tb125.IsEmpty && tb1251.IsEmpty)
					addError(li, tb125, "или", tb1251, "должны быть заполнены");

			}
			protected override void calc1()
			{
				base.calc1();
			}

			/// <summary>
			/// Links an alt attribute to its main counterpart for setPassToAlterable; elemMain is
			/// null when none is found.
			/// </summary>
			class MyPair
			{
				public ITagableAttrib elemAlter { get; set; }
				public ITagableAttrib elemMain { get; set; }
			}

		}
	}
