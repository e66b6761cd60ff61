/*
 * Implements a grid variant in which every cell is a Border plus two three-pixel GridSplitters,
 * one on its right edge and one on its bottom edge, so users can drag cell boundaries. Because
 * each slot holds three children, the span and restore operations are overridden to act on every
 * element found at a slot rather than only the first Border. The start of any splitter drag raises
 * splitHandler with the grid as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace CommonWpfLib.components
{
    public class GridSplittered : GridExGenericBase
    {
        public GridSplittered()
            : base()
        {
        }

        public GridSplittered(int rows, int cols)
            : base(rows, cols)
        {

        }

        /// <summary>
        /// All elements at the next slot down (the border and both splitters) are removed, and
        /// every element of this cell gets the new span, so the splitters stretch with the merged
        /// border.
        /// </summary>
        public override void spanDownAdd(int r, int c)
        {
            // получим список 
            UIElement[] ls = findElements(r, c);
            if (ls.Length == 0)
                return;
            int rSpan = GetRowSpan(ls[0]);

            // надо найти нижний borders для удаления
            UIElement[] lNext = findElements(r + rSpan, c);
            if (lNext.Length>0)
            {
                for (int i = 0; i < lNext.Length; i++)
                {
                    Children.Remove(lNext[i]);
                }

                for (int i = 0; i < ls.Length; i++)
                {
                    SetRowSpan(ls[i], rSpan + 1);
                }
                
            }
        }

        /// <summary>
        /// An empty slot reports spans of 1, so spanRestore then inserts nothing.
        /// </summary>
        protected override void restorePure(int r, int c, out int rSpan, out int cSpan)
        {
            UIElement[] l = findElements(r, c);
            if (l.Length == 0)
            {
                rSpan = cSpan = 1;
            }
            else
            {
                rSpan = GetRowSpan(l[0]);
                cSpan = GetColumnSpan(l[0]);
            }

            for (int i = 0; i < l.Length; i++)
            {
                SetColumnSpan(l[i], 1);
                SetRowSpan(l[i], 1);
            }
        }


        /// <summary>
        /// Column counterpart of spanDownAdd, grouping all elements of the slot the same way.
        /// </summary>
        public override void spanRightAdd(int r, int c)
        {
            // получим список 
            UIElement[] ls = findElements(r, c);
            if (ls.Length == 0)
                return;
            int colSpan = GetColumnSpan(ls[0]);

            UIElement[] lNext = findElements(r, c + colSpan);
            if (lNext.Length > 0)
            {
                for (int i = 0; i < lNext.Length; i++)
                {
                    Children.Remove(lNext[i]);
                }

                for (int i = 0; i < ls.Length; i++)
                {
                    SetColumnSpan(ls[i], colSpan + 1);
                }
            }
        }

        /// <summary>
        /// The vertical splitter is aligned Right and the horizontal one Bottom; with
        /// GridSplitter's default behaviour this makes them resize the column boundary to the right
        /// of the cell and the row boundary below it.
        /// </summary>
        public override void insertToCell(UIElement ui, int r, int c)
        {
            base.insertToCell(ui, r, c);
            GridSplitter gs = getSplitter();
            gs.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            SetRow(gs, r);
            SetColumn(gs, c);
            Children.Add(gs);

            // bottom splitter

            gs = getSplitter(true);
            gs.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
            SetRow(gs, r);
            SetColumn(gs, c);
            Children.Add(gs);


        }

        public event EventHandler splitHandler;

        /// <summary>
        /// Attaches g_DragStarted to each GridSplitter among the direct children.
        /// </summary>
        public void setAllSplitHandlers()
        {
            processChildren((ui, r, c) =>
            {
                if (ui is GridSplitter)
                {
                    GridSplitter gs = ui as GridSplitter;
                    gs.DragStarted += new System.Windows.Controls.Primitives.DragStartedEventHandler(g_DragStarted);
                }
            });
        }

        /// <summary>
        /// hor true gives a 3-pixel-high splitter stretched across the cell and false gives a
        /// 3-pixel-wide one stretched down it; insertToCell then replaces the Center alignment with
        /// an edge.
        /// </summary>
        private GridSplitter getSplitter(bool hor = false)
        {
            GridSplitter gs = new GridSplitter();            
            gs.DragStarted += new System.Windows.Controls.Primitives.DragStartedEventHandler(g_DragStarted);
            gs.Background = Brushes.Transparent;
            int SPLITTER_WIDTH = 3;
            
            if (hor)
            {
                gs.Height = SPLITTER_WIDTH;
                gs.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                gs.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            }
            else
            {
                gs.Width = SPLITTER_WIDTH;
                gs.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                gs.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            }
            return gs;
        }

        /// <summary>
        /// Only reports that a drag began; no drag details are forwarded.
        /// </summary>
        private void g_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            if (splitHandler != null)
                splitHandler(this, EventArgs.Empty);
        }
    }
}
