/*
 * Implements version 0.8 of the 4-ФСС form on top of form_4fss. calc1 fills derived fields on
 * sheet 1 by subtracting pairs of entered values and copies two table 5 cells into custom fields.
 * setAbonentInfo then writes the signatory's name and document. check sets checkBudjet before
 * delegating to base.check, so any checkOneElem call made during it sees the current flag. It then
 * appends required-table checks, a less-or-equal comparison, a code-pair rule and an address
 * length limit to the base results.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;
using CommonLib.util;
using System.Xml;
using CommonLib.attrs;

namespace WpfFormsRes.forms.fss {
	/// <summary>
	/// Описывает класс формы 4-ФСС
	/// </summary>
	[php_impl]
	public class form_4fss08 : form_4fss {

		#region константы - идентификаторы элементов, для которых написаны обработчики

		/// <summary>
		/// The same ids appear as literal strings in calc1's difer calls, so renaming an element
		/// means updating both places.
		/// </summary>
		private const string s1_9 = "FssDebt";
		private const string s1_11 = "S2R18";
		private const string s1_12 = "S2R19";
		private const string s1_14 = "S2R20";

		private const string s7_9 = "T7R18C1";
		private const string s7_11 = "T7R39C1";
		private const string s7_12 = "T7R19C1";
		private const string s7_14 = "T7R40C1";

		/// <summary>
		/// checkSpecControls requires EMPLO_JEN to be less than or equal to EMPLO_SRED.
		/// </summary>
		private const string EMPLO_SRED = "T1R1C2";
		private const string EMPLO_JEN = "T1R2C2";
		#endregion

		private static Func<Double, Double, String> cm;

		protected override string getVersion() {
			return "0.8";
		}

		/// <summary>
		/// Each call passes the helper an id plus a space-separated list of ids, the same
		/// two-argument form difer uses.
		/// </summary>
		protected override void calc6small() {
			sumElemsAndAddToIdOneString("sum63", "NC1 C1");
			sumElemsAndAddToIdOneString("sum64", "NC2 C2");
			sumElemsAndAddToIdOneString("sum65", "NC3 C3");
			sumElemsAndAddToIdOneString("sum6new", "NC T1R3C2");
		}

		/// <summary>
		/// setFioPodpisanta runs after the base fill, so its CEO and document values are written
		/// last.
		/// </summary>
		protected override void setAbonentInfo() {
			base.setAbonentInfo();
			setFioPodpisanta();
		}

		/// <summary>
		/// Заполнение листа 1
		/// </summary>
		protected override void calc1() {
			// The base sheet 1 values are filled first, then the differences are computed from
			// them.
			base.calc1();
			// difer subtracts the second id's value from the first: FssDebt 500 and S2R18 200 give
			// sum10 = 300.
			difer("sum10", "FssDebt S2R18");
			difer("sum13", "S2R19 S2R20");
			difer("sum7_10", "T7R18C1 T7R39C1");
			difer("sum7_13", "T7R19C1 T7R40C1");
			PanelMul tab5 = findFirstPanelMulById("tab5");
			string temp = findAtribValueById("T5R1C8");
			setCustomValuesToForm(tab5, "sum5_12_9", temp);
			temp = findAtribValueById("T5R1C7");
			setCustomValuesToForm(tab5, "sum5_14_9", temp);
		}


		/// <summary>
		/// вычисление difer в указанном поле
		/// </summary>
		/// <param name="target">id of result attr(s)</param>
		/// <param name="ids">id of 2 items, separated by space</param>
		private void difer(string target, string ids) {
			// Ids must be separated by exactly one space; a double space yields an empty id.
			string[] als = ids.Split(' ');
			List<IElement> list = new List<IElement>();
			foreach (string id in als) {
				IElement elem = findFirstElementById(id);
				list.Add(elem);
			}
			var ielems = list.ToArray();

			// If fewer than two numbers come back, the target field keeps its old text.
			var arr = getArrDouble(ielems);
			if ((arr == null) || (arr.Length < 2))
				return;
			var res = findTextBoxById(target);
			// The double is turned into text with the current culture, so 10.5 - 3 gives "7.5" or
			// "7,5".
			res.Text = "" + (arr[0] - arr[1]);
		}


        /// <summary>
        /// setFioPodpisanta writes the signatory's document name into this field.
        /// </summary>
        protected override string ID_NAIM_DOC
        {
            get { return "UpolnDoc"; }
        }

        protected override string ID_PR_PODP
        {
            get { return "Upoln"; }
        }

        protected override void setFioPodpisanta() {
			PODPISANT p = getPodpisantData();

			// With surname, name and patronymic all blank the result is ",,", which is empty once
			// the commas are removed, so CEO is not overwritten; the document name is written
			// either way.
			string newfio = string.Format("{0},{1},{2}", p.f, p.i, p.o);
			bool isEmpty = string.IsNullOrWhiteSpace(newfio.Replace(",", ""));
			if (!isEmpty)
				setCustomValuesToForm("CEO", newfio);
			setCustomValuesToForm(ID_NAIM_DOC, p.doc);
		}

		/// <summary>
		/// general check
		/// </summary>
		/// <param name="listErr"></param>
		/// <param name="getCompare">if result is null - no error, else put result error</param>
		private void common1(string id1, string id2, List<ErrorItem> listErr, Func<Double, Double, String> getCompare) {
			// Blank or non-numeric text in either field ends the check with no message; only a
			// non-blank comparator result becomes a warning on the first element that also
			// references the second.
			ITagableAttrib a1 = findFirstElementById<ITagableAttrib>(id1);
			ITagableAttrib a2 = findFirstElementById<ITagableAttrib>(id2);
			string simple1 = a1.getText();
			string simple2 = a2.getText();
			if (string.IsNullOrWhiteSpace(simple1) ||
				string.IsNullOrWhiteSpace(simple2))
				return;
			double? ret1 = CommonUtils.getDoubleOrNull(simple1);
			double? ret2 = CommonUtils.getDoubleOrNull(simple2);
			if ((ret1 == null) || (ret2 == null))
				return;

			string err = getCompare((double)ret1, (double)ret2);
			if (string.IsNullOrWhiteSpace(err))
				return;

			ErrorItem ee = ErrorItem.create(a1 as UIElement, err, a2 as UIElement);
			ee.setLevel(ErrorItem.LVL_WARN);
			listErr.Add(ee);
		}

		/// <summary>
		/// sure is less or equal
		/// </summary>
		private void lesserOrEqual(string s1, string s2, List<ErrorItem> listErr) {
			// d1 = 12 and d2 = 10 fail the test and return the message; d1 = 10 and d2 = 10 pass.
			common1(s1, s2, listErr, (double d1, double d2) => {
				if (d1 <= d2) return null;
				return "должно быть меньше или равно";
			});
		}

		/// <summary>
		/// ТипНачисленияВозмещения и ВидНачисленияВозмещения
		/// </summary>
		private void shifr2(List<ErrorItem> listErr) {
			// Only empty text skips the rule. If the first code is 121, 151 or 161, the second
			// must be 01; if it is 141, the second must be 02. For example, 151 with 02 gives a
			// warning.
			TextBox1 t1 = findTextBoxById(TAX_TYPE);
			TextBox1 t2 = findTextBoxById(TAX_TYPE2);
			string s1 = t1.getText();
			string s2 = t2.getText();
			if (s1 == "" || s2 == "")
				return;
			List<string> a = new List<string>(new string[] { "121", "151", "161" });
			ErrorItem eee;
			if (a.Contains(s1) && s2 != "01") {
				eee = ErrorItem.createWarn(null, "Если показатель", t1, "равен 121,151,161, то", t2
					, "должен быть 01");
				listErr.Add(eee);
			} else if (s1 == "141" && s2 != "02") {
				eee = ErrorItem.createWarn(null, "Если показатель", t1, "равен 141, то", t2
					, "должен быть 02");
				listErr.Add(eee);
			}
		}

		private void checkSpecControls(List<ErrorItem> a) {
			lesserOrEqual(EMPLO_JEN, EMPLO_SRED, a);
			shifr2(a);
		}

		/// <summary>
		/// Set in check: true only when getBudjetValue returns "1".
		/// </summary>
		private bool checkBudjet = false;

		protected override void checkOneElem(UIElement ui, List<ErrorItem> res, PanelMul p) {
			if (ui is ITagableAttrib) {
				ITagableAttrib tag = ui as ITagableAttrib;
				// Elements with Id "bud_" are skipped unless checkBudjet is set; every other
				// element goes to the base check.
				if (tag.Id == "bud_") {
					if (checkBudjet == false)
						return;
				}
				base.checkOneElem(ui, res, p);
			} else
				base.checkOneElem(ui, res, p);
		}

		private void reqTable3(List<ErrorItem> a) {
			PanelMul p3 = findFirstPanelMulById("panel3");
			bool emp = true;
			// Text boxes whose AC is true are ignored; the table counts as filled if any other
			// text box holds non-whitespace text.
			processElements(p3, u => {
				if (u is TextBox1) {
					TextBox1 t = u as TextBox1;
					if (!t.AC) {
						if (!string.IsNullOrWhiteSpace(t.Text))
							emp = false;
					}
				}
			});
			if (emp) {
				ErrorItem eem2 = ErrorItem.create(p3, "Обязательна к заполнению");
				a.Add(eem2);
			}
		}

        private void reqTableCommon(List<ErrorItem> a, string id)
        {
            // Only the first panel returned for the id is checked; it is flagged when it has no
            // non-empty text boxes.
            PanelMul p61 = findPanelMulFromRazdels(id)[0];
            var all=p61.getNonEmptyTextBoxes();
            if (all.Count == 0)
                addError(a, p61, "Обязательна к заполнению");
        }


        public override List<ErrorItem> check() {
			string rduh = getBudjetValue();
			checkBudjet = rduh == "1";
			var ee=base.check();
            reqTableCommon(ee, "tabl1");
            reqTableCommon(ee, "tabl7");
            reqTableCommon(ee, "p1113");
            reqTable3(ee);
            checkSpecControls(ee);
            //exceptional cases
            var cadr = getCadrFromForm();
			int in1 = cadr.Length;
			if (in1 > 128) {
				var ddd = getMainElementOfTabItem(tab1.Items[0] as TabItem);
				addError(ee, ddd
					, "Значение атрибута адреса (с учетом запятых) превышает максимально допустимый размер в "
						+ 128
						+ " знаков и имеет длину " + in1 + ". Введите более короткие значения в одно или несколько полей, из которых формируется адрес!"
						);
			}
			return ee;
		}

		/// <summary>
		/// Schema namespace written for version 0.8.
		/// </summary>
		protected override string getSchemaNamespace() {//for 0.8 version
			return "http://fz122.fss.ru/doc/f4form_2016.xsd";
		}


		public override void init(XmlDocument doc) {
			base.init(doc);
			bool isDevMod = engineLib.IsDevMode;
			if (!isDevMod)
				return;
		}
	}

}
