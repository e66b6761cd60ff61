/*
 * User control that lists the journal entries from the log table in three columns: subscriber
 * name, date and action. The subscriber name comes from the abonent table through a left outer
 * join.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using CommonLib.SQL;
    using System;
    using CommonWpfLib.components;
    using System.Collections.Generic;
    using System.Windows.Controls;

    public partial class PanelJournal : UserControl
    {
        /// <summary>
        /// Query runner passed in by the caller; the constructor stores it before init reads from
        /// it.
        /// </summary>
        private DinamicSQLGeneric sql;

        public PanelJournal(DinamicSQLGeneric sql1)
        {
            this.InitializeComponent();
            this.sql = sql1;
            this.init();
        }

        private void init()
        {
            // Clears grid1 first, so calling init again replaces the list instead of adding a
            // second one.
            this.grid1.Children.Clear();
            string[] header = new string[] { "абонент", "дата", "действие" };
            ListVewWpf wpf = new ListVewWpf(header, null);
            foreach (Dictionary<string, object> dictionary in this.sql.ExecuteQuery("select * from [log] left outer join abonent on abn_ID = log_abn_id"))
            {
                // ABN_NAME is null for unmatched entries. Convert.ToString gives an empty string
                // for it, so the row still shows.
                header = new string[] { Convert.ToString(dictionary["ABN_NAME"]), dictionary["LOG_DATE"].ToString(), dictionary["LOG_ACTION"].ToString() };
                // Each row's values are a string array set as the item's Content, built by reusing
                // the header variable.
                ListViewItem item = new ListViewItem {
                    Content = header
                };
                wpf.Items.Add(item);
            }
            this.grid1.Children.Add(wpf);
        }
    }
}
