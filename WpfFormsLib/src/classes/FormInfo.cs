/*
 * Wraps one form row, a dictionary keyed by upper-case column names, and tracks the selected
 * abonent, the optional period and the chosen correction number along with the saved copies of the
 * form in the history table. The constructor sets the period state, picks the last used correction
 * from lastcorr rows, loads the given history rows and then builds the correction labels for the
 * combo box. Saving goes through InsertOrUpdate or insertPure, which write the form bytes into the
 * filestore table on MSSQL or through FilestoreHelper otherwise, and then add or touch a history
 * row. readForm reverses this through the history form code. PeriodOnForm, AbnId and Corr feed the
 * SQL filters, so they must be set before those calls.
 */
using System;
using System.IO;
using CommonLib.SQL;
using System.Windows.Controls;
using WpfFormsLib.classes.procInfos;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using WpfFormsLib.forms;
using WpfFormsLib.classes.nabivalka;

namespace WpfFormsLib.classes
{
    public class FormInfo
    {
        #region fields
        /// <summary>
        /// Label for correction 0, the primary copy; it is always the first item in the combo box
        /// and in CorsList.
        /// </summary>
        public const string CORR_PERV = "Первичный";
        /// <summary>
        /// Suffix added to a correction number to build labels such as "2-я корректировка";
        /// getCorrValueFromFullString parses the number back from the text before the first hyphen.
        /// </summary>
        public const string CORR_ADD = "-я корректировка";
        /// <summary>
        /// Stays -1 when findCorr matches no lastcorr row; SaveCorrLast then inserts a row instead
        /// of updating one.
        /// </summary>
        private int corrId = -1;
        private bool hasPeriods1;
        private List<FormHistoryLastCorr> listCorrs1 = new List<FormHistoryLastCorr>();
        private DinamicSQLGeneric sql;
        private Dictionary<string, object> map;
        /// <summary>
        /// CORR_VALUE of the matched lastcorr row, or 0 when none matched; reloadCorsList and
        /// fillCombo select the label with this number.
        /// </summary>
        private int lastCorr = 0;
        /// <summary>
        /// In-memory history rows; getCorrsList, getLastDate and both delete methods filter this
        /// list, not the database.
        /// </summary>
        private List<FormHistoryInfo> listHistory = new List<FormHistoryInfo>();
        /// <summary>
        /// Initial contents returned by Array1 and Array2 until reloadFormItems replaces them.
        /// </summary>
        private string[] array1 = new string[] { "test1", "test2", "test3" };
        private string[] array2 = new string[] { "dop1", "dop2" };
        #endregion fields

        #region ctor
        /// <summary>
        /// sql, map and CorsList stay unset here, so Id, Name, Deleted and CorrEnab need setMap or
        /// an assigned CorsList before they are used.
        /// </summary>
        public FormInfo()
        {
            Year = "1977";
            LastFSid = -1;
        }

        /// <summary>
        /// The order matters. initAbnPer must set PeriodOnForm before findCorr compares periods,
        /// map must be set because findCorr reads Id, and the history must be loaded before
        /// reloadCorsList reads getCorrsList.
        /// </summary>
        public FormInfo(Dictionary<string, object> map1,
            DinamicSQLGeneric sql1, List<Dictionary<string, object>> listCorrsAll,
            List<Dictionary<string, object>> listHist1, int? abn_id,
            PeriodInfo Period1Curr1, bool hasPeriods)
        {
            CorsList = new List<string>();
            sql = sql1;
            map = map1;
            initAbnPer(abn_id, Period1Curr1, hasPeriods);

            findCorr(listCorrsAll);

            if (listHist1 != null)
            {
                FormHistoryInfo fh;
                foreach (var m in listHist1)
                {
                    fh = new FormHistoryInfo(m);
                    listHistory.Add(fh);
                }
            }
            reloadCorsList();
        }

        // найти корректировку по записи lastcorr,
        // соответствующую текущему периоду 
        private void findCorr(List<Dictionary<string, object>> listCorrsAll)
        {
            // Every lastcorr row is checked. When several rows match, the last one in the list
            // wins because later matches overwrite corrId and lastCorr.
            listCorrsAll.ForEach(m =>
            {
                if ((int)m["corr_form_id".ToUpper()] == Id)
                {
                    // Without periods, any row for this form matches, whatever its corr_period
                    // holds.
                    if (PeriodOnForm == null)
                    {
                        corrId = (int)m["corr_ID".ToUpper()];
                        lastCorr = (int)m["CORR_VALUE"];
                    }
                    else
                    {
                        string s = PeriodOnForm.getFull();
                        string corr_period = (string)m["corr_period".ToUpper()];
                        if (corr_period == s)
                        {
                            corrId = (int)m["corr_ID".ToUpper()];
                            lastCorr = (int)m["CORR_VALUE"];
                        }
                    }
                }
            });
        }

        public override string ToString()
        {
            string procInfo;
            if (ProcInfo == null)
                procInfo = NULL;
            else
                procInfo = ProcInfo.ToString();

            return "Id: " + Id + ", " + Name + ", ProcInfo " + procInfo +
                   ", PerOnForm: " + PeriodOnForm;
        }
        #endregion ctor

        #region stateful-period
        /// <summary>
        /// SQL literal that getPeriodString returns for forms without periods; callers compare
        /// against it and turn it into a real null before matching in-memory Period values.
        /// </summary>
        const string NULL = "NULL";

        /// <summary>
        /// PeriodOnForm: период формы;
        /// если у формы нет разделения по периодам, null
        /// </summary>
        public PeriodInfo PeriodOnForm { get; set; }

        public bool HasPeriods1
        {
            get
            {
                return hasPeriods1;
            }
        }

        public void setHasPeriods(bool hp)
        {
            hasPeriods1 = hp;
        }

        /// <summary>
        /// The period is kept only when hasPeriods is true; otherwise PeriodOnForm is cleared, so
        /// getPeriodString yields the NULL literal.
        /// </summary>
        void initAbnPer(int? abn_id, PeriodInfo Period1Curr1,
            bool hasPeriods)
        {
            hasPeriods1 = hasPeriods;
            AbnId = abn_id;
            if (hasPeriods)
            {
                PeriodOnForm = Period1Curr1;
            }
            else
            {
                PeriodOnForm = null;
            }
        }

        public bool Deleted
        {
            get
            {
                // Any value other than null in the delete-date column counts as deleted.
                var obj = map["form_delete_date".ToUpper()];
                if (obj == null)
                    return false;
                else
                    return (DateTime?)obj != null;
            }
        }
        #endregion stateful-period

        #region getHist

        /// <summary>
        /// Runs the same query as readHistory but without the Corr filter, so it returns all
        /// corrections of the current period and abonent.
        /// </summary>
        List<FormHistoryInfo> getHist()
        {
            string sql1 = getScriptOfHistory();

            List<Dictionary<string, object>> list = sql.ExecuteQuery(sql1);
            List<FormHistoryInfo> listH = getHistFromList(list);
            return listH;
        }

        List<FormHistoryInfo> getHistFromList(List<Dictionary<string, object>> list)
        {
            List<FormHistoryInfo> lh = new List<FormHistoryInfo>();
            FormHistoryInfo fhi;
            foreach (var m in list)
            {
                fhi = new FormHistoryInfo(m);
                lh.Add(fhi);
            }
            return lh;
        }
        #endregion getHist

        #region readForm
        public string Year
        {
            get;
            set;
        }

        public XmlDocument DocXml
        {
            get;
            set;
        }

        public object ObjectToSend
        {
            get;
            set;
        }

        public int rowCurrent
        {
            get;
            set;
        }
        #endregion readForm

        #region fillCombo
        /// <summary>
        /// Item 0 is always the primary label. The loop starts at index 1 of the sorted list and
        /// skips its lowest correction, which the primary item covers. For example, the list
        /// [0,1,3] gives "Первичный", "1-я корректировка", "3-я корректировка".
        /// </summary>
        public void fillCombo(ComboBox comboCorr)
        {
            comboCorr.Items.Clear();
            comboCorr.Items.Add(CORR_PERV);
            if (IsHasCorr)
            {
                List<int> l = getCorrsList();
                for (int i = 1; i < l.Count; i++)
                {
                    comboCorr.Items.Add(l[i] + CORR_ADD);
                }
            }


            // Selects the label whose number equals lastCorr; if no label matches, the primary
            // item is selected.
            int iCorr = getLastCorr();
            int index = findIndexByCorr(comboCorr, iCorr);
            if (index == -1)
                index = 0;

            comboCorr.SelectedIndex = index;

        }

        // передаем номер корректировки;
        // текстом это будет "Первичный" или "1-я корректировка"
        // и т.д.
        // и будем их искать в списке комбо-бокса
        int findIndexByCorr(ComboBox comboCorr, int corr)
        {
            string strCorr;
            for (int i = 0; i < comboCorr.Items.Count; i++)
            {
                strCorr = comboCorr.Items[i] as string;
                strCorr = GridSort2.getCorrOnlyDigit(strCorr);

                if (strCorr == corr.ToString())
                    return i;
            }
            return -1;
        }

        public int getLastCorr()
        {
            return lastCorr;
        }
        #endregion fillCombo

        #region ProcInfo
        /// <summary>
        /// Read-only alias of ProcInfo.
        /// </summary>
        public ProcInfo Proc
        {
            get
            {
                return ProcInfo;
            }
        }

        public ProcInfo ProcInfo
        {
            get;
            set;
        }

        /// <summary>
        /// The list is sorted ascending, so its last element is the highest correction; 0 is
        /// returned when there is none.
        /// </summary>
        public int CorrMax
        {
            get
            {
                if (!IsHasCorr) return 0;
                var cl = getCorrsList();
                return cl[cl.Count-1];
            }
        }

        /// <summary>
        /// get List of all corrections in history 
        /// for the period of the form, sorted
        /// eg. 0,1,2
        /// </summary>
        /// <returns></returns>
        public List<int> getCorrsList()
        {
            // Returns null when the history is empty, and an empty list when no row has the
            // current period.
            List<int> lc1;

            if (listHistory == null || listHistory.Count == 0)
                return null;


            // The period is taken unquoted to compare with the stored values, and the NULL literal
            // becomes null so that forms without periods match rows whose Period is null.
            // Duplicates are not removed: two rows with correction 1 give [1,1].
            string per1 = getPeriodString(false);
            per1 = per1 == NULL ? null : per1;
            // get list of corr form history sorted
            lc1 = listHistory.Where(lh => lh.Period == per1).OrderBy(lh => lh.Corr).
                    Select(lh => lh.Corr).ToList();

            return lc1;
        }

        /// <summary>
        /// Covers both the null and the empty result of getCorrsList.
        /// </summary>
        public bool IsHasCorr
        {
            get
            {
                var list = getCorrsList();
                return list != null && list.Count > 0;
            }
        }

        public void setListHistory(List<FormHistoryInfo> listHistory1)
        {
            listHistory = listHistory1;
        }

        public List<FormHistoryInfo> getListHistory()
        {
            return listHistory;
        }

        /// <summary>
        /// Filters by period, the current Corr and AbnId, then sorts by date ascending, so the last
        /// element holds the newest date; null when nothing matches.
        /// </summary>
        public DateTime? getLastDate()
        {
            if (listHistory.Count == 0)
                return null;
            string ps = getPeriodString(false);
            ps = ps == NULL ? null: ps;
            List<FormHistoryInfo> qh =
                listHistory.Where(lh =>
                            lh.Period == ps  &&
                            lh.Corr == Corr &&
                            lh.Abn == AbnId)
                            .OrderBy(lh => lh.Date).ToList();
            if (qh == null || qh.Count == 0)
                return null;
            return qh[qh.Count - 1].Date;
        }

        public DinamicSQLGeneric Sql
        {
            get
            {
                return sql;
            }
        }

        // corr is Corr sent, not saved!
        // getFilestoreCode find corr saved !!!
        public Stream readForm(int co)
        {
            // загрузка формы из базы
            engineLib.log("загружаем форму...");
            int code = getFilestoreCode(co);

            engineLib.log("код формы в хранилище: " + code);

            if (sql.IsMSSQL)
            {
                string st = string.Format("select fs_body from filestore where fs_id = "
                                          + code);
                List<Dictionary<string, object>> l = sql.ExecuteQuery(st);
                if (l.Count > 0)
                {
                    var barr = l[0]["FS_BODY"] as byte[];
                    var ms = new MemoryStream(barr);
                    return ms;
                }
            }
            else
            {
                return FilestoreHelper.read(code);
            }

            return null;
        }

        /// <summary>
        /// Builds a single-row query. The "(1)" form of TOP is used except on MSSQL, which gets
        /// "1". It filters undeleted history rows by form, correction and abonent, and by period
        /// when the form has one. Throws when nothing matches.
        /// </summary>
        int getFilestoreCode(int co)
        {
            string filter12 = "";
            if (PeriodOnForm != null && hasPeriods1)
            {
                filter12 = " and fh_period='" + PeriodOnForm.getFull() + "'";
            }

            string top1 = "(1)";
            if (sql.IsMSSQL)
                top1 = "1";
            string sq1 = string.Format(
                "select top " + top1 + "  fh_form_code from history where fh_date_delete is NULL and fh_form_id={0} and fh_corr={1} " + filter12,
                Id, co);
            sq1 = sq1 + " and fh_abn_id=" + AbnId.ToString();

            List<Dictionary<string, object>> l = sql.ExecuteQuery(sq1);
            if (l.Count == 0)
                throw new Exception(string.Format("Не найдено кода формы с периодом {0} и корректировкой {1}",
                                PeriodOnForm.getFull(), co));
            // The query has no ORDER BY, so the database decides which matching row comes first.
            int code = (int)l[0]["fh_form_code".ToUpper()];
            return code;
        }


        /// <summary>
        /// Without an abonent, the " and 1=0 " filter makes the query return no rows. The period
        /// matches exactly, or IS NULL for forms without periods. The correction is not filtered
        /// here.
        /// </summary>
        string getScriptOfHistory()
        {
            // вывод истории формы только за выбранный период
            string sql1 = string.Format(
                "select * from [history] where fh_date_delete is NULL and  fh_form_id={0} ", Id);
            string filter1 = " and 1=0 ";
            if (AbnId == null)
            {
                filter1 = " and 1=0 ";
            }
            else
            {
                filter1 = " and fh_abn_id=" + AbnId.ToString();
            }
                 
            sql1 += filter1;

            if (hasPeriods1)
            {
                sql1 = sql1 + " and fh_period='" + PeriodOnForm.getFull() + "'";
            }
            else
            {
                sql1 += " and fh_period is NULL ";
            }

            return sql1;

        }

        /// <summary>
        /// The Corr filter is added only when Corr is greater than 0. For the primary copy, all
        /// corrections of the period come back, which is why InsertOrUpdate filters by Corr again
        /// in memory.
        /// </summary>
        public List<FormHistoryInfo> readHistory()
        {
            string sql1 = getScriptOfHistory();

            // если есть корректировка, ее тоже включить
            if (Corr > 0)
            {
                sql1 = sql1 + " and fh_corr=" + Corr.ToString();
            }

            List<Dictionary<string, object>> list = sql.ExecuteQuery(sql1);
            List<FormHistoryInfo> lh = getHistFromList(list);
            return lh;

        }
        // заменить файл формы, если он есть,
        // или вставить новый, записав запись в history
        public int InsertOrUpdate(byte[] barr)
        {
            int result = -1;
            string s;
            // This local list hides the listHistory field; saving does not refresh the field.
            List<FormHistoryInfo> listHistory = readHistory().Where(lh => lh.Corr == Corr).ToList();
            if (listHistory.Count == 0)
            {
                // No history row exists for this correction, so a new filestore entry and a new
                // history row are written.
                result = insertPure(barr);
            }
            else
            {
                // заменить файл формы
                int code = listHistory[0].FormCode;
                string dir08;
                // Outside MSSQL, if the directory for the code is missing, the old history row is
                // soft-deleted by setting fh_date_delete and a fresh copy is inserted instead of
                // updated.
                if (!sql.IsMSSQL)
                {
                    dir08 = FilestoreHelper.getDirByCode(code);
                    if (!Directory.Exists(dir08))
                    {
                        sql.ExecuteNonQuery("update history set fh_date_delete=getdate() where fh_id=" +
                                               listHistory[0].Id);
                        result = insertPure(barr);
                        return result;
                    }
                }

                int fh_id = listHistory[0].Id;

                if (sql.IsMSSQL)
                {
                    // The bytes and their length go as parameters @par1 and @par2; the code is
                    // concatenated into the text.
                    s = "update filestore set fs_body=@par1, fs_size=@par2 where fs_id=" + code;
                    sql.ExecuteNonQuery(s, barr, barr.Length);
                }
                else
                {
                    FilestoreHelper.updateByCode(code, barr);
                }

                // Refreshing fh_date lets getLastDate report this save; the affected row count is
                // returned.
                s = "update [history] set fh_date=getdate() where fh_id=" + fh_id;
                result = sql.ExecuteNonQuery(s);

            }
            return result; // завершили сохранение формы
        }
        #endregion readForm

        #region InsertOrUpdate
        /// <summary>
        /// Id of the filestore entry written by the last insertPure call; the parameterless
        /// constructor sets it to -1.
        /// </summary>
        public int LastFSid
        {
            get;
            set;
        }
        // сохраняем файл,
        // записываем его в историю
        public int insertPure(byte[] barr)
        {

            int li;
            string s;

            if (sql.IsMSSQL)
            {
                s = "insert into filestore (fs_body, fs_size) values (@par1, @par2)";
                sql.ExecuteNonQuery(s, barr, barr.Length);
                li = Convert.ToInt32(sql.Identity);
            }
            else
            {
                li = FilestoreHelper.writeFile( barr);
            }
            LastFSid = li;

                engineLib.log("last_fs_id=" + li);

                // Either the quoted period or the NULL literal, placed unquoted into the VALUES
                // list below.
                string sss = getPeriodString();



                s = "INSERT INTO [history] \r\n" +
                    "([fh_form_id],[fh_usr_id],[fh_abn_id], [fh_form_code],[fh_period],[fh_date],[fh_date_delete], [fh_corr])\r\n" +
                    "VALUES ({0} ,NULL,{1}, {2} , {3}, getdate(),NULL, {4})";
                // Throws before the history insert when no abonent is selected.
                cryIfAbonentNull();
                // For example, form 7, abonent 3, file 42, no periods and Corr 1 give "VALUES (7
                // ,NULL,3, 42 , NULL, getdate(),NULL, 1)".
                s = string.Format(s, Id, AbnId, li, sss, Corr);
                int result = sql.ExecuteNonQuery(s);
                return result;
        }

        void cryIfAbonentNull()
        {
            if (AbnId == null)
                throw new Exception("Нельзя сохранять форму, не выбрав абонента!");
        }
        #endregion InsertOrUpdate

        #region Properties
        public string Name
        {
            get
            {
                return map["FORM_NAME"].ToString();
            }
        }

        /// <summary>
        /// The FORM_ID value is unboxed directly, so it must be stored as a boxed int.
        /// </summary>
        public int Id
        {
            get
            {
                return (int)map["FORM_ID"];
            }
        }

        /// <summary>
        /// Null means no abonent is selected: the history query returns nothing, SaveCorrLast does
        /// nothing and insertPure throws.
        /// </summary>
        public int? AbnId
        {
            get;
            set;
        }

        public int? UserId
        {
            get;
            set;
        }
        #endregion Properties

        #region SaveCorrLast

        /// <summary>
        /// преобразует период в текстовую строчку, вместо "NULL" возвращает null
        /// </summary>
        /// <param name="bra"></param>
        /// <returns></returns>
        string getPeriodStringOrNull(bool bra = true)
        {
            string s = getPeriodString(bra);

            if (s == NULL) return null;

            return s;
        }

        /// <summary>
        /// период формы строкой (в кавычках, если bra),
        /// "NULL", если у формы нет разделения по периодам
        /// </summary>
        /// <returns></returns>
        string getPeriodString(bool bra = true)
        {
            if (!hasPeriods1)
                return NULL;
            {
                string s = PeriodOnForm.getFull();
                if (bra)
                    s = "'" + s + "'";
                return s;
            }
        }

        /// <summary>
        /// Returns without writing when no abonent is selected. corrId from findCorr decides
        /// between updating the known lastcorr row and inserting a new one.
        /// </summary>
        public void SaveCorrLast()
        {
            if (AbnId == null) return;

            engineLib.log("сохраняем корректировку");
            // The quoted period, or the NULL literal, so a form without periods stores SQL NULL in
            // corr_period.
            string prd = getPeriodString(true);
            string s;

            if (corrId != -1)
            {
                // если корректировка уже есть, обновить ее
                s = string.Format("update lastcorr set corr_value={0} where corr_id={1}",
                    Corr, corrId);

                engineLib.log("обновляем: "+s);
                var v = sql.ExecuteNonQuery(s);
                engineLib.log("обновлено: " + v);
            }
            else
            {
                engineLib.log("добавляем");
                // если корректировки нет, записать новую
                s = "insert into lastcorr (corr_form_id, corr_abn_id, corr_usr_id, corr_period, corr_value) ";

                s = s + string.Format("values ({0}, {1},NULL, {2}, {3})",
                    Id, AbnId, prd, Corr);
                var v = sql.ExecuteNonQuery(s);
                engineLib.log("добавлено " + v);
            }
        }

        /// <summary>
        /// Current correction number; 0 is the primary copy. reloadCorsList and
        /// SetCorrFromNotPrimary set it.
        /// </summary>
        public int Corr
        {
            get;
            set;
        }

        public bool IsHasCorrNumber(int co)
        {
            var lc = getCorrsList();
            return (lc != null && lc.Contains(co));
        }
        #endregion SaveCorrLast

        #region Corr
        /// <summary>
        /// Works from the in-memory history, so reloadHistoryManually may be needed to see recent
        /// saves. Collects the form codes and history ids for the current period and Corr only.
        /// </summary>
        public int deleteHistoryOneCorr()
        {
            string s = getPeriodStringOrNull(false);

            // 1. форма
            var arrFS = listHistory.Where(lh=>lh.Period == s && lh.Corr == Corr).
                Select(lh => lh.FormCode.ToString()).ToArray();

            // 2. история
                // историю только за этот период и эту корректировку
            var arrH = listHistory.Where(lh => lh.Period == s && lh.Corr == Corr).
                Select(lh => lh.Id.ToString()).ToArray();
            return deleteHistory1(arrFS, arrH);
        }
        /// <summary>
        /// удалить историю по всем корректировкам
        /// удаляет как filestore, так и запись в истории
        /// </summary>
        public int deleteHistory()
        {
            string s = getPeriodStringOrNull(false);

            // 1. форма
            var arrFS = listHistory.Where(lh => lh.Period == s).
                Select(lh => lh.FormCode.ToString()).ToArray();

            // 2. история
            // историю только за этот период
            var arrH = listHistory.Where(lh => lh.Period == s).
                Select(lh => lh.Id.ToString()).ToArray();

            return deleteHistory1(arrFS, arrH);
        }

        /// <summary>
        /// удаляет filestore,
        /// потом history
        /// </summary>
        /// <param name="iarr"></param>
        /// <param name="iarr1"></param>
        public int deleteHistory1(string[] iarr, string[] iarr1)
        {

            string s = string.Join(",", iarr);

            engineLib.log("удаляем записи filestore");
            int result = -1;
            
            if (sql.IsMSSQL)
            {
                engineLib.log("MSSQL");
                s = string.Format("delete from [filestore] where fs_id in ({0})", s);
                engineLib.log(s);
                result = sql.ExecuteNonQuery(s);
            }
            else
            {
                engineLib.log("SQL Compact");

                result = FilestoreHelper.deleteByCodes(iarr);
            }

            engineLib.log("удалено: "+result);


            s = string.Join(",", iarr1);


            s = string.Format("update [history] set fh_date_delete=getdate() where fh_id in ({0})", s);
            engineLib.log("удаляем записи history");
            engineLib.log(s);
            int result2 = -1;
            result2 = sql.ExecuteNonQuery(s);
            engineLib.log("удалено: " + result2);
            return result2;
        }
        #endregion Corr

        #region utility
        public string FilePath
        {
            get;
            set;
        }

        public string FilePathWithExt
        {
            get
            {
                // Appends the fixed ".cu" extension to FilePath.
                return FilePath + ".cu";
            }
        }

        /// <summary>
        /// Replaces the in-memory history with a fresh query; CorsList is not rebuilt.
        /// </summary>
        public void reloadHistoryManually()
        {
            listHistory = getHist();
        }

        /// <summary>
        /// Looks up the type by ProcInfo.ProcName in engineLib.listProcessorsTypes, creates it with
        /// its parameterless constructor and hands it this object. Throws for an unknown name.
        /// </summary>
        public FormProcGeneric createProcessor()
        {
            string procType =  ProcInfo.ProcName;

            if (!engineLib.listProcessorsTypes.ContainsKey(procType))
            {
                throw new Exception("Не найден тип процессора: " + procType);
            }

            var t = engineLib.listProcessorsTypes[procType];
            var fp = (FormProcGeneric)Activator.CreateInstance(t);
            fp.setFormInfo(this);

            return fp;
        }

        public DinamicSQLGeneric getSql()
        {
            return sql;
        }

        public void setSql(DinamicSQLGeneric s)
        {
            sql = s;
        }

        public Dictionary<string, object> getMap()
        {
            return map;
        }

        public void setMap(Dictionary<string, object> m)
        {
            map = m;
        }
        #endregion utility

        #region corectionsCombo
        // list of corrects for ComboBox Corrects
        public List<string> CorsList
        {
            get;
            set;
        }

        public int CorListIndex
        {
            get;
            set;
        }


        /// <summary>
        /// in code-behind we check on count > 1
        /// </summary>
        public bool CorrEnab
        {
            get
            {
                return CorsList.Count > 1;
            }
        }

        /// <summary>
        /// Appends to CorsList without clearing it, so each call adds labels again. Correction 0 is
        /// skipped because CORR_PERV covers it. It then finds the label whose number equals
        /// lastCorr and sets Corr and CorListIndex. For example, corrections [0,1,2] with lastCorr
        /// 2 give three labels, Corr 2 and index 2.
        /// </summary>
        public void reloadCorsList()
        {
            CorsList.Add(CORR_PERV);
            List<int> l1 = getCorrsList();
            int v;
            if (l1 != null)
            {
                foreach (var i in l1)
                {
                    v = i;

                    if (v == 0)
                    {
                        // корректировка 0 - это первичный
                        continue;
                    }

                    CorsList.Add(v + CORR_ADD);
                }
            }
            
            int vInt = getLastCorr();
            int i1;
            for (i1 = 1; i1 < CorsList.Count; i1++)
            {
                v = getCorrValueFromFullString(CorsList[i1]);
                if (v == vInt)
                {
                    Corr = v;
                    vInt = i1;
                    break;
                }
            }
            // i1 reaches Count only when the loop ended without a match, for example when lastCorr
            // is 0; the primary item is then selected and Corr stays unchanged.
            if (i1 == CorsList.Count)
                vInt = 0;
            CorListIndex = vInt;
            if (CorListIndex > CorsList.Count - 1)
                CorListIndex = 0;
        }

        public string LastDate
        {
            get
            {
                var ld = getLastDate();
                if (ld == null) return "";
                else return ld.Value.ToString();
            }
        }

        /// <summary>
        /// displays the type of form itself 
        /// </summary>
        public System.Array Array1
        {
            get
            {
                return array1;
            }
        }

        // array describes Period AND span
        public System.Array Array2
        {
            get
            {
                return array2;
            }
        }

        /// <summary>
        /// Replaces both arrays from ProcInfo: the form items, and the verbose period with the
        /// given span.
        /// </summary>
        public void reloadFormItems(string span)
        {
            array1 = ProcInfo.Dir.getFormItems(ProcInfo);
            array2 = new string[]{ ProcInfo.getPeriodVerbosed(), span};
        }

        /// <summary>
        /// Parses the text before the first hyphen, so "2-я корректировка" gives 2. The primary
        /// label has no hyphen, and Substring then throws, so only correction labels may be passed.
        /// </summary>
        int getCorrValueFromFullString(object valu)
        {
            string valu1 = valu as string;
            int index = valu1.IndexOf("-");
            valu1 = valu1.Substring(0, index);
            int iCorr = int.Parse(valu1);
            return iCorr;
        }

        public void SetCorrFromNotPrimary(object valu)
        {
            int iCorr = getCorrValueFromFullString(valu);
            Corr = iCorr;
        }
        #endregion corectionsCombo
     }
}
