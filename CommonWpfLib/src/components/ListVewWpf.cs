/*
 * A ListView subclass that builds GridView columns and sorts its rows when a header is clicked.
 * Columns come either from header strings, bound by array position, or from an item type's public
 * properties. Clicks go through hea_Click, or through getDir followed by runHeaderClick in
 * subclasses. These share listViewSortCol and listViewSortAdorner, so only one column at a time
 * carries an arrow and a SortDescription. SortAdorner draws the arrow, ListViewHelper applies the
 * same toggle to a ListView of another class, and clearAdorners resets the shared state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections;

namespace CommonWpfLib.components
{
    public class ListVewWpf
        : ListView
    {
     

        /// <summary>
        /// Header that is currently sorted, or null. Its paired listViewSortAdorner holds the
        /// Direction that decides the next toggle.
        /// </summary>
        protected GridViewColumnHeader listViewSortCol = null;
        protected SortAdorner listViewSortAdorner = null;

        public ListVewWpf()
        {
        }

        /// <summary>
        /// Columns here bind to string-array positions, so rows are meant to come from
        /// addListViewItem or addListViewItems.
        /// </summary>
        public ListVewWpf(string[] headers, int[] wides = null)
        {
            this.View = getGridSimple(headers, wides);
        }

        /// <summary>
        /// An empty list returns early, leaving View and ItemsSource unset. Otherwise the first
        /// item's type supplies one column per public property, in GetProperties order, and headers
        /// must have the same count or an exception is thrown.
        /// </summary>
        public ListVewWpf(IList list, string[] headers, int[] wides = null)
        {
            if (list.Count == 0) return;
            Type t = list[0].GetType();
            PropertyInfo[] piArr = t.GetProperties();
            if (piArr.Length != headers.Length)
                throw new Exception(string.Format("Несовпадение количества свойств ({0}) и заголовков ({1})",
                    piArr.Length, headers.Length));
            GridView gv = getGridFromObject(piArr, headers, wides);
            View = gv;
            ItemsSource = list;
        }

        public void addListViewItems(List<string[]> list)
        {
            foreach (string[] arr in list)
            {
                addListViewItem(arr);
            }
        }

        public void addListViewItem(string[] sarr)
        {
            // Each row wraps a string array, which the getGridSimple columns read by index.
            ListViewItem t = new ListViewItem();
            t.Content = sarr;
            Items.Add(t);
        }

        GridView getGridSimple(string[] headers)
        {
            return getGridSimple(headers, null);
        }

        GridView getGridSimple(string[] headers, int[] wides)
        {
            GridView gv = new GridView();

            for (int i = 0; i < headers.Length; i++)
            {
                GridViewColumn gvc = new GridViewColumn();
                // Column i binds to index i, so the third column reads "[2]" from the row's array.
                gvc.DisplayMemberBinding = new System.Windows.Data.Binding("[" + i.ToString() + "]");
                gvc.Header = headers[i];
                // Widths apply only when wides has exactly one entry per header. An entry of -1
                // keeps that column at automatic width, e.g. {120, -1, 60}.
                if (wides != null && wides.Length == headers.Length)
                {
                    if (wides[i] != -1)
                        gvc.Width = wides[i];
                }
                gv.Columns.Add(gvc);
            }
            return gv;
        }

        public RoutedEventHandler getColClickHandler()
        {
            return new RoutedEventHandler(hea_Click);
        }

        private GridView getGridFromObject(PropertyInfo[] piArr, string[] headers, int[] wides = null)
        {
            GridView gv = new GridView();
            int counter = 0;

            // Property i gets header i and width i, so wides, when given, needs at least as many
            // entries as there are properties. The property name becomes both the binding path and
            // the header Tag used for sorting.
            foreach (PropertyInfo pi in piArr)
            {
                string binding = pi.Name;
                int w = 0;
                if (wides != null)
                    w = wides[counter];
                addColHeader(gv, binding, headers[counter], w);

                counter++;
            }


            return gv;

        }

        public void addColHeader(string DispNameBin, string hdr, int w = 0)
        {
            // Creates a GridView on first use so columns can be added to a control built with the
            // empty constructor.
            if (View == null)
                View = new GridView();

            GridView gv = GridView;
            addColHeader(gv, DispNameBin, hdr, w);
        }

        void addColHeader(GridView gv, string nm, string hdr, int w = 0)
        {
            GridViewColumn gvc = new GridViewColumn();
            gvc.DisplayMemberBinding = new System.Windows.Data.Binding(nm);

            // A GridViewColumnHeader object, not a plain string, gives the column a Click event
            // and a Tag. The string headers from getGridSimple have neither and therefore never
            // sort.
            GridViewColumnHeader gcvh = new GridViewColumnHeader(); //must do with header

            gcvh.Content = hdr;

            gcvh.Click += new RoutedEventHandler(hea_Click);
            gcvh.Tag = nm;

            // A width of 0 or less keeps automatic width.
            if (w > 0)
            {
                gvc.Width = w;
            }
            gvc.Header = gcvh;
            gv.Columns.Add(gvc);
        }


        public GridViewColumnHeader getHeaderSorted()
        {
            return this.listViewSortCol;
        }

        public virtual void hea_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the binding path set in addColHeader, which is the property the
            // SortDescription sorts by.
            GridViewColumnHeader headerClicked = sender as GridViewColumnHeader;
            string propn = headerClicked.Tag.ToString();

            // Removing the old arrow and sort keys first keeps a single sort column.
            if (listViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                Items.SortDescriptions.Clear();
            }

            // The same header, currently ascending, flips to descending; every other case starts
            // ascending. Clicks on A, A, A, B give Asc, Desc, Asc, Asc.
            ListSortDirection newDir = ListSortDirection.Ascending;
            if (listViewSortCol == headerClicked &&
                listViewSortAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol = headerClicked;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            Items.SortDescriptions.Add(new SortDescription(propn, newDir));
        }

        public void clearAdorners()
        {
            // Removes every adorner from every object header, not only the tracked one, then
            // resets the state so the next click starts ascending.
            for (int i = 0; i < GridView.Columns.Count; i++)
            {
                GridViewColumnHeader gvchn = GridView.Columns[i].Header as GridViewColumnHeader;
                if (gvchn != null)
                {
                    clearAdorner(gvchn);
                }
            }
            listViewSortCol = null;
            listViewSortAdorner = null;
            Items.SortDescriptions.Clear();
        }

        private void clearAdorner(GridViewColumnHeader colHeaderSorted2)
        {
            AdornerLayer al = AdornerLayer.GetAdornerLayer(colHeaderSorted2);
            // There is no adorner layer when the header is not under an AdornerDecorator, for
            // example before it is shown, so there is nothing to remove.
            if (al == null) return;
            Adorner[] adrs = al.GetAdorners(colHeaderSorted2);
            if (adrs != null && adrs.Length > 0)
            {
                foreach (Adorner ador in adrs)
                {
                    al.Remove(ador);
                }
            }
        }

        /// <summary>
        /// Uses the same toggle as hea_Click but adds no SortDescription; it returns the direction
        /// for a caller to pass to runHeaderClick. Unlike hea_Click, it clears all adorners on the
        /// previous header and tolerates a missing adorner layer.
        /// </summary>
        protected ListSortDirection getDir(GridViewColumnHeader column)
        {
            if (listViewSortCol != null)
            {
                clearAdorner(listViewSortCol);
                Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            if (listViewSortCol == column && listViewSortAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol = column;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);


            AdornerLayer al = AdornerLayer.GetAdornerLayer(listViewSortCol);
            if (al != null)
            {
                al.Add(listViewSortAdorner);
            }
            return newDir;
        }

        /// <summary>
        /// With a comparer, order comes only from CustomSort on the default view of ItemsSource, so
        /// the comparer must encode direction itself. The cast requires that view to be a
        /// ListCollectionView, as it is for IList sources. Without a comparer, the clicked header's
        /// Tag becomes the sort property.
        /// </summary>
        protected void runHeaderClick(ListSortDirection newDir, object sender, RoutedEventArgs e, IComparer compa)
        {
            if (compa != null)
            {
                ListCollectionView dataView = (ListCollectionView)
                    CollectionViewSource.GetDefaultView(ItemsSource);
                dataView.CustomSort = compa;
            }
            else
            {
                GridViewColumnHeader headerClicked = sender as GridViewColumnHeader;
                string propn = headerClicked.Tag.ToString();

                Items.SortDescriptions.Add(new SortDescription(propn, newDir));
            }
        }

        /// <summary>
        /// Null when View is not a GridView; the members that loop over Columns need one.
        /// </summary>
        public GridView GridView
        {
            get { return View as GridView; }
        }

        /// <summary>
        /// Headers built by addColHeader already subscribe hea_Click. Calling this for them
        /// keeps a single subscription, so one click toggles once.
        /// </summary>
        public void setColsClickers()
        {
            for (int i = 0; i < GridView.Columns.Count; i++)
            {

                setOneClicker(i);
            }
        }

        protected virtual void setOneClicker(int i)
        {
            // Plain string headers are skipped, since only a GridViewColumnHeader raises Click.
            GridViewColumn gvc = GridView.Columns[i];
            if (gvc.Header is GridViewColumnHeader)
            {
                (gvc.Header as GridViewColumnHeader).Click -=
                    new RoutedEventHandler(hea_Click);
                (gvc.Header as GridViewColumnHeader).Click +=
                    new RoutedEventHandler(hea_Click);
            }
        }
    }

    /// <summary>
    /// Holds sort-arrow state for one external ListView per instance. getDir clears that ListView's
    /// sort keys and moves the arrow, but leaves adding the new SortDescription, with the returned
    /// direction, to the caller.
    /// </summary>
    public class ListViewHelper
    {
        private GridViewColumnHeader listViewSortCol1 = null;
        private SortAdorner listViewSortAdorner1 = null;

        public ListSortDirection getDir(GridViewColumnHeader column, ListView listView1)
        {
            if (listViewSortCol1 != null)
            {
                AdornerLayer.GetAdornerLayer(listViewSortCol1).Remove(listViewSortAdorner1);
                listView1.Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            if (listViewSortCol1 == column && listViewSortAdorner1.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol1 = column;
            listViewSortAdorner1 = new SortAdorner(listViewSortCol1, newDir);
            AdornerLayer.GetAdornerLayer(listViewSortCol1).Add(listViewSortAdorner1);
            return newDir;
        }
    }
}
