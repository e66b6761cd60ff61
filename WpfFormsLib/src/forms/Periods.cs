/*
 * Lists sixteen period values, four kvartal entries then twelve month entries; kvartal_1 is the
 * default.
 */
namespace WpfFormsLib.forms {
    public enum Periods {
       kvartal_1, kvartal_2, kvartal_3, kvartal_4,
       month_1, month_2, month_3, month_4, month_5, month_6, month_7, month_8, month_9, month_10, month_11, month_12
    }
}
