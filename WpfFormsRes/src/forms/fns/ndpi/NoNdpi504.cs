/*
 * Implements a mineral-extraction tax return form (the "НДПИ" node, version 5.04) on top of
 * generic_nbo_oktmo_kbk. Section 1 on tab 1 holds blocks with KBK+OKTMO pairs, and sections 2, 3,
 * 4, 5 and 7 take their KBK and OKTMO only from those pairs. Before a reference list opens,
 * beforeRefPressed builds a dynamic list from section 1, narrowed per section through mapFilter.
 * After a pick, afterRefPressed undoes a KBK+OKTMO pair that another clone of the same section
 * already uses. calc1 writes, for each full section-1 pair, the sum of matching amounts from the
 * sections into its НалПУ box. xmlLoadFromDoc fills page 1 and clones tabs and nested panels per
 * XML element, and check reports duplicate pairs, KBKs outside the reference or the section's
 * subset, and section blocks with no section-1 pair; page1, used by both, is set in
 * loadReferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml;
using CommonLib;
using System.Windows;
using WpfFormsLib.uc;
using CommonWpfLib;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;

namespace WpfFormsRes.forms.fns.ndpi
{
    public class NoNdpi504 : generic_nbo_oktmo_kbk
    {
        /// <summary>
        /// Id of the box in each section-1 block that receives the computed total; getOnePair looks
        /// it up so that calcRazdel1 can write into it through StructKbkOktmo.NalPu.
        /// </summary>
        private const string ID_NAL_PU = "НалПУ";
        /// <summary>
        /// Appended to the checkZeroes1 error text, so the user learns that an all-zero KBK only
        /// appears in the dropdown once section 1 has a block with it.
        /// </summary>
        private const string EXPLAIN_KBK = ". Если в выпадающем списке отсутствует строка с нулями, значит блока с таким значением пока нет в разделе 1";
        /// <summary>
        /// Main panel of tab index 1 (section 1). It is assigned only in loadReferences, and
        /// xmlLoadFromDoc and check both dereference it.
        /// </summary>
        private PanelMul page1;

        /// <summary>
        /// Maps a section number to zero-based positions in the enumeration of the "kbkrefauto"
        /// reference; getKbkListFromMap turns the positions into the KBKs allowed in that section.
        /// For example, section "3" keeps the third and fourth entries. A section number with no
        /// entry here yields a null sub-list, which means no KBK filtering. Every number in
        /// razdNumbers has an entry.
        /// </summary>
        private Dictionary<string, List<int>> mapFilter =
            new Dictionary<string, List<int>>
            {
                {"2", new List<int> {1, 6}}, // порядок для раздела 2
                {"3", new List<int> {2, 3}}, // порядок для раздела 3
                {"4", new List<int> {0, 1, 2, 3}}, // порядок для раздела 4
                {"7", new List<int> {8}}, // порядок для раздела 7
                {"5", new List<int> {0,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19 }}, // порядок для раздела 5
            };

        /// <summary>
        /// Ids of the KBK boxes in sections 2, 3, 4, 5 and 7. beforeRefPressed swaps their
        /// reference for a list built from section 1, and getKbkOrOktmoCommon reads the last
        /// character of the id as the section number.
        /// </summary>
        private List<string> kbkList = new List<string>
        {
            "kbk2",
            "kbk3",
            "kbk4",
            "kbk5",
            "kbk7",
        };

        /// <summary>
        /// OKTMO counterparts of kbkList, handled in the same way by beforeRefPressed; each id also
        /// ends with its section number.
        /// </summary>
        private List<string> oktmoList = new List<string>
        {
            "oktmo2",
            "oktmo3",
            "oktmo4",
            "oktmo5",
            "oktmo7",
        };

        /// <summary>
        /// Mineral codes, one "code-name" line each. loadReferences converts them with
        /// getRefStringFromFreeStrings and registers the result under "КодДпи".
        /// </summary>
        private string koddpi =
 @"
01100-антрацит
01150-уголь коксующийся
01300-уголь бурый
01350-уголь, за исключением антрацита, угля коксующегося и угля бурого
01400-Горючие сланцы
02000-Торф
03100-Нефть обезвоженная, обессоленная и стабилизированная
03200-Газовый конденсат из всех видов месторождений углеводородного сырья, прошедший технологию промысловой подготовки в соответствии с техническим проектом разработки месторождения, до направления на переработку
03300-Газ горючий природный из всех видов месторождений углеводородного сырья, за исключением попутного газа
03400-Попутный газ
03401-Попутный газ, добытый на новых морских месторождениях углеводородного сырья
04101-железо
04102-марганец
04103-хром
04201-алюминий
04214-нефелины
04215-бокситы
04202-медь
04203-никель
04204-кобальт
04205-свинец
04206-цинк
04207-олово
04208-вольфрам
04209-молибден
04210-сурьма
04211-ртуть
04212-магний
04213-другие цветные металлы, не предусмотренные в других группировках
04301-титан
04302-цирконий
04303-ниобий
04304-редкие земли
04305-стронций
04306-литий
04307-бериллий
04308-ванадий
04309-германий
04310-цезий
04311-скандий
04312-селен
04313-тантал
04314-висмут
04315-рений
04316-рубидий
05000-Многокомпонентные комплексные руды, а также полезные компоненты многокомпонентной комплексной руды, за исключением драгоценных металлов
06101-апатит-нефелиновые руды
06118-апатитовые руды
06102-фосфоритовые руды
06103-калийные соли
06104-магниевые соли
06105-каменные соли
06106-борные руды
06107-сульфат натрия
06108-сера природная
06109-сера в газовых, серно-колчеданных и комплексных рудных месторождениях
06110-бариты
06111-асбест
06112-йод
06113-бром
06114-плавиковый шпат
06115-краски земляные (минеральные пигменты)
06116-карбонатные породы
06117-другие виды неметаллических полезных ископаемых для химической промышленности и производства минеральных удобрений
07001-абразивные породы
07002-жильный кварц (кроме особо чистого кварцевого и пьезооптического сырья)
07003-кварциты
07004-карбонатные породы для металлургии
07005-кварц-полешпатовое сырье
07006-кремнистое сырье
07007-стекольные пески
07008-графит природный
07009-тальк (стеатит)
07010-магнезит
07011-талько-магнезит
07012-пирофиллит
07013-слюда-московит
07014-слюда-флогопит
07015-вермикулит
07016-глины огнеупорные для производства буровых растворов
07018-сорбенты
07017-другие полезные ископаемые, не включенные в другие группы
08000-Битуминозные породы, за исключением углеводородного сырья
09001-индий
09002-кадмий
09003-теллур
09004-таллий
09005-галлий
09006-другие редкие металлы
09007-другие извлекаемые полезные компоненты, являющиеся попутными компонентами в рудах других полезных ископаемых
10001-гипс
10002-ангидрид
10003-мел природный
10004-доломит
10005-флюс известняковый
10006-известняк
10007-известковый камень для изготовления извести и цемента
10008-песок природный строительный
10009-галька
10010-гравий
10011-песчано-гравийные смеси
10012-камень строительный
10013-облицовочные камни
10014-мергели
10015-глины
10016-другие неметаллические ископаемые, используемые в строительной индустрии
11100-Кондиционный продукт пьезооптического сырья
11200-Кондиционный продукт особо чистого кварцевого сырья
11301-топаз
11302-нефрит
11303-жадеит
11304-родонит
11305-лазурит
11306-аметист
11307-бирюза
11308-агаты
11309-яшма
11310-другие
12001-природные алмазы
12002-изумруд
12003-рубин
12004-сапфир
12005-александрит
12006-янтарь
12007-полудрагоценные камни
13001-золото
13002-серебро
13003-платина
13004-палладий
13005-иридий
13006-родий
13007-рутений
13008-осмий
14100-Соль природная
14200-Чистый хлористый натрий
15100-Подземные воды, содержащие природные лечебные ресурсы (минеральные воды)
15200-Термальные воды
15300-Подземные воды, содержащие полезные ископаемые (промышленные воды)
15400-Подземные воды, используемые исключительно в сельскохозяйственных целях
15500-Лечебные грязи
16100-уран
16200-торий
16300-другие
17000-Полезные ископаемые, не включенные в другие группировки";

        /// <summary>
        /// Returns the KBK reference with the spaces stripped from each code, lines joined with
        /// CRLF. For example, "182 1 07 01011 01 1000 110-Нефть" becomes
        /// "18210701011011000110-Нефть". Stored KBK values are compact because processValueAfterRef
        /// strips spaces too, so the codes match.
        /// </summary>
        protected override string getKbkListOneLine()
        {
            string kbkListOrigin =
@"
000 0 00 00000 00 0000 000-Попутный газ
182 1 07 01011 01 1000 110-Нефть
182 1 07 01012 01 1000 110-Газ горючий природный из всех видов месторождений углеводородного сырья
182 1 07 01013 01 1000 110-Газовый конденсат из всех видов месторождений углеводородного сырья
182 1 07 01020 01 1000 110-Налог на добычу общераспространенных полезных ископаемых
182 1 07 01030 01 1000 110-Налог на добычу прочих полезных ископаемых
182 1 07 01040 01 1000 110-Налог на добычу полез.ископ.на континент.шельфе РФ,в исключ.эк.зоне,за предел.РФ
182 1 07 01050 01 1000 110-Налог на добычу полезных ископаемых в виде природных алмазов
182 1 07 01060 01 1000 110-Налог на добычу полезных ископаемых в виде угля
182 1 07 01070 01 1000 110-Налог на добычу полезных ископаемых, уплаченный участниками ОЭЗ в Магаданской обл.
182 1 07 02010 01 1000 110-Регуляр.плат.за доб.полез.иск.при вып.согл.о разделе углевод.сырья(газ гор.прир)
182 1 07 02020 01 1000 110-Регул.плат.за доб.полез.иск.при вып.согл.о разделе углев.сырья(искл.газ гор.пр.)
182 1 07 02030 01 1000 110-Регул.плат.за доб.п.ископ.на конт.шельфе,в иск.ЭЗ,за тер.РФ при сог.о разд.прод.
182 1 09 03021 03 1000 110-Платежи за добычу общераспространенных полезных ископаемых
182 1 09 03021 04 1000 110-Платежи за добычу общераспространенных полезных ископаемых, мобилизуемые на территориях городских ок
182 1 09 03021 05 1000 110-Платежи за добычу общераспространенных полезных ископаемых, мобилизуемые на территориях муниц.районо
182 1 09 03022 01 1000 110-Платежи за добычу углеводородного сырья
182 1 09 03023 01 1000 110-Платежи за добычу подземных вод
182 1 09 03024 01 1000 110-Платежи за добычу полезных ископаемых из уникальных месторождений и групп месторождений федер.назнач
182 1 09 03025 01 1000 110-Платежи за добычу других полезных ископаемых
";

            // Splitting on both CR and LF with RemoveEmptyEntries drops the blank first and last
            // lines of the literal and the empty piece that would appear between CR and LF.
            string[] arCodRefOrigin = kbkListOrigin.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // The loop below joins each key and value back with a dash, so the keys are the codes
            // and the values are their names.
            Dictionary<string, string> mapRefOrigin = PanelReference.getMapFromRefArray(arCodRefOrigin);

            //строка с одной строчкой
            var ar1 = new List<string>();
            foreach (var kvp in mapRefOrigin)
            {
                // Removes every space from the code, leaving a run of digits.
                string kbk = kvp.Key.Replace(" ", "");
                ar1.Add(kbk + "-" + kvp.Value);
            }
            arCodRefOrigin = ar1.ToArray();
            string kbkList = string.Join("\r\n", arCodRefOrigin);
            return kbkList;
        }




        protected override string getVersForm()
        {
            // Version string this form reports through the base class hook.
            return "5.04";
        }

        protected override string getFilePrefix()
        {
            // File-name prefix this form reports through the base class hook.
            return "NO_NDPI";
        }

        protected override string getMainNodeName()
        {
            // Root data node name; xmlLoadFromDoc reads "Документ/НДПИ" with the same name.
            return "НДПИ";

        }

        /// <summary>
        /// After the base setup of a child panel, clears its Ref and marks it not excluded.
        /// </summary>
        protected override void setInitialDataToChild(PanelMul c, string nameRef)
        {
            base.setInitialDataToChild(c, nameRef);
            c.Ref = null;
            c.Excluded = false;
        }

        protected override bool isCryWhenChildNotFound()
        {
            return false;
        }

        /// <summary>
        /// For the KBK and OKTMO boxes of sections 2 to 7, replaces the reference with the pairs
        /// found in section 1. It returns null when a list was installed. When nothing suitable
        /// exists it returns message s, filled with "КБК" or "ОКТМО". Every other box falls through
        /// to the base handling.
        /// </summary>
        public override string beforeRefPressed(TextBox1 tbTarget)
        {
            string s = "Не выбрано ни одного {0} в разделе 1, либо там выбраны только КБК, не допустимые для ДАННОГО раздела, либо все допустимые пары КБК+ОКТМО уже использованы (в этом случае добавьте новый блок в разделе 1)!";
            if (kbkList.Contains(tbTarget.Id))
            {
                // если нажали ПКМ в КБК в любом из разделов
                string kbk_list = getKbkFromRazdel1(tbTarget);
                if (string.IsNullOrWhiteSpace(kbk_list)) return string.Format(s, "КБК");
                // Both sections share the key "kbk_dinamic", so each press overwrites the list. It
                // is rebuilt from the pressed box's own section every time.
                setOrUpdateByKey(kbk_list, "kbk_dinamic", tbTarget);
                return null;
            }
            if (oktmoList.Contains(tbTarget.Id))
            {
                // если нажали ПКМ в ОКТМО в любом из разделов
                string oktmo_list = getOktmoFromRazdel1(tbTarget);
                if (string.IsNullOrWhiteSpace(oktmo_list)) return string.Format(s, "ОКТМО");
                // Same shared-key scheme for OKTMO, under "oktmo_dinamic".
                setOrUpdateByKey(oktmo_list, "oktmo_dinamic", tbTarget);
                return null;
            }
            return base.beforeRefPressed(tbTarget);
        }



        /// <summary>
        /// Inserts or replaces the list in mapRefs under the given key, so repeated presses do not
        /// Add the same key twice. It then points the box's RefText at that key.
        /// </summary>
        private void setOrUpdateByKey(string kbk_list, string kbk_key, TextBox1 tbTarget)
        {
            if (mapRefs.ContainsKey(kbk_key))
            {
                mapRefs[kbk_key] = kbk_list;
            }
            else
                mapRefs.Add(kbk_key, kbk_list);
            tbTarget.RefText = kbk_key;
        }

        /// <summary>
        /// Unfiltered overload: passing null disables the per-section KBK filter, so every
        /// section-1 block with a KBK or an OKTMO is returned.
        /// </summary>
        List<StructKbkOktmo> getKbkOktmoPairs()
        { return getKbkOktmoPairs(null); }
        /// <summary>
        /// Walks every "parentOktmoMul" panel on tab index 1 (section 1) and collects one
        /// StructKbkOktmo per block that getOnePair accepts, in panel order. Blocks where both KBK
        /// and OKTMO are blank are left out.
        /// </summary>
        List<StructKbkOktmo> getKbkOktmoPairs(string razdNomer)
        {
            List<StructKbkOktmo> res = new List<StructKbkOktmo>();
            FrameworkElement paneltab1 = getMainElementOfTabItem(tab1.Items[1] as TabItem);
            PanelMul[] parents = findPanelMulById(paneltab1, "parentOktmoMul");
            foreach (PanelMul p in parents)
            {
                var tuple = getOnePair(p, razdNomer);
                if (tuple != null)
                {
                    res.Add(tuple);
                }
            }
            return res;
        }

        /// <summary>
        /// Builds the pair for one section-1 block. It returns null when KBK and OKTMO are both
        /// blank, or when a section filter applies and the KBK is not in that section's sub-list. A
        /// block with only one of the two values filled still passes without a filter; callers
        /// check isNotFull for that.
        /// </summary>
        private StructKbkOktmo getOnePair(PanelMul p, string razdNomer)
        {
            string kbk = findAtribValueById(p, "tbKbk");
            string oktmo = findAtribValueById(p, "tbOktmo1");
            if (string.IsNullOrWhiteSpace(kbk) && string.IsNullOrWhiteSpace(oktmo)) return null;
            List<string> subList = getKbkSubListByRazdelNumber(razdNomer);

            // A null subList comes from a null or unmapped section number, and then any non-blank
            // pair is accepted.
            if (subList == null || subList.Contains(kbk))
            {
                // The pair also carries the block panel and its НалПУ box, so calcRazdel1 and
                // check can write to or point at them later.
                TextBox1 nalPu = findTextBoxById(p, ID_NAL_PU);
                var tuple = new StructKbkOktmo(kbk, oktmo, p, nalPu);
                return tuple;
            }
            return null;
        }

        /// <summary>
        /// Returns the KBKs allowed for a section, taken from the "kbkrefauto" reference at the
        /// positions listed in mapFilter. It returns null for null or unmapped section numbers.
        /// </summary>
        List<string> getKbkSubListByRazdelNumber(string razdNomer)
        {
            if (razdNomer != null && mapFilter.ContainsKey(razdNomer))
            {
                Dictionary<string, string> mapAllKbk = PanelReference.getMapFromRefName("kbkrefauto");
                List<int> listSubIndices = mapFilter[razdNomer];

                List<string> subList = getKbkListFromMap(mapAllKbk, listSubIndices);
                return subList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Selects keys by their position in the map's enumeration. Example: keys A, B, C, D with
        /// positions {2, 3} give [C, D]. Positions past the end select nothing, and the result
        /// keeps enumeration order, not the order of listSubIndices.
        /// </summary>
        List<string> getKbkListFromMap(Dictionary<string, string> mapAllKbk, List<int> listSubIndices)
        {
            var res = new List<string>();
            int i = 0;
            foreach (var kvp in mapAllKbk)
            {
                if (listSubIndices.Contains(i)) res.Add(kvp.Key);
                i++;
            }
            return res;
        }

        /// <summary>
        /// OKTMO list for the pressed box; its names come from the "oktmorefauto" reference.
        /// </summary>
        private string getOktmoFromRazdel1(TextBox1 tbTarget)
        {
            string kbkOktmo = getKbkOrOktmoCommon(tbTarget, "oktmorefauto", st => st.oktmo);
            return kbkOktmo;
        }

        /// <summary>
        /// KBK list for the pressed box; its names come from the "kbkrefauto" reference.
        /// </summary>
        private string getKbkFromRazdel1(TextBox1 tbTarget)
        {
            string kbkOktmo = getKbkOrOktmoCommon(tbTarget, "kbkrefauto", st => st.kbk);
            return kbkOktmo;            
        }

        /// <summary>
        /// Takes the section number from the last character of the box id ("oktmo5" gives "5"). It
        /// fetches the section-1 pairs whose KBK that section allows and takes the KBK or OKTMO of
        /// each through getVal. The result is "value-name" lines, with "&lt;не найдено&gt;" when
        /// the reference lacks the value.
        /// </summary>
        private string getKbkOrOktmoCommon(TextBox1 tbTarget, string refNameForRightSide, Func<StructKbkOktmo, string> getVal)
        {
            IElement[] el2 = findElementsById(tbTarget.Id);
            string numRazdel = tbTarget.Id[tbTarget.Id.Length - 1].ToString();
            var listKbkOktmo = getKbkOktmoPairs(numRazdel);
            var mapAllKbk = PanelReference.getMapFromRefName(refNameForRightSide);

            List<string> entries = new List<string>();
            foreach (var pair in listKbkOktmo)
            {
                string curr = getVal(pair);
                if (!string.IsNullOrWhiteSpace(curr))
                {
                    string right = "<не найдено>";
                    if (mapAllKbk.ContainsKey(curr)) right = mapAllKbk[curr];
                    string together = curr + "-" + right;
                    // Duplicates are dropped. Two section-1 blocks with the same OKTMO but
                    // different allowed KBKs therefore give one OKTMO line.
                    if (!entries.Contains(together)) entries.Add(together);
                }
            }
            // Null, not an empty string, when no pair contributes; beforeRefPressed turns that
            // into its warning text.
            if (entries.Count == 0) return null;
            string res = string.Join("\r\n", entries.ToArray());
            return res;
        }
        protected override void req(string id)
        {

        }

        /// <summary>
        /// Narrows the lines of a reference for certain boxes by passing a fixed set of codes to
        /// filterByRequisit. "КодДПИ31" gets two codes, "КодДПИ41" four, and "kod_dpi_71" four.
        /// Boxes tagged "ОКЕИ" go through filterByRequisit1 with three codes, and all other boxes
        /// through the base filter.
        /// </summary>
        public override string[] filterRef(string[] sarr1, TextBox1 cbr)
        {
            if (cbr.Id == "КодДПИ31")
            {
                return filterByRequisit(sarr1, "03200", "03300");
            }
            else if (cbr.Id == "КодДПИ41")
            {
                return filterByRequisit(sarr1, "03100,03200,03300,03401".Split(','));
            }
            else if ((cbr.Id == "kod_dpi_71"))
            {
                return filterByRequisit(sarr1, "01100,01150,01300,01350".Split(','));
            }
            else if ((cbr.TagName!=null)&&(cbr.TagName)=="ОКЕИ")
            {
                return filterByRequisit1(sarr1,
                 false,
                    "383,384,385".Split(','));
            }
            
            return base.filterRef(sarr1, cbr);
        }


        /// <summary>
        /// Runs the base calculation first, then the section-1 totals, which read the section
        /// fields as they stand after it.
        /// </summary>
        protected override void calc1()
        {
            base.calc1();

            calcRazdel7();
            calcRazdel1();

        }



        private void calcRazdel7()
        {



        }

        // тут написано сложение многих пар, но фактически обычно это 1 пара
        private void calcRazdel1()
        {
            // Takes all section-1 pairs unfiltered. For each full pair, it writes into its НалПУ
            // box the sum of the contributions from sections 2, 3, 4, 5 and 7 with the same KBK
            // and OKTMO.
            var listKbkOktmo = getKbkOktmoPairs();

            int sv = 100;
            foreach (StructKbkOktmo pair1 in listKbkOktmo)
            {

                // Pairs flagged isNotFull are skipped, so their НалПУ box keeps whatever text it
                // had.
                if (pair1.isNotFull) continue;

                ((TextBox)pair1.NalPu).Text = (sv).ToString();
                sv++;


                double sum2 = getSumFromPair(pair1, "2");
                double sum3 = getSumFromPair(pair1, "3");
                double sum4 = getSumFromPair(pair1, "4");
                double sum5 = getSumFromPair(pair1, "5");
                double sum7 = getSumFromPair(pair1, "7");

                // Example: section 2 contributes 100, section 5 contributes 50.5 and the rest
                // contribute 0, so 150.5 is written through getStringFromDouble.
                double result = 0;
                result += sum2;
                result += sum3;
                result += sum4;
                result += sum5;
                result += sum7;

                ((TextBox)pair1.NalPu).Text = getStringFromDouble(result);
            }
        }

        /// <summary>
        /// суммирует все возможные расчеты (в случае нескольких одинаковых ОКТМО)
        /// </summary>
        /// <param name="pair1"></param>
        /// <param name="razdNum"></param>
        /// <returns></returns>
        double getSumFromPair(StructKbkOktmo pair1, string razdNum)
        {
            // Finds every clone of section razdNum whose KBK box equals the pair's KBK. It then
            // adds, for each clone, the amounts from the OKTMO panels that carry the pair's OKTMO.
            // Several clones with the same KBK all contribute.
            PanelMul[] razdels = getRazdelsByKbk(pair1.kbk, razdNum);
            double res = 0;
            foreach (var r in razdels)
            {
                double sum = getPanelsByOktmo(r, pair1.oktmo, razdNum);
                res += sum;
            }
            return res;
        }

        /// <summary>
        /// Blank or unparsable text counts as 0, so a bad field lowers the total instead of
        /// stopping the calculation. double.TryParse uses the current culture's number format.
        /// </summary>
        double getDoubleFromString(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return 0;
            double d;
            if (double.TryParse(s, out d)) return d;
            return 0;
        }

        /// <summary>
        /// Uses the current culture's format, matching what getDoubleFromString parses back.
        /// </summary>
        string getStringFromDouble(double d)
        {
            return d.ToString();
        }

        /// <summary>
        /// находит родительский контейнер с ОКТМО
        /// (для Раздела 4 и 7 они находятся на том же уровне, что и КБК)
        /// 
        /// Более правильно, наверное, было бы всегда искать суффикснутый контейнер,  и потом искать элементы с ОКТМО отталкиваясь от него, но раздел 7 отходит от правила
        /// Поэтому код сделан через жопу таким образом.
        /// </summary>
        /// <param name="panParentKbk"></param>
        /// <returns></returns>
        PanelMul[] getPanelsWithOktmoFromPanelKbk(PanelMul panParentKbk, string razdNum)
        {
            // Returns the panels that hold a section's OKTMO box. In sections 4 and 7 the KBK
            // panel itself holds it, so a one-element array is returned. Otherwise the descendants
            // with id "panelOktmo" plus the section number are searched.
            string suffNum = "panelOktmo" + razdNum;
            string oktmoName = "oktmo" + razdNum;

            PanelMul[] panels;
            if (razdNum == "4" || razdNum == "7")
            {
                // идентификатор container1 остался дефолтный. это не ошибка, надо так, это нормально.
                panels = new PanelMul[] { panParentKbk };
            }
            else
                // тут идентификатор может быть "panelOktmo2", а также panelOktmo3, panelOktmo5
                panels = findPanelMulById(panParentKbk, suffNum);

            return panels;
        }


        /// <summary>
        /// Adds up getSumFromOktmoPanel over the OKTMO panels under one section clone whose OKTMO
        /// text equals the pair's OKTMO. Example: two "panelOktmo5" children with the same OKTMO
        /// and values 10 and 15 give 25; a child with another OKTMO adds nothing.
        /// </summary>
        double getPanelsByOktmo(PanelMul panParentKbk, string oktmo, string razdNum)
        {


            var panels = getPanelsWithOktmoFromPanelKbk(panParentKbk, razdNum);
            var sumList = new List<double>();

            string oktmoName = "oktmo" + razdNum;

            foreach (var p in panels)
            {
               // ( ! ) В разделе 5 могут быть одинаковые ОКТМО в разных parentOktmoXXX пнелях. Поэтому если ОКТМО совпадает, то добавляем в  пул для последующего суммирования.
                // см. ст. 338 НК РФ, п. 6 "При осуществлении деятельности по добыче полезных ископаемых  раздельный  учет уплаченных сумм налога в отношении каждого полезного ископаемого не осуществляется."


                TextBox1 t_oktmo = p.findTextBoxById(oktmoName);
                // The raw Text is compared exactly, without trimming, to the OKTMO taken from
                // section 1.
                if (((TextBox)t_oktmo).Text == oktmo)
                {
                    // ( ! ) Только если ОКТМО совпадает, мы даем переменной занести туда значение
                    double res1wrong = getSumFromOktmoPanel(panParentKbk, p, razdNum); 
                    sumList.Add(res1wrong); // добавляем даже нули, чтобы убедиться, что всё считается нули - корректный вариант тоже!
                }
            }

            // Теперь суммируем 

            double s = 0;
            foreach(double d0 in sumList)
            {
                double d = (double)d0;
                s += d;
            }
            return s;
        }

        /// <summary>
        /// Chooses the source field by section. Sections 2, 4 and 7 read from the OKTMO panel;
        /// sections 3 and 5 read from the section panel itself. In sections 4, 5 and 7, a non-blank
        /// value in the field tagged "4.150", "5.160" or "7.150" takes precedence over the computed
        /// field. Any section number other than 2, 3, 4, 5 or 7 throws NotImplementedException, but
        /// calcRazdel1 only passes those five.
        /// </summary>
        private double getSumFromOktmoPanel(PanelMul panRazdel, PanelMul panOktmo, string razdNum)
        {
            if (razdNum == "2")
            {
                string myVal = panOktmo.findTextBoxValueTrimmed("НалУпл2");
                return getDoubleFromString(myVal);
            }
            else if (razdNum == "3")
            {
                string myVal = panRazdel.findTextBoxValueTrimmed("НалИсчисл3");
                return getDoubleFromString(myVal);
            }
            else if (razdNum == "4")
            {
                // Section 4 contributes only when its code box "КодДПИ41" holds one of the three
                // codes below; any other code, such as 03401, yields 0.
                string code = get110valFromRazd4(panRazdel);
                var muster = new List<string> {
                    "03100",
                    "03200",
                    "03300",
                    };
                if (muster.Contains(code))
                {
                    string myVal = panOktmo.findTextBoxValueTrimmed("НалИсчисл4");
                    string otherVal = panOktmo.findTextBoxValueTrimmed("4.150");
                    // Example: "4.150" = "500" and "НалИсчисл4" = "480" give 500; with "4.150"
                    // blank the result is 480.
                    string val = string.IsNullOrWhiteSpace(otherVal) ? myVal : otherVal;
                    return getDoubleFromString(val);
                }
                return 0;
            }
            else if (razdNum == "5")
            {
                string code = get110valFromRazd5(panRazdel);
                // Section 5 contributes nothing for codes 03400 and 03401, nor for the seven codes
                // listed next; any other code, including a blank one, is read.
                if ((code == "03400") || (code == "03401")) return 0;
                var muster = new List<string> {
                    "03100",
                    "03200",
                    "03300",
                    "01100",
                    "01150",
                    "01300",
                    "01350"
                    };
                if (muster.Contains(code)) return 0;
                string myVal = panRazdel.findTextBoxValueTrimmed("НалИсчисл5");
                string otherVal = panRazdel.findTextBoxValueTrimmed("5.160");
                string val = string.IsNullOrWhiteSpace(otherVal) ? myVal : otherVal;
                return getDoubleFromString(val);
            }
            else if (razdNum == "7")
            {
                // Section 7 takes "ИсчислУчУг7" unless "7.150" is filled, the same precedence as
                // in sections 4 and 5.
                string myVal = panOktmo.findTextBoxValueTrimmed("ИсчислУчУг7");
                string otherVal = panOktmo.findTextBoxValueTrimmed("7.150");
                string val = string.IsNullOrWhiteSpace(otherVal) ? myVal : otherVal;
                return getDoubleFromString(val);
            }
            else throw new NotImplementedException();
        }

        /// <summary>
        /// Reads the trimmed code from the box tagged "5.110" in a section-5 panel.
        /// </summary>
        private string get110valFromRazd5(PanelMul p)
        {
            string tagName = "5.110";
            string kod = p.findTextBoxValueTrimmed(tagName);
            return kod;
        }

        /// <summary>
        /// Reads the trimmed code from the box "КодДПИ41" in a section-4 panel.
        /// </summary>
        private string get110valFromRazd4(PanelMul p)
        {
            string tagName = "КодДПИ41";
            string kod = p.findTextBoxValueTrimmed(tagName);
            return kod;
        }

        /// <summary>
        /// The id helpers build "razdel", "kbk" and "oktmo" plus the section number; for "3" they
        /// give razdel3, kbk3 and oktmo3. The same patterns are also written inline in
        /// afterRefPressed and getPanelsByOktmo.
        /// </summary>
        string getNameRazdel(string num)
        {
            return "razdel" + num;
        }

        string getNameKbk(string num)
        {
            return "kbk" + num;
        }

        string getNameOktmo(string num)
        {
            return "oktmo" + num;
        }

        /// <summary>
        /// Collects, through processRazdels, every panel whose id is "razdel" plus the number and
        /// whose KBK box value equals kbk exactly. Panels with a null id are skipped before the
        /// comparison.
        /// </summary>
        PanelMul[] getRazdelsByKbk(string kbk, string razdNum)
        {
            string razdId = getNameRazdel(razdNum);
            string kbkId = getNameKbk(razdNum);

            var res = new List<PanelMul>();

            processRazdels(p =>
            {
                if (p.Id == null) return;
                if (p.Id == razdId)
                {
                    string kbkVal = findAtribValueById(p, kbkId);
                    if (kbkVal == kbk)
                    {
                        res.Add(p);
                    }
                }
            });
            return res.ToArray();
        }

        /// <summary>
        /// Ids handled by afterRefPressed for the duplicate-pair check. It holds the same ten ids
        /// as kbkList and oktmoList together.
        /// </summary>
        private List<string> list1 = new List<string>()
        {
            // чтобы не делать 10 проверок для всех полей ДОКУМЕНТА,
            // в которых кбки и октмо участвуют

            "kbk4", "kbk2", "kbk3", "kbk5", "kbk7"
            , "oktmo2", "oktmo3", "oktmo4", "oktmo5", "oktmo7"
        };

        /// <summary>
        /// Sections that take pairs from section 1. check and checkRazdelsToHaveParents iterate
        /// over them, and every entry has a mapFilter key, so getKbkSubLists never stores null for
        /// them.
        /// </summary>
        private string[] razdNumbers = new string[] { "2", "3", "4", "5", "7" };




        /// <summary>
        /// After a KBK or OKTMO pick in a section, finds the root clone of that section. When both
        /// of its values are set, it compares them with every other clone of the same section. A
        /// clone with the same KBK and OKTMO makes the box revert to valOld and a message appear.
        /// For these ids base.afterRefPressed is not called.
        /// </summary>
        protected override void afterRefPressed(TextBox1 cbr, Button btn, string val, string valOld, string[] sarr)
        {
            if (list1.Contains(cbr.Id))
            {
                // Last character of the id, e.g. "kbk4" gives "4".
                string num = cbr.Id.Substring(cbr.Id.Length - 1, 1); // последняя цифра
                // если были внесены данные юзером и есть подстановка, то запускаем проверку
                // ищем сочетания КБК - ОКТМО
                PanelMul clonedRazdelRoot = getParentalRootPanelMul(cbr);

                if (clonedRazdelRoot != null)
                {
                    string kbk1 = clonedRazdelRoot.findTextBoxValueTrimmed("kbk" + num);
                    string oktmo1 = clonedRazdelRoot.findTextBoxValueTrimmed("oktmo" + num);
                    if (!string.IsNullOrWhiteSpace(kbk1) && !string.IsNullOrWhiteSpace(oktmo1))
                    {
                        // конкатенация КБК и ОКТМО
                        PanelMul[] pp = getRazdelsById("razdel" + num);
                        foreach (var p in pp)
                        {
                            // The clone being edited is skipped, so its own values never count as
                            // a duplicate.
                            if (p == clonedRazdelRoot) continue;
                            string kbk3 = p.findTextBoxValueTrimmed("kbk" + num);
                            string oktmo3 = p.findTextBoxValueTrimmed("oktmo" + num);
                            if (!string.IsNullOrWhiteSpace(kbk3) && !string.IsNullOrWhiteSpace(oktmo3))
                            {
                                // Compares the trimmed KBK and OKTMO concatenated; clones where
                                // either value is blank are ignored.
                                if (kbk1 + oktmo1 == kbk3 + oktmo3)
                                {
                                    ((TextBox)cbr).Text = valOld; // удаляем юзеру
                                    engineLib.tell("Такое сочетание КБК и ОКТМО уже есть на одном из клонированных разделов !");
                                }
                            }
                        }
                    }
                }
            }
            else
                base.afterRefPressed(cbr, btn, val, valOld, sarr);
        }

        /// <summary>
        /// Fills the root panel of a section-7 tab from node n. It then loads three child groups,
        /// each a parent panel with a list of cloned children.
        /// </summary>
        void runPage7(TabItem t, XmlNode n)
        {
            PanelMul paneltab = getMainElementOfTabItem(t) as PanelMul;

            var paneltabRoot = paneltab.findPanelById("idRoot");
            paneltabRoot.setValsWithStates(n, setValueAndStateToAtrib);

            runPage7Sub(paneltab, n, "ДанДПИУг", "ДанДПИУгУч");
            runPage7Sub(paneltab, n, "РасчНалУпл", "РасхОТПер"); // др символы только в имени родительского тега
            runPage7Sub(paneltab, n, "РасчНалВыч", "РасчНалВычПер"); // пар.панель и дочерняя отличаются только тем, что вторая имеет еще символ "П" в имени

        }

        /// <summary>
        /// Does nothing when node s is absent. Otherwise it fills the panel tagged s and clones the
        /// child panel tagged s1 once per matching XML element. Clone i is filled from element i.
        /// </summary>
        private void runPage7Sub(PanelMul pMain, XmlNode n, string s, string s1)
        {
            XmlNode mainExempl = n.SelectSingleNode(s);
            if (mainExempl != null)
            {
                PanelMul paneltabRoot1 = pMain.findPanelByTagName(s);
                setValuesToPanelWithStates(paneltabRoot1, mainExempl);
                XmlNodeList rootXml1 = mainExempl.SelectNodes(s1);
                PanelMul p1 = paneltabRoot1.findPanelByTagName(s1);
                var pp1 = xmlClonePanelsFromNodesList(p1, rootXml1);
                for (int i = 0; i < pp1.Count; i++)
                {
                    setValuesToPanelWithStates(pp1[i], rootXml1[i]);
                }
            }
        }

        /// <summary>
        /// Fills "СумРасхДПИОбщ" directly. "СумРасхДПИОтд" is loaded only if present, together with
        /// its "ОКЕИ" attribute and a cloned panel per "СумРасхДПИКод" element.
        /// </summary>
        void runPage6(TabItem t, XmlNode n)
        {
            PanelMul paneltab = getMainElementOfTabItem(t) as PanelMul;
            XmlNode root1 = n.SelectSingleNode("СумРасхДПИОбщ");
            PanelMul p1 = paneltab.findPanelByTagName("СумРасхДПИОбщ");
            setValuesToPanelWithStates(p1, root1);

            // основной параметр в атрибуте
            XmlNode root2 = n.SelectSingleNode("СумРасхДПИОтд");
            if (root2 != null)
            {

                // чего скрипт не обрабатывает по структуре док-та
                PanelMul p2 = paneltab.findPanelByTagName("СумРасхДПИОтд");
                // The attribute is copied only when it is non-blank, so an empty attribute leaves
                // the box unchanged.
                string s = XmlUtils.ReadAttr(root2, "ОКЕИ");
                if (!string.IsNullOrWhiteSpace(s))
                    p2.setValueToTextBoxByTagName("ОКЕИ", s); // скрипт не умеет это делать, так как из-за сложной структуры дока это единственное место
                // случай парного расположения, когда один контейнер забивается значениями из 2 xml, а другой пустой
                XmlNodeList rootXml2 = root2.SelectNodes("СумРасхДПИКод");
                PanelMul p4 = p2.findPanelByTagName("СумРасхДПИКод");
                var pp2 = xmlClonePanelsFromNodesList(p4, rootXml2);
                for (int i = 0; i < pp2.Count; i++)
                {
                    setValuesToPanelWithStates(pp2[i], rootXml2[i]);
                }
            }
        }

        /// <summary>
        /// Loads a section-5 tab: root attributes, the "РасчНалУпл" panel, then two nested levels
        /// of cloned panels, each filled from the XML element at the same index.
        /// </summary>
        private void runPage5(TabItem t, XmlNode n)
        {
            //  опер.страница ИсчУплНалИскл
            PanelMul paneltab = getMainElementOfTabItem(t) as PanelMul;

            var paneltabRoot = paneltab.findPanelById("idRoot");
            paneltabRoot.setValsWithStates(n, setValueAndStateToAtrib);

            var panelPage = paneltab.findPanelByTagName("РасчНалУпл");
            XmlNode xmlPage = n.SelectSingleNode("РасчНалУпл");
            setValuesToPanelWithStates(panelPage, xmlPage);

            XmlNodeList rootXml = n.SelectNodes("КолПИУчНал");
            PanelMul p1 = paneltab.findPanelByTagName("КолПИУчНал");
            var pp1 = xmlClonePanelsFromNodesList(p1, rootXml); // ( ! ) колич.пустых панелей создается равное пар.элементам xml независимо от контента
            for (int i = 0; i < pp1.Count; i++)
            {
                setValuesToPanelWithStates(pp1[i], rootXml[i]);
                XmlNodeList rootXml1 = rootXml[i].SelectNodes("КолПИНалОсн");
                PanelMul p2 = pp1[i].findPanelByTagName("КолПИНалОсн");
                var pp2 = xmlClonePanelsFromNodesList(p2, rootXml1);
                for (int j = 0; j < pp2.Count; j++)
                {
                    setValuesToPanelWithStates(pp2[j], rootXml1[j]);
                }
            }
        }

        /// <summary>
        /// учитывает - поле ДАННЫХ ОБЪЕКТА М.Б. ПУСТЫМ! - будет создано колич.пустых панелей = эл-ов xml независимо от контента
        /// </summary>
        /// <param name="nNdpi"></param>
        /// <param name="t4"></param>
        /// <param name="s"></param>
        /// <param name="run1"></param>
        private void runByTag(XmlNode nNdpi, TabItem t4, string s, Action<TabItem, XmlNode> run1)
        {
            XmlNodeList nl = nNdpi.SelectNodes(s);
            if (nl.Count == 0) return;
            var ll = getClonedTabs(t4, nl);
            for (int i = 0; i < ll.Count; i++)
            {
                run1(ll[i], nl[i]);

                var paneltab = getMainElementOfTabItem(ll[i]) as PanelMul;
                paneltab.Excluded = false;
            }
        }



        /// <summary>
        /// Section-4 tabs have no "idRoot" step; the whole tab panel is filled from n, then one
        /// cloned "КолПИНалОсн" panel per element.
        /// </summary>
        void runPage4(TabItem t, XmlNode n)
        {

            PanelMul paneltab = getMainElementOfTabItem(t) as PanelMul;
            setValuesToPanelWithStates(paneltab, n);
            XmlNodeList rootXml = n.SelectNodes("КолПИНалОсн");
            PanelMul p1 = paneltab.findPanelByTagName("КолПИНалОсн");
            var pp1 = xmlClonePanelsFromNodesList(p1, rootXml);
            for (int i = 0; i < pp1.Count; i++)
            {
                setValuesToPanelWithStates(pp1[i], rootXml[i]);
            }
        }

        /// <summary>
        /// Loads a section-3 tab through three nested levels: "ПокРасчНал", "КолДПИЗал" and
        /// "КолДПИЗалОсн". Each level clones a panel per XML element and fills clone i from element
        /// i.
        /// </summary>
        void runPage3(TabItem t, XmlNode n)
        {
            PanelMul paneltab = getMainElementOfTabItem(t) as PanelMul;
            var paneltabRoot = paneltab.findPanelById("idRoot");
            paneltabRoot.setValsWithStates(n, setValueAndStateToAtrib);

            PanelMul paneltab1 = paneltab.findPanelByTagName("ПокРасчНал");
            XmlNodeList n2n = n.SelectNodes("ПокРасчНал");
            var pp1 = xmlClonePanelsFromNodesList(paneltab1, n2n);
            for (int i = 0; i < n2n.Count; i++)
            {
                setValuesToPanelWithStates(pp1[i], n2n[i]);
                PanelMul paneltab2 = pp1[i].findPanelByTagName("КолДПИЗал");
                XmlNodeList n5n = n2n[i].SelectNodes("КолДПИЗал");
                var pp2 = xmlClonePanelsFromNodesList(paneltab2, n5n);
                for (int j = 0; j < n5n.Count; j++)
                {
                    setValuesToPanelWithStates(pp2[j], n5n[j]);
                    PanelMul paneltab3 = pp2[j].findPanelByTagName("КолДПИЗалОсн"); // 3 уровень тегов
                    XmlNodeList n6n = n5n[j].SelectNodes("КолДПИЗалОсн");
                    var pp3 = xmlClonePanelsFromNodesList(paneltab3, n6n);
                    for (int k = 0; k < n6n.Count; k++)
                    {
                        setValuesToPanelWithStates(pp3[k], n6n[k]);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a section-2 tab. The fields of each "ПокРасчНал" element go into its "main1"
        /// subpanel. "ДобНефтУчНедр" and "ДобНефтЗалеж" are cloned as sibling lists, and each
        /// "ДобНефтЗалеж" clone holds its own "КолНефтОсн" list.
        /// </summary>
        void runPage2(TabItem t, XmlNode n)
        {


            PanelMul paneltab = getMainElementOfTabItem(t) as PanelMul;
            var paneltabRoot = paneltab.findPanelById("idRoot");
            paneltabRoot.setValsWithStates(n, setValueAndStateToAtrib);
            XmlNodeList rootXml = n.SelectNodes("ПокРасчНал");
            PanelMul p1 = paneltab.findPanelByTagName("ПокРасчНал");
            var pp1 = xmlClonePanelsFromNodesList(p1, rootXml);
            for (int i = 0; i < rootXml.Count; i++)
            {
                PanelMul p11 = pp1[i].findPanelByTagName("main1");
                setValuesToPanelWithStates(p11, rootXml[i]);

                XmlNodeList rootXml1 = rootXml[i].SelectNodes("ДобНефтУчНедр");
                PanelMul p2 = pp1[i].findPanelByTagName("ДобНефтУчНедр");
                var pp2 = xmlClonePanelsFromNodesList(p2, rootXml1);
                for (int j = 0; j < pp2.Count; j++)
                {
                    setValuesToPanelWithStates(pp2[j], rootXml1[j]);
                }
                PanelMul p3 = pp1[i].findPanelByTagName("ДобНефтЗалеж");
                XmlNodeList rootXml2 = rootXml[i].SelectNodes("ДобНефтЗалеж");
                var pp3 = xmlClonePanelsFromNodesList(p3, rootXml2);
                for (int j = 0; j < rootXml2.Count; j++)
                {
                    setValuesToPanelWithStates(pp3[j], rootXml2[j]);
                    XmlNodeList rootXml3 = rootXml2[j].SelectNodes("КолНефтОсн");
                    PanelMul p4 = pp3[j].findPanelByTagName("КолНефтОсн");
                    var pp4 = xmlClonePanelsFromNodesList(p4, rootXml3);
                    for (int k = 0; k < pp4.Count; k++)
                    {
                        setValuesToPanelWithStates(pp4[k], rootXml3[k]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base load, then stops if there is no "Документ/НДПИ" node. It clones the
        /// "СумПУ" blocks on page 1 per "СумНалПУ/СумПУ" element, then loads tabs 2 to 7 from their
        /// element names. Tab positions 2 to 7 are fixed to these sections, and page1 must already
        /// be set by loadReferences.
        /// </summary>
        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);
            XmlNode nNdpi = doc.DocumentElement.SelectSingleNode("Документ/НДПИ");
            if (nNdpi == null) return;
            PanelMul p1 = page1.findPanelByTagName("СумПУ");
            XmlNodeList nl = nNdpi.SelectNodes("СумНалПУ/СумПУ");
            var pp1 = xmlClonePanelsFromNodesList(p1, nl);
            xmlLoadDataToEachPanel(pp1, nl);
            TabItem t2 = tab1.Items[2] as TabItem;
            TabItem t3 = tab1.Items[3] as TabItem;
            TabItem t4 = tab1.Items[4] as TabItem;
            TabItem t5 = tab1.Items[5] as TabItem;
            TabItem t6 = tab1.Items[6] as TabItem;
            TabItem t7 = tab1.Items[7] as TabItem;

            runByTag(nNdpi, t2, "ИсчНалНефт", runPage2);
            runByTag(nNdpi, t3, "ИсчНалГаз", runPage3);
            runByTag(nNdpi, t4, "ИсчУплНалНов", runPage4);
            runByTag(nNdpi, t5, "ИсчУплНалИскл", runPage5);
            runByTag(nNdpi, t6, "СтоимЕдДПИ", runPage6);
            runByTag(nNdpi, t7, "ИсчУплНалУг", runPage7);
        }




        /// <summary>
        /// Adds the mineral code and basis code references after the base ones and stores the
        /// section-1 panel in page1.
        /// </summary>
        protected override void loadReferences()
        {
            base.loadReferences();
            string s = getRefStringFromFreeStrings(koddpi);
            mapRefs.Add("КодДпи", s);
            s = getRefStringFromFreeStrings(kodOsnov);
            mapRefs.Add("КодОснов", s);
            page1 = getMainElementOfTabItemByIndexAsPanelMul(1);
        }

        /// <summary>
        /// Builds the allowed-KBK list for each number in razdNumbers; check passes the result to
        /// checkKbkMatchToRazdel.
        /// </summary>
        private Dictionary<string, List<string>> getKbkSubLists()
        {
            Dictionary<string, List<string>> mapAll = new Dictionary<string, List<string>>();

            foreach (var key in razdNumbers)
            {
                List<string> kbkSubList = getKbkSubListByRazdelNumber(key);
                mapAll.Add(key, kbkSubList);
            }
            return mapAll;
        }

        /// <summary>
        /// The full "kbkrefauto" map; checkKbkMatchToRazdel uses its keys to tell a KBK unknown to
        /// the form apart from one not allowed in a section.
        /// </summary>
        private Dictionary<string, string> getKbkListForThisForm()
        {
            Dictionary<string, string> mapAllKbk = PanelReference.getMapFromRefName("kbkrefauto");
            return mapAllKbk;

        }

        /// <summary>
        /// Adds form-specific errors to the base list. These cover duplicate section-1 pairs,
        /// section-1 KBKs missing from the reference, section KBKs outside the reference or their
        /// section's subset, section-4 and section-5 field rules, and section pairs with no match
        /// in section 1.
        /// </summary>
        public override List<WpfFormsLib.classes.nabivalka.ErrorItem> check()
        {
            var a = base.check();

            var ref3Text = PanelReference.getLinesByRefName("kbkrefauto");
            var mapRef3 = PanelReference.getMapFromRefArray(ref3Text);
            var listRef3 = new List<string>();

            foreach (var kvp in mapRef3)
            {
                // Spaces are stripped so the reference codes compare equal to stored values, which
                // processValueAfterRef keeps without spaces.
                listRef3.Add(kvp.Key.Replace(" ", ""));
            }

            List<StructKbkOktmo> pairsFromDoc = getKbkOktmoPairs();


            // для дубликатов
            var pairsJoinedList = pairsFromDoc.Select(jo => jo.Joined).ToList();
            var pairsJoinedListDistinct = pairsFromDoc.Select(jo => jo.Joined).Distinct().ToList();
            // Equal counts before and after Distinct mean no repeats. Any number of repeats yields
            // a single error, attached to page1.
            if (pairsJoinedList.Count != pairsJoinedListDistinct.Count)
            {
                // ошибка, есть дубликаты комбинации КБК+ОКТМО
                addError(a, page1, "Не может быть повторяющихся пар КБК+ОКТМО");
            }

            // для КБК (мало ли, был КБК выбран, а потом они убрали из словаря его!)
            foreach (var pair1 in pairsFromDoc)
            {
                if (!string.IsNullOrWhiteSpace(pair1.kbk))
                {
                    // A KBK chosen earlier can be missing from the current reference; the error is
                    // attached to that pair's KBK box.
                    if (!listRef3.Contains(pair1.kbk))
                    {
                        // ошибка
                        addError(a, pair1.tbKbk, getNoKbkThisFormString(pair1.kbk));
                    }
                }
            }


            Dictionary<string, List<string>> mapAll = getKbkSubLists();
            Dictionary<string, string> listAllKbk = getKbkListForThisForm();

            // For each section, every clone with that id gets the KBK check; sections 4 and 5 also
            // get their own field checks.
            foreach (var r in razdNumbers)
            {
                string name = getNameRazdel(r.ToString());
                processRazdels(p =>
                {
                    if ((p.Id != null) && (p.Id == name))
                    {
                        checkKbkMatchToRazdel(p, listAllKbk, mapAll, r, a);
                        if (name == "razdel2") checkRazd2(a, p);
                        if (name == "razdel4") checkRazd4(a, p);
                        if (name == "razdel5") checkRazd5(a, p);
                    }
                });
            }

            checkRazdelsToHaveParents(a);
            return a;
        }



        /// <summary>
        /// Excluded section-4 clones are not checked. When the code is 03401, the KBK must consist
        /// of zeros only.
        /// </summary>
        private void checkRazd4(List<WpfFormsLib.classes.nabivalka.ErrorItem> a, PanelMul p)
        {
            if (p.Excluded) return;
            checkZeroes1(a, p, "КодДПИ41", "kbk4", "03401");
        }

        /// <summary>
        /// Removing every '0' from the KBK leaves text only if some other character is present.
        /// Example: "00000000000000000000" leaves "", so no error; "18210701011011000110" leaves
        /// digits, so an error is added when the code box equals kbkVal. An empty KBK is not
        /// checked.
        /// </summary>
        private void checkZeroes1(List<WpfFormsLib.classes.nabivalka.ErrorItem> a, PanelMul p, string dpiId, string kbkId, string kbkVal)
        {
            TextBox1 code110 = p.findTextBoxById(dpiId);
            TextBox1 kbkTb5 = p.findTextBoxById(kbkId);
            if (!kbkTb5.IsEmpty)
            {


                string s = kbkTb5.getText();
                var r = s.Replace("0", "");
                bool b1 = r.Length > 0;
                if (code110.getText() == kbkVal && b1)
                    addError(a, kbkTb5, "должно содержать только нули, если", code110, "равно " + kbkVal + EXPLAIN_KBK);
            }
        }

        private void checkRazd2(List<WpfFormsLib.classes.nabivalka.ErrorItem> a, PanelMul p)
        {
        }

        /// <summary>
        /// Excluded section-5 clones are not checked. Inside "idRoot5", code 03400 requires an
        /// all-zero KBK. ВырРеалДПИ and КолРеалДПИ must be either both filled or both empty, and
        /// both error cases are attached to the ВырРеалДПИ box.
        /// </summary>
        private void checkRazd5(List<WpfFormsLib.classes.nabivalka.ErrorItem> a, PanelMul p)
        {
            if (p.Excluded) return;
            PanelMul pp = p.findPanelByTagName("idRoot5");
            checkZeroes1(a, pp, "5.110", "kbk5", "03400");
            PanelMul ppSvodnoe = p.findPanelByTagName("РасчНалУпл");
            TextBox1 tRealV = ppSvodnoe.findTextBoxByTagName("ВырРеалДПИ");
            TextBox1 tRealN = ppSvodnoe.findTextBoxByTagName("КолРеалДПИ");
            if ((!tRealN.IsEmpty) && (tRealV.IsEmpty))
            {
                addError(a, tRealV, "обязателен при наличии", tRealN);
            }
            if ((tRealN.IsEmpty) && (!tRealV.IsEmpty))
            {
                addError(a, tRealV, "не применяется при отсутствии", tRealN);
            }
        }

        /// <summary>
        /// An empty KBK box is not checked. A KBK absent from the whole reference gets the
        /// form-level message; one present there but not in the section's sub-list gets the section
        /// message with the section number.
        /// </summary>
        private void checkKbkMatchToRazdel(PanelMul p, Dictionary<string, string> listAllKbk, Dictionary<string, List<string>> mapAll, string r, List<WpfFormsLib.classes.nabivalka.ErrorItem> a)
        {
            TextBox1 tbkbk = p.findTextBoxById(getNameKbk(r.ToString()));
            if (tbkbk.IsEmpty) return;

            string kbkCurr = tbkbk.getText();
            if (!(listAllKbk.ContainsKey(kbkCurr)))
            {
                addError(a, tbkbk, getNoKbkThisFormString(kbkCurr));
            }
            else
            {

                List<string> subList1 = mapAll[r];
                if (!subList1.Contains(kbkCurr))
                {
                    addError(a, tbkbk, string.Format("такого КБК ({0}) не может быть для раздела {1}", kbkCurr, r));
                }
            }



        }



        /// <summary>
        /// Message used both for section-1 pairs and for section boxes whose KBK is absent from the
        /// reference.
        /// </summary>
        private string getNoKbkThisFormString(string kbk)
        {
            string s = string.Format("такого КБК ({0}) не может быть для этой формы", kbk);
            return s;
        }







        #region переодичность

        /// <summary>
        /// Reorganization period codes 71 to 82, one per month, converted with
        /// getRefStringFromFreeStrings.
        /// </summary>
        protected override string getRefContentPeriodsReorg()
        {
            string s = @"71 - за январь при реорганизации (ликвидации) организации
72 - за февраль при реорганизации (ликвидации) организации
73 - за март при реорганизации (ликвидации) организации
74 - за апрель при реорганизации (ликвидации) организации
75 - за май при реорганизации (ликвидации) организации
76 - за июнь при реорганизации (ликвидации) организации
77 - за июль при реорганизации (ликвидации) организации
78 - за август при реорганизации (ликвидации) ликвидации организации
79 - за сентябрь при реорганизации (ликвидации) организации
80 - за октябрь при реорганизации (ликвидации) организации
81 - за ноябрь при реорганизации (ликвидации) организации
82 - за декабрь при реорганизации (ликвидации) организации";
            return getRefStringFromFreeStrings(s);
        }

        #endregion

        /// <summary>
        /// Every value chosen from any reference has all its spaces removed, so KBKs are stored as
        /// plain digit runs.
        /// </summary>
        public override string processValueAfterRef(TextBox1 tb, string fin)
        {
            return fin.Replace(" ", "");
        }

        #region коды дпи

        /// <summary>
        /// Basis code lines, with a tab separating each description from its legal basis;
        /// loadReferences registers them under "КодОснов".
        /// </summary>
        string kodOsnov = @"1010-полезных ископаемых в части нормативных потерь полезных ископаемых	подпункт 1 пункта 1 статьи 342 Кодекса
1040-полезных ископаемых при разработке некондиционных запасов (остаточных запасов пониженного качества) (за исключением случаев ухудшения качества запасов полезных ископаемых в результате выборочной отработки месторождения)	подпункт 4 пункта 1 статьи 342 Кодекса
1045-полезных ископаемых при разработке ранее списанных запасов полезных ископаемых (за исключением случаев ухудшения качества запасов полезных ископаемых в результате выборочной отработки месторождения)	подпункт 4 пункта 1 статьи 342 Кодекса
1050-полезных ископаемых, остающихся во вскрышных, вмещающих (разубоживающих) породах, в отвалах или в отходах перерабатывающих производств в связи с отсутствием в Российской Федерации промышленной технологии их извлечения	часть первая подпункта 5 пункта 1 статьи 342 Кодекса
1060-полезных ископаемых, добываемых из вскрышных и вмещающих (разубоживающих) пород, отходов горнодобывающего и связанных с ним перерабатывающих производств, в том числе в результате переработки нефтешламов, в пределах нормативов содержания полезных ископаемых в указанных породах и отходах	часть вторая подпункта 5 пункта 1 статьи 342 Кодекса
1067-сверхвязкой нефти, добываемой из участков недр, содержащих нефть вязкостью более 10 000 мПа x с (в пластовых условиях)	подпункт 9 пункта 1 статьи 342 Кодекса
1070-налогообложение по налоговой ставке 0% (рублей) по другим основаниям	подпункты 2, 3, 6, 7 пункта 1 статьи 342 Кодекса
1080-газа горючего природного (за исключением попутного газа), закачанного в пласт для поддержания пластового давления при добыче газового конденсата в пределах одного участка недр в соответствии с техническим проектом разработки месторождения	подпункт 13 пункта 1 статьи 342 Кодекса
1081-газа горючего природного на участках недр, расположенных полностью или частично на полуостровах Ямал и (или) Гыданский в Ямало-Ненецком автономном округе, используемого исключительно для производства сжиженного природного газа	подпункт 18 пункта 1 статьи 342 Кодекса
1082-газового конденсата совместно с газом горючим природным, используемым исключительно для производства сжиженного природного газа, на участках недр, расположенных полностью или частично на полуостровах Ямал и (или) Гыданский в Ямало-Ненецком автономном округе	подпункт 19 пункта 1 статьи 342 Кодекса
1083-углеводородного сырья, добытого из залежи углеводородного сырья на участке недр, расположенном полностью в границах внутренних морских вод, территориального моря, на континентальном шельфе Российской Федерации или в Российской части (российском секторе) дна Каспийского моря	подпункт 20 пункта 1 статьи 342 Кодекса
1084-нефти из конкретной залежи углеводородного сырья, отнесенной к баженовским, абалакским, хадумским и доманиковым продуктивным отложениям	подпункт 21 пункта 1 статьи 342 Кодекса
1090-кондиционных руд олова, добываемых на участках недр, расположенных полностью или частично на территории Дальневосточного федерального округа	подпункт 17 пункта 1 статьи 342 Кодекса (на период с 01.01.2013 по 31.12.2017 включительно)
2000-с применением коэффициента 0,7	последний абзац пункта 2 статьи 342 Кодекса
3000-освобождение от уплаты налога в соответствии с международными договорами Российской Федерации	статья 7 Кодекса
4000-без применения коэффициента 0,7	пункт 2 статьи 342 Кодекса, за исключением последнего абзаца
2001-сверхвязкой нефти, добываемой из участков недр, содержащих нефть вязкостью более 200 мПа x с и менее 10 000 мПа x с (в пластовых условиях)	подпункт 1 пункта 4 статьи 342.5 Кодекса
2002-нефти на участках недр, расположенных полностью или частично в границах Республики Саха (Якутия), Иркутской области, Красноярского края	подпункт 2 пункта 4 статьи 342.5 Кодекса
2003-нефти на участках недр, расположенных севернее Северного полярного круга полностью или частично в границах внутренних морских вод и территориального моря, на континентальном шельфе Российской Федерации	подпункт 3 пункта 4 статьи 342.5 Кодекса
2004-нефти на участках недр, расположенных полностью или частично в Азовском и Каспийском морях	подпункт 4 пункта 4 статьи 342.5 Кодекса
2005-нефти на участках недр, расположенных полностью или частично на территории Ненецкого автономного округа, полуострове Ямал в Ямало-Ненецком автономном округе	подпункт 5 пункта 4 статьи 342.5 Кодекса
2006-нефти на участках недр, расположенных полностью или частично в Черном море	подпункт 6 пункта 4 статьи 342.5 Кодекса
2007-нефти на участках недр, расположенных полностью или частично в Охотском море	подпункт 7 пункта 4 статьи 342.5 Кодекса
2008-нефти на участках недр, расположенных полностью или частично севернее 65 градуса северной широты полностью или частично в границах Ямало-Ненецкого автономного округа, за исключением участков недр, расположенных полностью или частично на территории полуострова Ямал в границах Ямало-Ненецкого автономного округа	подпункт 8 пункта 4 статьи 342.5 Кодекса
2009-нефти на участках недр, расположенных полностью  или частично в Азовском море. Основание: подпункт 9 пункта 4 ст. 342.5 Кодекса
2010-нефти на участках недр, расположенных полностью  или частично в Каспийском море. Основание: подпункт 9 пункта 4 ст. 342.5 Кодекса
4001-сверхвязкой нефти, добываемой из участков недр, содержащих нефть вязкостью более 200 мПа x с и менее 10 000 мПа x с (в пластовых условиях)	подпункт 1 пункта 4 статьи 342.5 Кодекса
4002-нефти на участках недр, расположенных полностью или частично в границах Республики Саха (Якутия), Иркутской области, Красноярского края	подпункт 2 пункта 4 статьи 342.5 Кодекса
4003-нефти на участках недр, расположенных севернее Северного полярного круга полностью или частично в границах внутренних морских вод и территориального моря, на континентальном шельфе Российской Федерации	подпункт 3 пункта 4 статьи 342.5 Кодекса
4004-нефти на участках недр, расположенных полностью или частично в Азовском и Каспийском морях	подпункт 4 пункта 4 статьи 342.5 Кодекса
4005-нефти на участках недр, расположенных полностью или частично на территории Ненецкого автономного округа, полуострове Ямал в Ямало-Ненецком автономном округе	подпункт 5 пункта 4 статьи 342.5 Кодекса
4006-нефти на участках недр, расположенных полностью или частично в Черном море	подпункт 6 пункта 4 статьи 342.5 Кодекса
4007-нефти на участках недр, расположенных полностью или частично в Охотском море	подпункт 7 пункта 4 статьи 342.5 Кодекса
4008-нефти на участках недр, расположенных полностью или частично севернее 65 градуса северной широты полностью или частично в границах Ямало-Ненецкого автономного округа, за исключением участков недр, расположенных полностью или частично на территории полуострова Ямал в границах Ямало-Ненецкого автономного округа	подпункт 8 пункта 4 статьи 342.5 Кодекса
4009-нефти на участках недр, расположенных полностью  или частично в Азовском море. Основание: подпункт 9 пункта 4 ст. 342.5 Кодекса
4010-нефти на участках недр, расположенных полностью  или частично в Каспийском море. Основание: подпункт 9 пункта 4 ст. 342.5 Кодекса
6000-с применением коэффициента 0,7 и с учетом налогового вычета	последний абзац пункта 2 статьи 342 Кодекса и пункт 1 статьи 343.1 Кодекса
6001-с учетом налогового вычета	пункт 1 статьи 343.1 Кодекса
6100-с применением коэффициента 0,7 и без учета налогового вычета	последний абзац пункта 2 статьи 342 Кодекса и пункт 1 статьи 343.1 Кодекса
6101-без учета налогового вычета	пункт 1 статьи 343.1 Кодекса
7000-30% при добыче полезных ископаемых на месторождениях, расположенных полностью в Азовском море или на 50 и более процентов своей площади в Балтийском море	подпункт 1 пункта 6 статьи 338 и подпункт 1 пункта 2.1 статьи 342 Кодекса (до истечения 60 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2022)
7001-15% при добыче полезных ископаемых на месторождениях, расположенных на 50 и более процентов своей площади в Черном море (глубина до 100 метров включительно), Печорском, Белом или Японском море, южной части Охотского моря (южнее 55 градуса северной широты) либо в российской части (российском секторе) дна Каспийского моря	подпункт 2 пункта 6 статьи 338 и подпункт 2 пункта 2.1 статьи 342 Кодекса (до истечения 84 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2032)
7002-10% при добыче полезных ископаемых (за исключением газа природного горючего) на месторождениях, расположенных на 50 и более процентов своей площади в Черном море (глубина более 100 метров), северной части Охотского моря (на 55 градусе северной широты или севернее этой широты), южной части Баренцева моря (южнее 72 градуса северной широты)	подпункт 3 пункта 6 статьи 338 и подпункт 3 пункта 2.1 статьи 342 Кодекса (до истечения 120 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2037)
7003-5% при добыче полезных ископаемых (за исключением газа природного горючего) на месторождениях, расположенных на 50 и более процентов своей площади в Карском море, северной части Баренцева моря (на 72 градусе северной широты или севернее этой широты), восточной Арктике (море Лаптевых, Восточно-Сибирском море, Чукотском море и Беринговом море)	подпункт 4 пункта 6 статьи 338 и подпункт 4 пункта 2.1 статьи 342 Кодекса (до истечения 180 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2042)
7004-4,5% при добыче полезных ископаемых (за исключением газа природного горючего) на месторождениях, расположенных на 50 и более процентов своей площади в Карском море, северной части Баренцева моря (на 72 градусе северной широты или севернее этой широты), восточной Арктике (море Лаптевых, Восточно-Сибирском море, Чукотском море и Беринговом море), организациями, не имеющими право на экспорт сжиженного природного газа, произведенного из газа природного горючего, добытого на новых морских месторождениях углеводородного сырья, на мировые рынки	подпункт 4 пункта 6 статьи 338 и подпункт 4 пункта 2.1 статьи 342 Кодекса (до истечения 180 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2042)
7005-1,3% при добыче газа природного горючего на месторождениях, расположенных на 50 и более процентов своей площади в Черном море (глубина более 100 метров), северной части Охотского моря (на 55 градусе северной широты или севернее этой широты), южной части Баренцева моря (южнее 72 градуса северной широты)	подпункт 3 пункта 6 статьи 338 и подпункт 5 пункта 2.1 статьи 342 Кодекса (до истечения 120 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2037)
7006-1% при добыче газа природного горючего на месторождениях, расположенных на 50 и более процентов своей площади в Карском море, северной части Баренцева моря (на 72 градусе северной широты или севернее этой широты), восточной Арктике (море Лаптевых, Восточно-Сибирском море, Чукотском море и Беринговом море)	подпункт 4 пункта 6 статьи 338 и подпункт 6 пункта 2.1 статьи 342 Кодекса (до истечения 180 календарных месяцев, начинающихся с месяца, следующего за месяцем, на который приходится дата начала промышленной добычи углеводородного сырья на новом морском месторождении углеводородного сырья, но не позднее 31.03.2042)";

        #endregion

        #region перезапись


        
        public override void init(XmlDocument doc)
        {
            base.init(doc);
        }

        #endregion

        #region подозрительные вещи

        /// <summary>
        /// For each non-excluded section clone with a KBK, builds a pair from that KBK and each
        /// non-empty OKTMO in its OKTMO panels. Each pair missing from the section-1 list adds an
        /// error on the clone. StructKbkOktmo.Joined is used on both sides, so the pairs are
        /// compared in the same form.
        /// </summary>
        private void checkRazdelsToHaveParents(List<WpfFormsLib.classes.nabivalka.ErrorItem> a)
        {
            List<StructKbkOktmo> pairsFromDoc = getKbkOktmoPairs();

            var pairsJoinedList = pairsFromDoc.Select(b => b.Joined).ToList();

            // Only the sections in razdNumbers are checked; section 1 is the reference side of the
            // comparison.
            foreach (var r in razdNumbers)
            {
                string r1 = getNameRazdel(r);
                processRazdels(p =>
                {
                    if (p.Id == null) return;
                    if (p.Id != r1) return;
                    if (p.Excluded) return;
                    /*проверяем, есть ли парный с ним с таким кбк*/
                    string idKbk = getNameKbk(r);
                    string kbk = p.findTextBoxValueTrimmed(idKbk);
                    if (string.IsNullOrWhiteSpace(kbk)) return;

                    PanelMul[] panParentOktmos = getPanelsWithOktmoFromPanelKbk(p, r);

                    string idOktmo = getNameOktmo(r);
                    foreach (var panParentOktmo in panParentOktmos)
                    {
                        var t1 = panParentOktmo.findTextBoxById(idOktmo);
                        if (t1.IsEmpty) continue; // баг, если не выбралась ОКТМО. но на это у нас есть другая проверка.
                        string oktmo = t1.getText();
                        var o1 = new StructKbkOktmo(kbk, oktmo);
                        if (!pairsJoinedList.Contains(o1.Joined)) 
                        { 
                            // у нас нет раздела 1 с такими значениями
                            addError(a, p, string.Format("Пара значений КБК+ОКТМО ({0}/{1}) раздела не соответствует ни одной паре раздела 1", kbk, oktmo));
                        }
                    }

                });

            }
        }


        #endregion

        #region всякие строчки

        /// <summary>
        /// Codes for the place of submission, converted with getRefStringFromFreeStrings.
        /// </summary>
        protected override string getRefContentPoMestu()
        {
            string s = @"120 - по месту жительства индивидуального предпринимателя
213 - по месту учета в качестве крупнейшего налогоплательщика
214 - по месту нахождения российской организации, не являющейся крупнейшим налогоплательщиком
215 - по месту нахождения правопреемника, не являющимся крупнейшим налогоплательщиком
216 - по месту учета правопреемника, являющимся крупнейшим налогоплательщиком
331 - по месту осуществления деятельности иностранной организации через отделение иностранной организации";
            return getRefStringFromFreeStrings(s);
        }

        

        #endregion

        protected override void setAbonentInfo()
        {
            base.setAbonentInfo();
        }

        /// <summary>
        /// Tabs whose main panel id starts with "razdel" get the help about choosing KBK and OKTMO
        /// from section 1 and keeping each combination unique; others get the base help.
        /// </summary>
        public override object getHelpForTab(int i, TabItem ti)
        {
            PanelMul paneltab = getMainElementOfTabItemAsPanel(ti);
            if (paneltab != null)
            {
                if (paneltab.Id != null)
                    if (paneltab.Id.StartsWith("razdel"))
                    {
                        return "Значения КБК и ОКТМО выбираются только из числа тех, что выбраны в разделе 1. Также, в каждом экземпляре данного раздела (если их несколько), может быть использована только уникальная комбинация значений КБК+ОКТМО";
                    }
            }
            return base.getHelpForTab(i, ti);
        }

        /// <summary>
        /// Confirmation text shown before a block is deleted, since section clones refer to
        /// section-1 blocks by their KBK+OKTMO pair.
        /// </summary>
        protected override string getWaringOfChildRazdels()
        {
            return "Внимание! Удаление блока может нарушить связь с дочерними разделами по паре КБК+ОКТМО (Тогда документ не пройдет проверку). Продолжить?";
        }

        protected override bool isRequirePodpisantFio()
        {
            return false;
        }

        /// <summary>
        /// A section-1 block ("parentOktmoMul") may be cloned only when both its KBK and OKTMO are
        /// filled; otherwise the deny-reason text is returned. Null means cloning is allowed, and
        /// other panels are left to the base rule.
        /// </summary>
        protected override string isPanelCanBeCloned(PanelMul p)
        {
            if (p.Id == "parentOktmoMul")
            {
                StructKbkOktmo tup = getOnePair(p, null);
                if (tup == null) return this.getDenyReaseonText();
                if (tup.isNotFull) return this.getDenyReaseonText();
                return null;
            }
            return base.isPanelCanBeCloned(p);
        }
    }



}
