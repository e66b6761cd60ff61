/*
 * Holds the editor's shared static state and lookups over the open layout. currentTabControl must
 * be set first, because the table, border, stack and page-name helpers all walk its structure. In
 * that structure each tab holds a ScrollViewer whose content is a StackPanel of Grid2 tables.
 * InitGlobalFontProps and initBrushes must run before FontPropsGlobal or the dashed brushes are
 * read, since those stay null until then. The class also supplies default background brushes, a
 * switchable log and a path helper.
 */
using CommonWpfLib.forms;
using CommonWpfLib.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using CommonLib;
using System.Windows.Media;
using CommonWpfLib.components;
using System.Windows;
using CommonWpfLib.rapid;
using System.Windows.Documents;

namespace CommonWpfLib.rapid2
{
    public class engine
    {
        public static Brush defaultStackColor = Brushes.LightCyan;

        private static TabControl currentTabControlField;
        /// <summary>
        /// Resolves a name against the application directory. An absolute path comes back
        /// unchanged, because Path.Combine keeps the second argument when it is rooted. Example:
        /// "table.html" becomes the base directory plus "table.html".
        /// </summary>
        public static string getLocalTemp(string pure)
        {
            string curDir = AppDomain.CurrentDomain.BaseDirectory;
            pure = System.IO.Path.Combine(curDir, pure);
            return pure;
        }

        public static TabControl currentTabControl { get => currentTabControlField; set => currentTabControlField = value; }


        public static string RAPID_FILE_EXT = "rapid1";

        static string documentAnchor;
        public static string DocumentAnchor { get => documentAnchor; set => documentAnchor = value; }

        /// <summary>
        /// Backgrounds for bordered cells, plain cells, and superscript and subscript runs. The
        /// last two are used by SetBackgroundToRunFromBaseline.
        /// </summary>
        public static Brush borderedBackGround = Brushes.LightBlue;
        public static Brush defaultBackGround = Brushes.White;
        public static Brush supperBackGround = Brushes.Yellow;
        public static Brush subscribeBackGround = Brushes.Pink;

        public static Border2[] getAllBorders()
        {
            // Unlike getAllTables, this tells the user that no tab control is set before returning
            // null.
            if (currentTabControl == null) { DialogWpf.Tell("Не задан curentTabControl"); return null; }

            Grid2[] tables = getAllTables();
            List<Border2> l = new List<Border2>();
            foreach (Grid2 t in tables)
            {
                // Every child of a table is cast to Border2, so a child of any other type throws.
                foreach (Border2 b in t.Children)
                {
                    l.Add(b);
                }
            }

            return l.ToArray();
        }

        public static Border2[] getAllSelectedBorders()
        {
            if (currentTabControl == null) { DialogWpf.Tell("Не задан curentTabControl"); return null; }
            Grid2[] tables = getAllTables();
            List<Border2> l = new List<Border2>();
            foreach (Grid2 t in tables)
            {
                // Only tables flagged Selected contribute their selected borders.
                if (t.Selected) l.AddRange(t.getSelectedBorders());
            }
            return l.ToArray();


        }
        public static Grid2[] getAllTables(Grid2 exceptTable = null)
        {
            // Returns null without a message when no tab control is set. Callers that loop over
            // the result need the control to be set.
            if (currentTabControl == null) return null;
            List<Grid2> l = new List<Grid2>();
            foreach (TabItem ti in currentTabControl.Items)
            {
                // Each tab must hold a ScrollViewer with a StackPanel inside, or this fails with a
                // null reference.
                ScrollViewer sv = ti.Content as ScrollViewer;
                StackPanel sp = sv.Content as StackPanel;

                for (int i = 0; i < sp.Children.Count; i++)
                {
                    Grid2 g = sp.Children[i] as Grid2;
                    if (g != null)
                    {
                        // The excluded table is skipped together with its sub-tables.
                        if (exceptTable != null && exceptTable == g) continue;

                        // Within each tab, tables follow stack order, and sub-tables are listed
                        // before the table that holds them.
                        Grid2[] subTables = g.getSubTables(exceptTable);
                        if (subTables.Length > 0) l.AddRange(subTables);

                        l.Add(g);
                    }
                }

            }

            return l.ToArray();
        }

        private static bool isWriteLog;
        public static bool IsWriteLog { get => isWriteLog; set => isWriteLog = value; }
        public static void log(string s)
        {
            // Writes to the log only while IsWriteLog is true.
            if (IsWriteLog)
                CommonLib.RennefenLogger.info(s);
        }

        public static Border2 getOnlyOneSelectedBorderSilently()
        {
            Border2[] selectedBorders = getAllSelectedBorders();
            if (selectedBorders == null) return null;
            // Returns null, with no message, when no border or several borders are selected.
            if (selectedBorders.Length == 1) return selectedBorders[0];
            else
            {
                return null;
            }
        }

        public static Border2 getOnlyOneSelectedBorderOrCry()
        {
            Border2[] selectedBorders = getAllSelectedBorders();
            if (selectedBorders == null) return null;
            // No selection returns null quietly. A message is shown only when more than one cell
            // is selected.
            if (selectedBorders.Length == 0) return null;
            else if (selectedBorders.Length != 1)
            {
                DialogWpf.Tell("Должна быть выделена лишь одна ячейка!");
                return null;
            }
            else return selectedBorders[0];
        }

        public static Grid2 getOnlyOneSelectedTableOrCry()
        {
            Grid2[] selectedTables = engine.getSelectedTables();
            // Follows the same rule as for borders: a quiet null for none, and a message for
            // several.
            if (selectedTables == null) return null;
            else if (selectedTables.Length == 0) return null;
            else if (selectedTables.Length != 1) { DialogWpf.Tell("Должна быть выделена лишь одна таблица!"); return null; }
            else return selectedTables[0];
        }

        public static Grid2[] getSelectedTables()
        {
            Grid2[] tables = getAllTables();
            if (tables == null) return null;
            List<Grid2> sel = new List<Grid2>();
            foreach (Grid2 item in tables)
            {
                if (item.Selected) sel.Add(item);
            }
            return sel.ToArray();
        }

        public static void SelectedTablesProcessor(GenericGridDelegate gridDelegate)
        {
            Grid2[] selectedTables = getSelectedTables();
            // Requires currentTabControl. The delegate runs once per selected table, in
            // getAllTables order.
            foreach (Grid2 grid in selectedTables)
            {
                gridDelegate(grid);
            }
        }

        public static void SelectedBordersProcessor(GenericBorderDelegate borderDelegate)
        {
            // Requires currentTabControl. Each selected border is passed to the delegate.
            Border2[] selectedBorders = getAllSelectedBorders();
            foreach (var item in selectedBorders)
            {
                borderDelegate(item);
            }
        }

        public static StackPanel getStackByName(string stackName)
        {
            StackPanel[] panels = getStackPanels();
            StackPanel ret = null;
            foreach (StackPanel stack in panels)
            {
                // Returns the first stack with an exactly equal name, or null if there is none.
                if (stack.Name.Equals(stackName))
                {
                    ret = stack;
                    break;
                }
            }
            return ret;
        }

        private static StackPanel[] getStackPanels()
        {
            return getStackPanels(currentTabControl).ToArray();
        }

        public static List<StackPanel> getStackPanels(TabControl tabCo)
        {
            List<StackPanel> l = new List<StackPanel>();
            // Returns one panel per tab, in tab order.
            foreach (TabItem ti in tabCo.Items)
            {
                ScrollViewer sv = ti.Content as ScrollViewer;
                StackPanel sp = sv.Content as StackPanel;
                l.Add(sp);

            }
            return l;
        }

        public static string[] getPagesNames(string except = null)
        {
            if (currentTabControl == null) { DialogWpf.Tell("Не задан currentTabControl!"); return null; }

            List<string> l = new List<string>();
            foreach (TabItem ti in currentTabControl.Items)
            {
                ScrollViewer sv = ti.Content as ScrollViewer;
                StackPanel sp = sv.Content as StackPanel;

                if (except != null && sp.Name.Equals(except)) continue;
                // Each entry is the stack name and the tab header joined by a semicolon, for
                // example "page0003;Main". The stack named by except is left out.
                l.Add(sp.Name + ";" + ti.Header);
            }
            return l.ToArray();
        }

        public static void showParentPageNameOnStackPanel(StackPanel currentStack, string parentPageName)
        {
            Label lbl = new Label() { Content = parentPageName };

            // The stack's second child must be a StackPanel, and the label is appended to it.
            StackPanel topStack = (StackPanel)(currentStack.Children[1]);
            topStack.Children.Add(lbl);
        }

        static FormatCloner formatCloner;
        public static FormatCloner FormatCloner { get => formatCloner; set => formatCloner = value; }

        public static int getIndexOfTable(Grid2 g2)
        {
            int ret = -1;
            StackPanel sp = g2.ParentalStack;
            for (int i = 0; i < sp.Children.Count; i++)
            {
                UIElement ue = sp.Children[i];
                // Tables are matched by Guid. The index counts every child of the stack, not only
                // tables, and is -1 when the table is not found.
                if ((ue is Grid2) && ((ue as Grid2).Guid == g2.Guid))
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        static FontProps2 fontPropsGlobal;
        public static FontProps2 FontPropsGlobal
        {
            get
            {
                return fontPropsGlobal;
            }
            set
            {
                fontPropsGlobal = value;
            }
        }

        public static void InitGlobalFontProps()
        {
            // Defaults are size 14, Times New Roman, normal weight and style, and no text
            // decorations.
            FontPropsGlobal = new FontProps2();
            FontPropsGlobal.FontSize = 14;
            FontPropsGlobal.FontFamily = new FontFamily("Times New Roman");
            FontPropsGlobal.FontWeight = FontWeights.Normal;
            FontPropsGlobal.FontStyle = FontStyles.Normal;
            FontPropsGlobal.TextDecorations = new TextDecorationCollection();
        }

        static Brush brushPunktir;
        public static Brush BrushPunktir { get => brushPunktir; set => brushPunktir = value; }
        static Brush brushDotted;
        public static Brush BrushDotted { get => brushDotted; set => brushDotted = value; }

        public static void initBrushes()
        {
            engine.BrushDotted = BrushHelper.Dotted();
            engine.BrushPunktir = BrushHelper.Punktir();
        }

        public static Brush getBrushByIndex(int index)
        {
            // Index 0 gives solid black, 1 gives the dashed brush, and every other value,
            // negatives included, gives the dotted one.
            if (index == 0) return Brushes.Black;
            else if (index == 1) return engine.BrushPunktir;
            else return BrushDotted;
        }

        public static void SetBackgroundToRunFromBaseline(Run run)
        {
            // Runs with any other baseline alignment keep their current background.
            if (run.BaselineAlignment == BaselineAlignment.Superscript)
                run.Background = supperBackGround;
            else if (run.BaselineAlignment == BaselineAlignment.Subscript)
                run.Background = subscribeBackGround;

        }

        public static void DeselectAllBorders()
        {
            // Requires currentTabControl. Every table returned by getAllTables, sub-tables
            // included, has its selection cleared.
            Grid2[] arr = getAllTables();
            foreach (Grid2 gr in arr)
            {
                gr.DeselectAll();
            }
        }

        static Grid2 firstGridField;
        public static Grid2 firstGrid
        {
            get
            {
                return firstGridField;
            }
            set
            {
                firstGridField = value;
            }
        }
    }
}
