using System;
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.utils;
using RennefenLib;
using WpfFormsLib.classes;

namespace WpfFormsLib.forms {
/// <summary>Валидационная логика на проверку галки "Валидировать" - об этой галке
/// и формате валидации можно прочитать в /html/управление_в_росстатовских_xml.docx </summary>
public class VldInfo {
    public const string VLD_TYPE_5 = "5";
    public const string VLD_TYPE_4 = "4";


    private int razdInt;
    private string rowName;
    private string colName;
    private string atr;
    private string coo;
    private string validationType;
    private string validation;
    private int rowInit;

    public string vldType {
        get {
            return validationType;
        }
        set {
            validationType = value;
        }
    }

    public string vld {
        get {
            return validation;
        }
        set {
            validation = value;
        }
    }
		
		
	public VldInfo(string v, string vt, TextBox1 cbr) {
	    vld = v;
	    vldType = vt;
	    var list = cbr.getParentalsChain(true);
	    // RowInit takes the Grid row of the nearest Border in the parent chain; it stays 0 if
	    // there is none.
	    foreach (var champ in list) if (champ is Border) {
            Border bo = champ as Border;
            RowInit =Grid.GetRow(bo);
            break;
	        }

        // Only type 5 rules carry coordinates; type 4 rules leave RazdInt, RowName, ColName, Atr
        // and Coo unset.
        if (vldType == VLD_TYPE_5) parse();
	}

    public int RowInit {
        get { return rowInit; }
        set { rowInit = value; }
    }

    /// <summary> Создает класс, если он у ячейки есть. Начиная от 5.3 валидация существует только у текстовых ячеек,
    /// для десилок отсчет vld и vldType от столбика выбора можно найти в <see cref="xml_tags.part_xml_rosstat_tag_reader"/> </summary>
    public static VldInfo create(TextBox1 cbr) {
        if (string.IsNullOrWhiteSpace(cbr.Descr)) return null;
        string[] arr = cbr.Descr.Split('♣');
        // Fewer than three parts means no validation rule, so nothing is created.
        if (arr.Length < 3) {
            //это была сортировка
            return null;
            }
        //←	$<>$
        string s1 = arr[1].Trim();
        // The rule text is the third part.
        string s2 = arr[2].Trim();
        bool valid = s1 == "4" || s1 == "5";
        if (valid == false) return null;
        else {
            var ret = new VldInfo(s2, s1, cbr);
            return ret;
            }
        }

    public int RazdInt {
        get {
            return razdInt;
        }
        set {
            razdInt = value;
        }
    }

    public string RowName {
        get {
            return rowName;
        }
        set {
            rowName = value;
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

    public string Atr {
        get {
            return atr;
        }
        set {
            atr = value;
        }
    }

    public string Coo {
        get {
            return coo;
        }
        set {
            coo = value;
        }
    }

    private void parse() {
        char[] arrLeader = " 0".ToCharArray();
        // Expected form "atr=#razd,row,col#"; for "x=#01,05,3#", Atr is "x", RazdInt 1 and Coo
        // "1,5,3".
        string[] arr = vld.Split('=');
        string s2 = arr[1];
        string s3 = s2.Trim('#');
        string[] arr3 = s3.Split(',');
        // Leading spaces and zeros are stripped so coordinates compare by number text.
        string razd = arr3[0].TrimStart(arrLeader);
        rowName = arr3[1].TrimStart(arrLeader);
        colName = arr3[2].TrimStart(arrLeader);
        atr = arr[0].Trim();
        // Throws FormatException if the section part is not an integer, and fails on an empty
        // result from "0".
        razdInt = Int32.Parse( razd);
        coo = razd + "," + rowName + "," + colName;
        }

    /// <summary> для зависимых ячеек проверяется, совпадают ли координаты строки и столбца, указанные в зависимости,
    /// с полными координатами из XmlTag </summary>>
    public static bool resetTextIfCoordinateMatch(TextBox1 t, generic_rosstat proc, string coor) {
        VldInfo vld = VldInfo.create(t);
        if (vld != null) {
            // Matching requires coor in the same normalised "razd,row,col" form as Coo.
            if (coor == vld.Coo) {
                // The text is cleared before DependsReset so dependents see the empty value.
                t.Text = "";
                t.DependsReset(proc);
                return true;
                }
            }
        return false;
    }
}
}
