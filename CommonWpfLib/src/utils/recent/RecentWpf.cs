/*
 * Shows the recent-files list as items under a base MenuItem. Each item calls back with its path
 * when clicked. addAndSave saves through the base class and then calls refreshMenu, which replaces
 * the items it built before with new ones built from the sorted list. setBaseMenu must be called
 * first, because the refresh and the clicks use miBase and act.
 */
using System;
using System.Collections.Generic;
using CommonLib.util.recent;
using System.Windows.Controls;
using System.Windows;

namespace CommonWpfLib.utils.recent
{
    public class RecentWpf : RecentManagerGeneric
    {
        Action<string> act;
        MenuItem miBase;

        public void setBaseMenu(MenuItem mi, Action<string> act1)
        {
            this.miBase = mi;
            this.act = act1;
        }
        public override void addAndSave(string s)
        {
            base.addAndSave(s);
            refreshMenu();
        }
        public void refreshMenu()
        {
            List<MenuItem> listMi = getMenu1();
            List<MenuItem> toRemove = new List<MenuItem>();
            // Only items whose Tag is a RecentItem are removed, so other entries under the base
            // menu stay, and the recent items are appended after them.
            foreach (object item in miBase.Items)
            {
                MenuItem mi = item as MenuItem;
                if (mi != null && mi.Tag != null && mi.Tag is RecentItem)
                {
                    toRemove.Add(mi);
                }
            }
            // Removal is collected first because changing Items inside the foreach over them would
            // break the enumeration.
            toRemove.ForEach(m => { miBase.Items.Remove(m); });
            listMi.ForEach(m => { miBase.Items.Add(m); });
        }
        private List<MenuItem> getMenu1()
        {
            List<MenuItem> a = new List<MenuItem>();
            sort();
            list.ForEach(r => {
                MenuItem mi = new MenuItem();
                mi.Tag = r;
                mi.Header = r.pathPure;
                // Each handler captures its own r, so a click passes that item's path to act.
                mi.Click += new RoutedEventHandler((object s, RoutedEventArgs e) => {
                    act(r.path);
                });
                a.Add(mi);                
            });
            return a;
        }
    }
}
