/*
 * Turns the base sortable grid into an editable table: every cell is a TextBoxCheckGeneric, header
 * cells get outline borders and data cells none, and a highlighted cell tints its editor.
 * addValues lets the base class append a row, then gathers that row's text boxes, applies the
 * column limits stored by setMaxLengths, and passes them to OnAddRow subscribers. getAllTextes and
 * getValueOfTextBox read the text back by walking the cells and taking the first child of each
 * cell's panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Input;
using CommonWpfLib.components.gridsort;
using CommonWpfLib.utils;
using CommonWpfLib.utils.check;

namespace WpfFormsLib.classes.nabivalka.abn
{
    public class GridSortEmplo : GridSort
    {
        public event Action<GridSortEmplo,List<TextBox>> OnAddRow=null;

        private int[] arrMaxLengths = null;

        public GridSortEmplo()
        {
            SnapsToDevicePixels = true;

            // The base handler is re-registered with handledEventsToo, so it still runs after the
            // cell's text box has handled the mouse-down; as it is registered on MouseDownEvent,
            // any mouse button reaches it.
            this.MouseLeftButtonDown -= this.GridSort_MouseLeftButtonDown;
            this.AddHandler(Control.MouseDownEvent,
                new MouseButtonEventHandler(GridSort_MouseLeftButtonDown),
                /*handledEventsToo*/ true);
        }

        protected override void afterLightBorder(Border b, bool isLight)
        {
            base.afterLightBorder(b, isLight);
            // Each cell is a Border around a Panel whose first child is the editor, so that panel
            // must hold at least one Control.
            Control uc = (b.Child as Panel).Children[0] as Control;
            if (isLight)
                uc.Background = Brushes.LightCyan;
            else
            {
                uc.Background = SystemColors.WindowBrush;
            }
        }

        protected override Thickness getBorders(bool hdr, int col)
        {
            double thick = 0;
            // Only column 0 gets a left edge, so header cells do not double up shared edges:
            // column 0 gives (1,1,1,1) and column 2 gives (0,1,1,1).
            if (col == 0) thick = 1;

            if (hdr)
            {
                return new Thickness(thick, 1, 1, 1);
            }
            else
            {
                return new Thickness(0);
            }
        }

        protected override Brush getBrushForSimpleRows()
        {
            return Brushes.White;
        }

        public GridSortEmplo(string[] sarr)
            : this()
        {
            addValues(sarr, true);
        }


        public override List<string> getAllTextes(int r)
        {
            List<string> res1 = new List<string>();
            processElemsWithPanel((b, r1, c, p) =>
            {
                if (r1 == 0) return; // заголовок не берём , не трогаем
                if (p.Children.Count == 0) { return; }
                // Cells come in traversal order, so the list follows the order of the row's cells;
                // an unknown row or the header row gives an empty list.
                if (r1 != r) return;
                UIElement u = p.Children[0];
                if (u is TextBox) res1.Add((u as TextBox).Text);
                else if (u is ComboBox) res1.Add((u as ComboBox).Text);
            });
            return res1;
        }

        public string getValueOfTextBox(int r1, int c1)
        {
            // Unlike getAllTextes, the header row is not skipped here, and this text comes back
            // when no cell matches.
            string res = "not found";
            processElems((b, r, c) =>
            {
                if (r == r1 && c == c1)
                {
                    FrameworkElement u = (b.Child as Panel).Children[0] as FrameworkElement;
                    if (u is TextBox)
                    {
                        TextBox tb = u as TextBox;
                        res = tb.Text;
                    }
                    else
                    {
                        ComboBox cb = u as ComboBox;
                        res = cb.Text;
                    }
                }
            });
            return res;
        }

        protected override Brush getSelectedBrush()
        {
            return getBrush(false);
        }




        protected override FrameworkElement getTextBlock(string s, Brush brText)
        {
            TextBoxCheckGeneric tb = 
            new TextBoxCheckGeneric()
            {
                SnapsToDevicePixels = true,
                Text = s,
                Margin = new Thickness(0)
            };
            return tb;
        }


        public override void addValues(string[] sarr, bool isHeader = false)
        {
            base.addValues(sarr, isHeader);
            if (!isHeader)
            {
                if (OnAddRow != null)
                {
                    List<TextBox> lst = new List<TextBox>();
                    int i = 0;
                    // Assumes the base call appended one Border per value at the end of Children:
                    // with 3 header cells and a 3-value row, r runs 3 to 5 while i runs 0 to 2.
                    for (int r = Children.Count - sarr.Length; r < Children.Count; r++)
                    {
                        Border b1 = Children[r] as Border;
                        TextBox tb = (b1.Child as Panel).Children[0] as TextBox;
                        lst.Add(tb);
                        // Limits are matched by column index and are applied only while a handler
                        // is attached. A 0 entry keeps the default, so {10,0,4} limits columns 0
                        // and 2 only.
                        if (arrMaxLengths != null)
                        {
                            int ml=arrMaxLengths[i];
                            if(ml!=0)
                            tb.MaxLength = ml;
                        }
                        i++;
                    }
                    OnAddRow(this, lst);
                }
            }
        }

        public void setMaxLengths(int[] arr1)
        {
            // Only rows added after this call get the new limits.
            arrMaxLengths = arr1;
        }
    }
}
