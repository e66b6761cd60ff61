using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib;
using System.Linq;
using WpfFormsLib.classes;
using CommonWpfLib;
using WpfFormsLib.classes.editor;
using CommonLib;
using WpfFormsLib.classes.nabivalka;
 
namespace WpfFormsLib.classes
{
    /// <summary>
    /// Date field for report forms. A missing date reads as ValueInsteadEmpty, and the date is
    /// returned as text in formatDate.
    /// </summary>
    public class DatePicker1 : DatePicker, IEditableAtrib, ITagableAttrib, IElement, ICheckAttrib
    {
       

        List<PanelMul> listParents = null;

        string emp = "";


        public DatePicker1()
        {
            // A date value is not written as inner text by default.
            IsInnerText = false;
        }

        /// <summary>
        /// Признак пустого значения, если true - да, пусто
        /// </summary>
        public bool IsEmpty
        {
            // This depends only on SelectedDate. It is true even when ValueInsteadEmpty supplies
            // text.
            get { return ! SelectedDate.HasValue; }
        }

        /// <summary>
        /// This is null until setParentsList is called.
        /// </summary>
        public List<PanelMul> getParentsList()
        {
            return listParents;
        }

        /// <summary>
        /// Список панелей, которым принадлежит данный элемент, можно не указывать
        /// </summary>
        /// <param name="list1"></param>
        public void setParentsList(List<PanelMul> list1)
        {
            this.listParents = list1;
        }

        /// <summary>
        /// Очистка данных в компоненте
        /// </summary>
        public void clearValue()
        {
            // The date is cleared, and afterwards getText returns ValueInsteadEmpty.
            SelectedDate = null;
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        #region properties 
        /// <summary>
        /// Расчет ячейки
        /// </summary>
        public string Formula { get; set; }
        /// <summary>
        /// Участник расчета ячейки
        /// </summary>
        public string CalcMember { get; set; }

        /// <summary>
        /// Имя, с встречающейся в строке таблицы
        /// </summary>
        public string RowNodeName { get; set; }

        /// <summary>
        /// Признак, что ячейка дубликат строки, например для "e31f6.TxtBoxGpsN1":
        /// дат  + atr.Name(gps) + atr.Name(dat)
        /// </summary>
        public bool IsDup { get; set; }

        /// <summary>
        /// Указание заполнить максимально всю ячейку
        /// </summary>
        public bool FullCell { get; set; }

        /// <summary>
        /// Ссылка на запись Справочника(например)
        /// </summary>
        public string Ref { get; set; }
        public string RefErrTxt { get; set; }
        public string Id1 { get; set; }
        public string RefErrDescr { get; set; }

        /// <summary>
        /// Информация, которую можно показать пользователю, если регулярное выражение не сработало
        /// </summary>
        public string regExpInfo { get; set; }
        public string RefErrKod { get; set; }

        /// <summary>
        /// Любые пользовательские значения по умолчанию 
        /// </summary>
        public string ValueDefault { get; set; }

        /// <summary>
        /// Установка невидимости при необходимости
        /// </summary>
        public bool Invisible { get; set; }

        /// <summary>
        /// Текст, хранимый в Ref  
        /// </summary>
        public string RefText { get; set; }

        /// <summary>
        /// Нефункциональная метка, которую необходимо предваряющей текст, включающий правила заполнения для пользователя
        /// </summary>
        public string LblName { get; set; }

        /// <summary>
        /// Регулярное выражение, описывающее допустимое содержимое поля
        /// </summary>
        public string restr { get; set; }

        /// <summary>
        ///  Нефункциональное описание 
        /// </summary>
        public string Descr { get; set; }

        /// <summary>
        /// Имя для идентификации скина, доступное для редактирования через форму редактирования данного элемента(обычно это только для одного конкретного элемента)
        /// </summary>
        public string StyleName { get; set; }

        /// <summary>
        /// Признак того, что для данного элемента возможно авто заполнение, например аутокомплит для TextBox
        /// </summary>
        public bool AC { get; set; }

        /// <summary>
        /// Признак того, что для данного элемента для формы редактирования возможно включение или отключение авто заполнения, например аутокомплит для TextBox. Отличие CanAC от AC в том, что  CanAC возникает, когда AC активизируется, только один
        /// </summary>
        public bool CanAC { get; set; }

        /// <summary>
        /// Подсветка компонента, en - true(включилась подсветка), false(выключилась подсветка)
        /// </summary>
        /// <param name="en"></param>
        public void light(bool en)
        {
            // Pink marks the field. Turning the highlight off sets the window brush, not the
            // earlier Background.
            if (en) this.Background = engineLib.brushPink;
            else this.Background = engineLib.brushWindow;
        }

        #endregion properties 
        


        #region ICheckAttrib


        public string check()
        {
            // Required is tested through getText. When there is no date but ValueInsteadEmpty is
            // not blank, the check passes.
            if (Required)
            {
                string s = getText();
                if (string.IsNullOrWhiteSpace(s)) return "обязательное поле";
            }
            // null means no error. Otherwise the message is returned for display.
            return null;
        }

        #endregion


        #region ExassistGuiInterface 

        public string pattern
        {
            get;
            set;
        }

        /// <summary>
        /// если true, то проходит проверку баланса
        /// </summary>
        public bool Pass { get; set; }

        /// <summary>
        /// видимое, с признаком обязательно для заполнения, редактируемое, с совпадением участника учета, дата в первом месяце кв выбранного месяца 
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Формат даты
        /// </summary>
        public string formatDate
        {
            get;
            set;
        }

        public string getText()
        {
            // When no date is selected, the ValueInsteadEmpty text is returned, an empty string by
            // default.
            if (!SelectedDate.HasValue) return emp;
            else
            {
                DateTime dt = SelectedDate.Value;

                string val;
                // With no format set, the short date of the current culture is used, so the text
                // depends on the machine settings.
                if (string.IsNullOrWhiteSpace(formatDate))
                {
                    val = dt.ToShortDateString();
                }
                else
                {
                    // The formatDate pattern follows .NET custom date format rules, for example
                    // "yyyy-MM-dd" gives "2020-01-31".
                    val = dt.ToString(formatDate);
                }
                return val;
            }
        }

        /// <summary>
        /// Ид для идентификации в XML, и возможно других форматах
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        public bool IsInnerText
        {
            get;
            set;
        }
        public string TagName
        {
            get;
            set;
        }

        #endregion ExassistGuiInterface


        /// <summary>
        /// This is the shared backing field for both getText and check.
        /// </summary>
        public string ValueInsteadEmpty
        {
            get
            {
                return emp;
            }
            set
            {
                emp = value;
            }
        }
    


        #region customizing


        /// <summary>
        /// Какой-то проброс значения в компонент из вне 
        /// </summary>
        /// <param name="val"></param>
        public void setCustomValue(string val)
        {

            DateTime dt;


            // Parsing uses the current culture. Text that does not parse leaves the previous date
            // as it was and does not clear it.
            if (DateTime.TryParse(val, out dt))
            {
                SelectedDate = dt;
            }
        }

        #endregion customizing


    }




}

namespace WpfFormsLib.classes.editor { // editor.cs
    /// <summary>
    /// Оказался неполным список
    /// </summary>
    public class ExceptionNotEnough : Exception
    {
        public ExceptionNotEnough()
        {
        }

    }

    public class ExceptionDifMatrSizes : Exception
    {
        public ExceptionDifMatrSizes(string s)
            : base(s)
        {

        }
    }
    /// <summary>
    /// Holds the results of a condition check over several sub-formulas, together with the rule
    /// texts that go with them.
    /// </summary>
    public class LogicalElem
    {
        List<bool> list;


        string rule1;
        string rule2;



        public LogicalElem(List<bool> a, string rule1, string rule2)
        {
            this.list = a;
            this.rule1 = rule1;
            this.rule2 = rule2;
        }

        public string Rule2
        {
            get { return rule2; }
            set { rule2 = value; }
        }

        public string Rule1
        {
            get { return rule1; }
            set { rule1 = value; }
        }

        bool goodAnyWay = false;
        /// <summary>
        /// This form keeps no result list. Only getTotalResult can be used with it, because it
        /// returns before reading the list.
        /// </summary>
        public LogicalElem(bool goodAnyWay1, string ru1)
        {
            this.goodAnyWay = goodAnyWay1;
            this.rule1 = ru1;
        }

        /// <summary>
        /// Числовая интерпретация списка ,для проверки "и"
        /// </summary>
        /// <returns></returns>
        public bool getTotalResult()
        {
            // The list is read as "and": true only when no element is false. An empty list is
            // true.
            if (goodAnyWay) return true;

            List<bool> ls = list.FindAll(p => { return !p; });

            return ls.Count == 0;
        }
        /// <summary>
        /// Сдлано чтобы была возможность всем элементам в списке(во внутрениих элементах по подформулам ) задавать одинаковую форму проверки,проверяющую одну и ту же ячейку 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public bool getBoolByIndex(int i)
        {

            // One stored result is reused for every index, so a single check applies to all
            // sub-formulas. Any other shortfall throws.
            if ( i>list.Count-1)
            {
                if (list.Count == 1) return list[0];
                else
                    throw new Exception(string.Format("Для проверки условия требуется элемент с индексом {0}, но элементов всего {1}",i ,list.Count));
            }

            return list[i];
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }
        
    }
    /// <summary>
    /// Хранит информацию о оригинале формулы, и извлеченные данные об операндах и операциях, а также выделенные функции, если они есть, например: count или  sum
    /// 
    /// </summary>
    public class FuncsInfo
    {
            const string SGNS_BASE = "+-/*";

        string orig;

        List<string> funcs = new List<string>();

        List<object> inners = new List<object>();
        public string sgns1 { get; set; }
        /// <summary>
        /// Конструктор 
        /// </summary>
        /// <param name="s"></param>
        public FuncsInfo(string s)
        {
            init(s);
            cutOperands1(s, SGNS_BASE);
        }

        void init(string s)
        {
            orig = s;
        }

        /// <summary>
        /// Вывод оригинала
        /// </summary>
        public string Original
        {
            get
            {
                return orig;
            }
        }

        /// <summary>
        /// Главный разбор, при условии правильности записи формулы
        /// </summary>
        /// <param name="s"></param>
        /// <param name="signs"></param>
        void cutOperands1(string s, string signs)
        {

            s = s.Trim();//осторожно вдруг []Matr! 

            // A lone negative number is taken whole, so its minus is never read as a top-level
            // sign.
            if (Matr.IsSimplyNegativeDouble(s))
            {

                addInner(s);
                addFunc("");
                return;
            }


            // A whole [..] expression is one operand and is not split. Both shortcuts return
            // before sgns1 is assigned.
            if (s.StartsWith("[")  && s.EndsWith("]") && isSingleBracketed(s))
            {

                addInner(s);
                addFunc("");
                return;
            }




            sgns1 = "";


            //Выделениех функций и сцепленных формул 
            string cur = "";

            Stack<char> stackPar = new Stack<char>();

            // Round and curly brackets both count towards nesting. Signs are split only at depth
            // zero.
            string lStart = "({";
            string lEnd = ")}";
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];

                cur = cur + c;

                if (lStart.Contains(c))
                {
                    // Only an outermost opener starts a function. Trim(c) drops the bracket from
                    // the name, and an empty name means plain grouping.
                    if (stackPar.Count == 0)
                    {
                        addFunc(cur.Trim(c));
                        cur = "";
                    }

                    // The stack holds the expected closer, so a closer of the other kind is kept
                    // as ordinary text.
                    if (c == '(') stackPar.Push(')');
                    else
                        stackPar.Push('}');

                    continue;

                }

                if (lEnd.Contains(c) && stackPar.Count > 0 && c == stackPar.Peek())
                {
                    stackPar.Pop();

                    // When the outermost bracket closes, everything inside it, without the final
                    // closer, becomes the operand of the function added at the opener.
                    if (stackPar.Count == 0)
                    {
                        string s1 = cur.Trim();
                        addInner(s1.Substring(0, s1.Length - 1));

                        cur = "";
                    }
                    continue;
                }






                // Every top-level sign is counted, even one with no operand before it. So "-a+b"
                // records two signs for two operands and fails the check at the end.
                if (signs.Contains(c) && stackPar.Count == 0)
                {
                    sgns1 = sgns1 + c;

                    string s1 = cur.Trim(c).Trim();

                    // After a bracketed group cur is empty at the next sign, so no extra operand
                    // is added. The operand stays paired with the function added at the opener.
                    if (!string.IsNullOrWhiteSpace(s1))
                    {
                        addFunc("");//пустая функция "" есть арифметика sgns1
                        addInner(s1);
                    }

                    cur = "";

                    continue;


                }


            }

            // Text after the last sign is the final operand. If a bracket is still open, its inner
            // text lands here without its own function and the count check below fails.
            if (cur.Trim().Length > 0)
            {
                addFunc("");
                addInner(cur.Trim());

            }


            // Each function is paired with exactly one operand, by index.
            if (funcs.Count != inners.Count) throw new Exception("Не совпадает количество функций и их параметров в выражении [" + s + "]");
            // The n operands need n-1 signs between them, for example "a+b*c" has 3 operands and
            // "+*".
            if (sgns1.Length != funcs.Count - 1) throw new Exception("Не соответствует число арифметических знаков верхнего уровня числу операндов в выражении [" + s + "]");
        }

        /// <summary>
        /// True when the first '[' is closed by the last character of s.
        /// </summary>
        private static bool isSingleBracketed(string s)
        {
            int depth = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '[') depth++;
                else if (s[i] == ']')
                {
                    depth--;
                    if (depth == 0) return i == s.Length - 1;
                }
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("{0}, Funcs: {1}, Inners:{2}, sgns: {3}", this.GetType().Name, funcs.Count, inners.Count, sgns1);
        }

        /// <summary>
        /// Вывод функций одной строкой
        /// </summary>
        public string Funcs1
        {
            get
            {
                // Arithmetic operands show as empty names, so "a+b" prints " | ".
                string[] res = funcs.Select(f => { return f; }).ToArray();
                return string.Join(" | ", res);
            }

        }
        /// <summary>
        /// Вывод внутренних строкой(для арифметики используется "") 
        /// </summary>
        public string Inners1
        {
            get
            {
                string[] res = inners.Select(f => { return f.ToString(); }).ToArray();
                return string.Join(" | ", res);
            }
        }

        /// <summary>
        /// Получение списка функций
        /// </summary>
        public List<string> Funcs
        {
            // This returns the live list, so changes made by callers affect this parse.
            get
            {
                return funcs;
            }
        }

        /// <summary>
        /// Получение списка внутренних
        /// </summary>
        public List<object> Inners
        {
            get
            {
                return inners;
            }
        }

        /// <summary>
        /// Получение списка функций
        /// </summary>
        public List<string> getFuncs()
        {
            return funcs;
        }

        /// <summary>
        /// Получение списка внутренних
        /// </summary>
        public List<object> getInners()
        {
            return inners;
        }


        /// <summary>
        /// Установка значения в списке функций
        /// </summary>
        /// <param name="s"></param>
        public void addFunc(string s)
        {
            funcs.Add(s);
        }

        /// <summary>
        /// Установка значения в списке внутренних
        ///  </summary>
        ///  <param name="s"></param>
        public void addInner(string s)
        {
            inners.Add(s);
        }


    }//end class 
    

}
