/*
 * Turns one row of grid cells from a Rosstat table into RSCell values and answers questions about
 * them. The constructor checks the first cell for a leading Button. It passes every later cell
 * through getMainElementInCell, which reads the value from whichever editor the cell holds,
 * normalises numbers and sets ReadOnly, IsRef and Spec. Column names come from a parallel list
 * shifted by one. The other members only read the stored cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using CommonLib;
using CommonWpfLib.components;
using CommonWpfLib.utils;
using RennefenLib;
using WpfFormsLib.classes;

namespace WpfFormsLib.forms {
/// <summary>
/// A struct, so processCells and ListCells[i] hand out copies: setting a property on one leaves the
/// stored cell unchanged, while elem still refers to the same control.
/// </summary>
public struct RSCell {
    public const string RUN_DESCR = "run_descr";
    private string value;
    private Type cellType;
    private string colName;
    private FrameworkElement element;
    private bool readOnly;
    private bool isRef;
    private string spec;
    public string Value {
        get {
            return value;
        }
        set {
            this.value = value;
        }
    }

    public Type type {
        get {
            return cellType;
        }
        set {
            cellType = value;
        }
    }

    public string ColName {
        get {
            return colName;
        }
        set {
            colName = value;
        }
    }

    public FrameworkElement elem {
        get {
            return element;
        }
        set {
            element = value;
        }
    }

    public bool ReadOnly {
        get {
            return readOnly;
        }
        set {
            readOnly = value;
        }
    }

    public bool IsRef {
        get { return isRef; }
        set { isRef = value; }
    }

    public string Spec {
        get {
            return spec;
        }
        set {
            spec = value;
        }
    }

    public override string ToString() {
        return $"{GetType().Name}, val: {Value}, type: {type.Name}, spec: {Spec}";
    }

    public void writeTag(XmlTextWriter w) {
        w.WriteStartElement("col");
        w.WriteAttributeString("code", ColName);
        w.WriteString(Value);
        w.WriteEndElement();
    }

    public bool HasSpec {
        // Blank or whitespace counts as no spec here, while RowRosstat tests Spec against null
        // only.
        get { return !string.IsNullOrWhiteSpace(Spec); }
    }

    public static bool isBadRun(Inline inl) {
        // Only a Run whose Tag is the string RUN_DESCR counts as good; any other inline or tag is
        // bad.
        if (inl is Run == false) return true;
        Run run = inl as Run;
        if (run.Tag == null) return true;
        if ((run.Tag is string)==false ) return true;
        if ((run.Tag as string) != RUN_DESCR) return true;
        return false;
    }

    /// <summary>Удаляются куски кода после #, чтобы сравнения шли только по основному тексту</summary>
    public void clearSubscr() {
        TextBlock tb = this.elem as TextBlock;
        // f1: the only inline is a tagged Run, so everything is cleared. f2: several inlines with
        // a tagged Run last, so all but the first are removed, e.g. [text, x, tagged] becomes
        // [text].
        var f1 = tb.Inlines.Count == 1 && !isBadRun(tb.Inlines.FirstInline);
        var f2 = tb.Inlines.Count > 1 && !isBadRun(tb.Inlines.LastInline);
        if (f1) {
            tb.Inlines.Clear();
        }
        if (f2) {
            while (tb.Inlines.Count > 1) {
            tb.Inlines.Remove( tb.Inlines.LastInline);
                }
        }
    }
}

public class RowRosstat {
    /// <summary>
    /// Distinct names of this row's columns that carry a Spec, in first-seen order.
    /// </summary>
    public List<String> listSpecColumns = new List<string>();

    /// <summary>Работает только если читаем именно клетки из таблицы Росстата</summary>
    private List<RSCell> listCells1 = new List<RSCell>();

    public bool HasButtons {
        get { return hasButtons; }
        set { hasButtons = value; }
    }

    public bool alreadySubscribe {
        get { return alreadySubscribeTF; }
        set { alreadySubscribeTF = value; }
    }

    public List<String> listXaml = new List<string>();
    private char[] arrLeader = "+0".ToCharArray();
    private bool hasButtons;
    private bool alreadySubscribeTF;

    public RowRosstat(List<UIElement> list, List<string> colNames) {
        // The first element must be a Border wrapping a Panel; it is not turned into a cell and
        // only sets HasButtons.
        Panel p = ((list[0] as Border).Child as Panel);
        if (p.Children.Count > 0) {
            if (p.Children[0] is Button) {
                HasButtons = true;
            }
        }

        for (int i = 1; i < list.Count; i++) {
            try {
                UIElement ui = list[i];
                if (engineLib.IsDevMode) {
                    string xaml = CommonHelper.getXamlFromElement(ui);
                    }

                RSCell e = getMainElementInCell(list[i]);
                //строка с кодом не берется из Росстата, будет задаваться программно
                if (colNames != null) e.ColName = colNames[i - 1];

                if (e.Spec != null && listSpecColumns.Contains(e.ColName) == false) {
                    listSpecColumns.Add(e.ColName);
                    }
                listCells1.Add(e);
            }
            catch (Exception ex) {
                // The index is the position in list, so the first real cell is reported as column
                // 1.
                throw new Exception("колонка " + i, ex);
                }
        }
    }

    public void processCells(Action<RSCell> act) {
        foreach (RSCell c in ListCells) {
            act(c);
        }
    }

    /// <summary> при записи в документ к тегу каждой строки материала прибавляются виртуальные атрибуты,
    /// которые описывают содержание ячеек таблицы </summary>
    public void writeSpecifics(XmlTextWriter w, bool passEmpty) {
        // Only cells with a Spec write an attribute named by it. With passEmpty, read-only
        // non-reference cells are skipped; otherwise such a cell with blank text writes "0", e.g.
        // a blank computed cell gives spec="0".
        processCells(c => {
            if (c.Spec != null) {
                if (passEmpty && !c.IsRef && c.ReadOnly) return;
                string s = c.Value;
                //в ячейку выводится ноль без программы, в сохранение пишем в сохранение ноль
                if (!c.IsRef && s.Trim() == "" && c.ReadOnly) {
                    s = "0";
                }

                w.WriteAttributeString(c.Spec, s);
            }
        });
    }

    public bool isEmpty() {
        bool has = false;
        int x = 0;
        // The counter x skips the first two cells; the row counts as empty unless a later editable
        // cell has non-blank text.
        listCells1.ForEach(c => {
            if (x >= 2) {
                if (string.IsNullOrWhiteSpace(c.Value) == false && c.ReadOnly == false) has = true;
            }
            x++;
        });
        return !has;
    }

    public List<RSCell> ListCells {
        get { return listCells1; }
    }

    /// <summary> код строки Расстата в формате xx, где xx от 00 до 99</summary>
    public string getRowCode() {
        if (listCells1.Count < 2) throw new Exception("Неестественная ситуация - в ряду меньше двух ячеек");
        // The second cell with spaces and leading zeros removed: " 05 " gives "5", while "00"
        // gives an empty string.
        return listCells1[1].Value.Trim().TrimStart('0');
    }

    /// <summary> В колонках, которые заполняются пользователем - только TextBox, в остальных трех видах строк
    ///  выводится ТехтБлок</summary>
    private RSCell getMainElementInCell(UIElement ui) {
        int x = Grid.GetColumn(ui);
        Panel p = ((ui as Border).Child as Panel);
        UIElement e1 = p.Children[0];
        RSCell rfr = new RSCell();
        // Four layouts are accepted: a Border or a Grid wrapping a TextBox1 (the Grid form marks
        // the cell as a reference), a TextBlock1 whose inlines are joined with spaces, or a bare
        // TextBox1; anything else throws.
        if (e1 is Border) {
            rfr.Value = ((e1 as Border).Child as TextBox1).Text;
            rfr.type = typeof(TextBox1);
            rfr.elem = (e1 as Border).Child as TextBox1;
            }
        else if (e1 is Grid) {
            rfr.Value = ((e1 as Grid).Children[0] as TextBox1).Text;
            rfr.type = typeof(Grid);
            TextBox1 tx = (e1 as Grid).Children[0] as TextBox1;
            rfr.elem = (e1 as Grid).Children[0] as TextBox1;
            rfr.IsRef = true;
            }
        else if (e1 is TextBlock1) {
            TextBlock1 tb1 = e1 as TextBlock1;
            rfr.Value = tb1.getInlinesTextsOneString(" ");
            rfr.type = typeof(TextBlock1);
            rfr.elem = e1 as TextBlock1;
        }
        else if (e1 is TextBox1) {
            rfr.Value = (e1 as TextBox1).Text;
            rfr.type = typeof(TextBox1);
            rfr.elem = e1 as TextBox1;
        } else {
            throw new Exception("Неизвестный тип в ячейке росстата: " + e1.GetType().Name);
        }

        //Класс, который подключается к ячейке, может ее разрешить
        if (rfr.elem is TextBox1) {
            TextBox1 p1 = rfr.elem as TextBox1;
            if (p1.IsNonEmptyDecimalOrIntegerBase) {
                // Leading '+' and '0' are stripped only when some other character remains, so
                // "000" stays "000", "+007" becomes "7" and "0.5" becomes ".5".
                string s1 = rfr.Value.Replace("0", "");
                if (s1 != "") rfr.Value = rfr.Value.TrimStart(arrLeader);
            }

            if (p1.IsNonEmptyDEcimalBase) {
                // Comma becomes a dot and bare ends get a zero: "5," gives "5.0" and ".5" gives
                // "0.5", which also restores a value trimmed above when both flags are set.
                rfr.Value = rfr.Value.Replace(",", ".").Trim();
                if (rfr.Value.EndsWith(".")) rfr.Value += "0";
                if (rfr.Value.StartsWith(".")) rfr.Value = "0" + rfr.Value;
            }

            // AC without CanAC makes a plain cell read-only; reference cells stay writable.
            if (p1.AC && p1.CanAC == false && rfr.IsRef==false) rfr.ReadOnly = true;
            if (string.IsNullOrWhiteSpace(p1.Descr)==false) {
                // Descr holds '♣'-separated parts; the first, when not blank, becomes Spec, while
                // VldInfo reads the second and third parts of the same text.
                string[] arr = p1.Descr.Split('♣');
                if (arr.Length > 0 && string.IsNullOrWhiteSpace(arr[0]) == false) {
                    rfr.Spec = arr[0];
                    }
                }
            }

        return rfr;
    }

    /// <summary> возвращает значение ячейки по наименованию колонки, которому она соответствует </summary>
    /// <param name="colName">в ячейках после колонки стоит цифра - она отбрасывается</param>
    public RSCell? getCellByColName(string colName) {
        RSCell? ce = null;
        processCells(c => {
            // Spaces are trimmed and leading zeros dropped from the stored name, so "03"
            // matches "3"; the first match wins.
            if (c.ColName.Trim().TrimStart('0') == colName && ce.HasValue == false) {
                ce = c;
            }
        });
        return ce;
    }

    /// <summary> п получает список строк из строк первой таблицы с наименованиями столбцов </summary>
    public static List<string> getColsStringNames(List<UIElement> listColsNames) {
        // Header rows are read by building a row without names and taking each cell's Value; the
        // first element is skipped as in the constructor.
        RowRosstat row = new RowRosstat(listColsNames, null);
        var ll = row.ListCells.Select(r => r.Value).ToList();
        return ll;
    }

    public void clearSubscr() {
        // Though ListCells[0] is a copy, its elem is the same TextBlock, so the shown text is
        // changed.
        ListCells[0].clearSubscr();
    }
}
}
