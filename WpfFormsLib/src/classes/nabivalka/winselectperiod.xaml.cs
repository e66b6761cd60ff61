/*
 * Dialog for choosing a period for one subscriber from the periods that a set of ProcInfo entries
 * allow. The constructor loads the periods already saved for their forms, then fills a year list.
 * Picking a year fills the period list. Picking a period either sets the result and enables OK,
 * or, for a period that is already saved, shows a warning and keeps OK disabled. getPeriod returns
 * the chosen PeriodInfo, or null if none was chosen.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using CommonLib.SQL;
    using CommonWpfLib.components;
    using CommonWpfLib.utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using WpfFormsLib.classes;
    using WpfFormsLib.classes.procInfos;

    public partial class WinSelectPeriod : Window
    {
        private Abonent abn;
        private Brush brWarn;
        private PeriodInfo piCurr;
        /// <summary>
        /// Set only when a period that is not yet saved is selected; cleared on every other
        /// selection.
        /// </summary>
        private PeriodInfo piSelected;
        private FrameworkElement tria;
        /// <summary>
        /// Saved period strings from fh_period, compared against getFull, which gives the period
        /// name, a hyphen and the year.
        /// </summary>
        private List<string> listSavedPeriods;
        private PeriodInfo formStart;
        private PeriodInfo formEnd;
        private List<ProcInfo> simProc;

        public WinSelectPeriod(Abonent abn1, List<ProcInfo> simProc1, PeriodInfo piCurr1, PeriodInfo formStart1, PeriodInfo formEnd1, DinamicSQLGeneric sql)
        {
            this.brWarn = Brushes.Red;
            this.piSelected = null;
            this.InitializeComponent();
            this.abn = abn1;
            engineLib.setIconAndBackground(this);
            this.piCurr = piCurr1;
            this.panelOK.OkButtonEnable = false;
            this.tria = engineLib.getWarnTriangle();
            this.tria.Width = 15.0;
            this.tria.Height = 15.0;
            this.tbRedPeriod.Text = "";
            this.formStart = formStart1;
            this.formEnd = formEnd1;
            this.simProc = simProc1;
            // Must run before any year can be chosen, since the year handler reads this list.
            this.readAllSavedPeriods(sql);
            // Years run from piCurr1's year up to the earlier of the current year and formEnd's
            // year. For example, a start of 2019, a current year of 2024 and a formEnd of 2022
            // give 2019 to 2022. If piCurr1's year is later than that limit, the list stays empty.
            int year = (DateTime.Now.Year <= this.formEnd.Year) ? DateTime.Now.Year : this.formEnd.Year;
            for (int i = piCurr1.Year; i < (year + 1); i++)
            {
                this.listBoxYears.Items.Add(i.ToString());
            }
        }

        private int? getYear()
        {
            if (this.listBoxYears.SelectedItems.Count == 0)
            {
                return null;
            }
            // The items are the year strings the constructor adds, parsed back to an int.
            return new int?(int.Parse(this.listBoxYears.SelectedItems[0] as string));
        }

        private void listBoxYears_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int? year = this.getYear();
            if (year.HasValue)
            {
                int yr = year.Value;
                this.listBox1.Items.Clear();
                // A period is listed when it has already started, is not before piCurr, and lies
                // between the proc's PeriodStart and PeriodEnd. A period offered by several procs
                // is listed once for each of them. Periods that are already saved are shown in the
                // brWarn colour.
                foreach (ProcInfo info in this.simProc)
                {
                    List<PeriodItem> availablePeriods = info.getAvailablePeriods();
                    foreach (PeriodItem item in availablePeriods)
                    {
                        PeriodInfo info2 = new PeriodInfo(item, yr);
                        DateTime dateOfEndOfPeriod = PeriodInfo.getDateOfEndOfPeriod(info2.Period, info2.Year);
                        DateTime time2 = PeriodInfo.getDateOfStartOfPeriod(info2.Period, info2.Year);
                        if (DateTime.Now >= time2)
                        {
                            if (info2 >= this.piCurr)
                            {
                                string full = info2.getFull();
                                Brush black = Brushes.Black;
                                bool flag = false;
                                if (this.listSavedPeriods.Contains(full))
                                {
                                    flag = true;
                                    black = this.brWarn;
                                }
                                if ((info2 >= info.PeriodStart) && (info2 <= info.PeriodEnd))
                                {
                                    ListBoxItem item2 = new ListBoxItem();
                                    if (flag)
                                    {
                                        item2.Foreground = black;
                                    }
                                    // Tag keeps the PeriodItem, so a selection can be turned back
                                    // into a PeriodInfo with the chosen year.
                                    item2.Tag = item;
                                    item2.Content = item.Verbosed;
                                    this.listBox1.Items.Add(item2);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            FrameworkElement grid = this.grid1;
            CommonHelper.showXaml(grid);
        }

        public PeriodInfo getPeriod() => 
            this.piSelected;

        private void period_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.listBox1.SelectedItems.Count != 0)
            {
                ListBoxItem item = this.listBox1.SelectedItems[0] as ListBoxItem;
                this.piSelected = null;
                // The brush is compared by reference with brWarn, the same Brushes.Red instance
                // given to saved items, so only those items match.
                if (item.Foreground == this.brWarn)
                {
                    this.tbRedPeriod.Text = "За этот период уже есть расчет!";
                    // A WPF element can have only one parent, so the triangle is detached from its
                    // current Border before it is placed in border1. Setting Child while it is
                    // still attached elsewhere throws.
                    if (this.tria.Parent != null)
                    {
                        Border parent = this.tria.Parent as Border;
                        parent.Child = null;
                    }
                    this.border1.Child = this.tria;
                    this.panelOK.OkButtonEnable = false;
                }
                else
                {
                    this.tbRedPeriod.Text = "";
                    this.border1.Child = null;
                    int? year = this.getYear();
                    // The year list must still have a selection here; otherwise getYear returns
                    // null and reading Value throws.
                    this.piSelected = new PeriodInfo(item.Tag as PeriodItem, year.Value);
                    this.panelOK.OkButtonEnable = true;
                }
            }
            else
            {
                this.piSelected = null;
                this.panelOK.OkButtonEnable = false;
            }
        }

        private void PanelOkCancel_OnOkClick(object obj)
        {
            if (this.piSelected == null)
            {
                engineLib.tell("Не выбран период!", new object[0]);
            }
            else
            {
                base.DialogResult = true;
            }
        }

        private void readAllSavedPeriods(DinamicSQLGeneric sql)
        {
            // The form ids of all procs become a comma-separated list for the IN clause, so ids 3
            // and 7 give "3,7".
            string[] objArray = (from s in this.simProc select s.FormInfo.Id.ToString()).ToArray<string>();
            string str = string.Join(",", objArray);
            string sql1 = $"select fh_period from [history] where fh_form_id in ({str}) and fh_date_delete is null and FH_ABN_ID={this.abn.Id}";
            List<Dictionary<string, object>> list = sql.ExecuteQuery(sql1);
            // Column keys come back in upper case, so the lookup uses FH_PERIOD. Values are read
            // with as string, so any non-string value becomes null.
            this.listSavedPeriods = (from e in list select e["fh_period".ToUpper()] as string).ToList<string>();
        }
    }
}
