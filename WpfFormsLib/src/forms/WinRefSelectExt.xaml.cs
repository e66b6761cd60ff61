/*
 * A dialog that lists a plugin's rows page by page, filters them by search text and returns the
 * row the user picks. The constructor loads every row once from plu.getList, builds the list view
 * from the plugin's headers and widths, and draws the first page. Typing in the search box
 * rebuilds listFiltered and redraws the page. The page buttons move currPage and redraw. Selecting
 * a row stores it in currSarr, which the caller reads through getSubItems once the dialog returns
 * true.
 */
#pragma warning disable 1591 
#pragma warning disable 1587
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonWpfLib.components;
using System.Windows.Controls;
using System.Windows.Input;
using WpfFormsLib.classes.refplugins;

namespace WpfFormsLib.forms {
    /// <summary>
    /// (был не нужен) 
    /// </summary>
    public partial class WinRefSelectExt : Window {

        /// <summary>
        /// All rows from the plugin, loaded once in the constructor.
        /// </summary>
        List<string[]> listTotal;
        /// <summary>
        /// Either the same list object as listTotal (when the search is blank) or a new subset of
        /// it.
        /// </summary>
        List<string[]> listFiltered;
        ListVewWpf lv;

        int currPage = 0;
        /// <summary>
        /// Rows per page; the next and previous button labels show it too.
        /// </summary>
        int MAX = 100;
        /// <summary>
        /// The last selected row. Clearing the list view does not reset it, so it stays set until
        /// another row is selected.
        /// </summary>
        string[] currSarr = null;

        RefPluginGeneric plu;

        public WinRefSelectExt(RefPluginGeneric plu1, FormProcGeneric proc1, string debugInfo) {

            this.InitializeComponent();

            boDescr.Visibility = Visibility.Collapsed;
            tbDebug.Visibility = Visibility.Collapsed;
            boEmptyReason.Visibility = Visibility.Collapsed;

            // Debug text appears only in dev mode and only when it is not blank.
            if (engineLib.IsDevMode && !string.IsNullOrWhiteSpace(debugInfo)) {
                tbDebug.Visibility = Visibility.Visible;
                tbDebug.Text = debugInfo;
            }

            string s2 = plu1.getDescr();
            if (!string.IsNullOrWhiteSpace(s2)) {
                tbDescr.Text = s2;
                boDescr.Visibility = Visibility.Visible;
            }

            engineLib.setIconAndBackground(this);
            btnNext.Content = "Следующие " + MAX.ToString();
            btnPrev.Content = "Предыдущие " + MAX.ToString();
            plu = plu1;

            listTotal = plu.getList(proc1);

            // An explanation is shown for an empty list only for a RefPluginStandard with a
            // RefName, and only if proc1 returns a non-null text.
            if (listTotal.Count == 0) {
                var plu2 = plu as RefPluginStandard;
                if (plu2 != null && plu2.RefName != null) {
                    string s = proc1.getExplanation(plu2.RefName);
                    if (s != null) {
                        boEmptyReason.Visibility = Visibility.Visible;
                        tbEmptyReason.Text = "Справочник пуст. " + s;
                    }
                }
            }

            lv = new ListVewWpf(plu.getHeaders(), plu.getWides());

            listFiltered = listTotal;

            // The handlers are attached after this first fill, so the fill itself triggers only
            // the direct lv_SelectionChanged call made inside reload.
            reload();

            lv.SelectionChanged += this.lv_SelectionChanged;
            lv.MouseDoubleClick += this.lv_MouseDoubleClick;
            this.sc1.Child = lv;
            tbSearch.Focus();
        }

        /// <summary>
        /// Можно использовать до ввода других плагинов
        /// </summary>
        /// <param name="sarr1"></param>
        public static void showStandard(string[] sarr1) {
        }

        /// <summary>
        /// Rows are matched by case-insensitive substring search over all their columns joined with
        /// spaces. For example, {"12","Moscow"} becomes "12 moscow", so the search "2 mo" matches
        /// across the column border. A non-blank search resets currPage to 0. A blank search keeps
        /// currPage.
        /// </summary>
        private void getFiltered() {

            if (string.IsNullOrWhiteSpace(tbSearch.Text)) {
                listFiltered = listTotal;
            } else {
                string lo = tbSearch.Text.ToLower();
                currPage = 0;
                listFiltered = new List<string[]>();

                for (int i = 0; i < listTotal.Count; i++) {
                    string[] sarr2 = listTotal[i];
                    string s2 = string.Join(" ", sarr2).ToLower();
                    if (s2.Contains(lo)) listFiltered.Add(listTotal[i]);
                }

            }
        }

        int getMaxPage1() {
            // Ceiling division: 250 rows with MAX 100 gives (250+99)/100 = 3 pages. Zero rows is
            // raised to 1, so the page text reads "1 of 1".
            int pages = (listFiltered.Count + MAX - 1) / MAX;
            return pages < 1 ? 1 : pages;
        }

        private void reload() {
            lv.Items.Clear();

            var coll = listFiltered;
            // The page covers indices [a1, a2), and the loop stops early at the end of the list.
            // For 250 rows, page index 2 shows rows 200 to 249.
            int a1 = currPage * MAX;
            int a2 = a1 + MAX;
            for (int i = a1; i < a2; i++) {
                if (i == coll.Count) break;
                lv.addListViewItem(coll[i]);
            }

            int maxPage = getMaxPage1();

            // The paging buttons are disabled when all rows fit on one page.
            panelBtns.IsEnabled = maxPage > 1;
            tbPage.Text = String.Format("страница {0} из {1}", currPage + 1, maxPage);

            tbTotal.Text = coll.Count.ToString();
            tbPerPage.Text = lv.Items.Count.ToString();

            // A single visible row is selected automatically, and the handler is called directly
            // so that the OK button becomes enabled.
            if (lv.Items.Count == 1) {
                lv.SelectedIndex = 0;
                this.lv_SelectionChanged(null, null);
            }

        }

        private void lv_MouseDoubleClick(object sender, MouseButtonEventArgs e) {

            // A double-click accepts only after a row has been selected.
            if (currSarr != null)
                PanelOkCancel_OnOkClick(null);
        }

        private void lv_SelectionChanged(object sender, SelectionChangedEventArgs e) {

            if (lv.SelectedItems.Count == 0) return;

            var lvi = lv.SelectedItems[0] as ListViewItem;

            currSarr = lvi.Content as string[];

            panel1.OkButtonEnable = true;
        }

        public string[] getSubItems() {
            return currSarr;
        }

        private void PanelOkCancel_OnOkClick(object obj) {
            // Setting DialogResult closes a window shown with ShowDialog, which then returns true.
            DialogResult = true;
        }

        private void btnNext_Click(object sender, RoutedEventArgs e) {
            currPage++;
            int max = getMaxPage1();
            // Keeps the page index from moving past the last page.
            if (currPage > max - 1) currPage = max - 1;
            reload();

        }

        private void btnPrev_Click(object sender, RoutedEventArgs e) {

            currPage--;
            if (currPage < 0) currPage = 0;
            reload();

        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e) {

            getFiltered();
            reload();
        }

        private void btnStart_Click(object sender, RoutedEventArgs e) {

            currPage = 0;
            reload();

        }

        private void btnEnd_Click(object sender, RoutedEventArgs e) {

            // getMaxPage1 returns at least 1, so the index is never negative.
            currPage = getMaxPage1() - 1;
            reload();

        }
    }
}
#pragma warning restore 1587
#pragma warning restore 1591 
