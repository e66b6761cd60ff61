/*
 * A GridExGeneric variant whose first row and first column hold gray Button cells, while
 * selectable cells are BorderSps elements. createCols adds one narrow column in front of the
 * columns described by XML nodes, and createFirstRowWithTechnicalCell fills row 0 with one button
 * per column including that extra one. Row insertion goes through the base grid, then swaps the
 * new row's first cell for a button. Selection of the grid itself is held as the background brush
 * of the button at row 0, column 0.
 */
using System.Drawing;
using System.Security.Permissions;
using System;
using System.Windows.Forms;
using CommonLib;
using System.Windows.Controls;
using System.Collections.Generic;
using CommonWpfLib.rapid;
using CommonLib.sps;
using CommonWpfLib.utils;
using System.Linq;
using System.Windows;
using System.Xml;
using CommonWpfLib.sps.items;
using CommonWpfLib.components;
using System.Windows.Media;

namespace CommonWpfLib.sps {
    public class GridSps:GridExGeneric {

        public void createFirstRowWithTechnicalCell(XmlNodeList cols, string path) {
            RowDefinition rdTech = new RowDefinition();
            RowDefinitions.Add(rdTech);

            // cols.Count + 1 buttons, one per XML column plus the leading extra column; all go
            // into row 0 however many rows already exist.
            for (int c = 0; c < cols.Count + 1; c++) {
                createTechnicalCell(c, 0, path);
            }
        }
        private UIElement getTechCell(string title, int r, int c) {
            string str = title == null ? "tmp":title;
            // The corner cell always gets tmp1; other cells use the title, or tmp when it is null.
            if (r == 0 && c == 0) str = "tmp1";
            System.Windows.Controls.Button btn1 = new System.Windows.Controls.Button() { Content = str };
            btn1.Background = brPassive;
            return btn1;
        }
        public void createTechnicalCell(int c, int r, string title) {
            UIElement ui = getTechCell(title, r, c);
            Grid.SetColumn(ui, c);
            Grid.SetRow(ui, r);
            Children.Add(ui);
        }

        public override void insertRow(bool up, int index) {
            // The base adds the row; its cell in column 0 is then removed and replaced by a button
            // titled z, so column 0 stays made of buttons.
            base.insertRow(up, index);
            UIElement uiTech = getTechCell("z", index, 0);

            Border br = findBorder(index, 0);
            Children.Remove(br);

            createTechnicalCell(0, index, "z");
        }

        /// <summary>
        /// Returns an error message, or null on success. All selected cells must be in one row;
        /// with nothing selected an error message is returned.
        /// </summary>
        public string insertRow(bool up) {            
            // Collects the distinct rows of selected cells. Example: cells selected at rows 3 and
            // 3 give one row, 3, and a row is inserted there; rows 2 and 4 give the multi-row
            // error.
            BorderSps[] borders = getSelectedBorders();
            List<int> rows = new List<int>();
            foreach (BorderSps brdSps in borders) {
                int r = Grid.GetRow(brdSps);
                if (!rows.Contains(r)) rows.Add(r);
            }
            if (rows.Count == 0) return "Не выбрана ни одна ячейка!";
            if (rows.Count > 1) return "Выбраны ячейки в больше чем одном ряду!";

            insertRow(up, rows[0]);
            
            return null;
        }

        private UIElement findCell(int r, int c) {
            // Linear scan returning the first child at that row and column, or null.
            foreach(UIElement ui in Children) {
                if(Grid.GetColumn(ui) == c && Grid.GetRow(ui) == r) return ui;
            }
            return null;
        }

        /// <summary>
        /// Selection is stored as which of these brush instances is assigned, and IsSelected
        /// compares by reference, so another yellow brush would not count as selected.
        /// </summary>
        System.Windows.Media.Brush brActive = System.Windows.Media.Brushes.Yellow, brPassive = System.Windows.Media.Brushes.Gray;

        protected BorderSps[] getSelectedBorders() {
            List<BorderSps> list = new List<BorderSps>();
            processElements(delegate(UIElement ui, int r, int c) {
                if (ui is BorderSps && (ui as BorderSps).IsSelected) list.Add(ui as BorderSps);
            });
            return list.ToArray();
        }

        public bool IsSelected {
            get {
                // Throws when row 0, column 0 holds no Button.
                System.Windows.Controls.Button btn = (System.Windows.Controls.Button)findCell(0,0);
                return btn.Background == brActive;
            }
        }
        public void select(bool sel) {
            System.Windows.Controls.Button btn = (System.Windows.Controls.Button)findCell(0,0);
            btn.Background = sel ? brActive : brPassive;
        
        }

        public void createCols(XmlNodeList cols, Dictionary<string, List<string>> mapSelectors1) {
            // Starting at -1 adds the fixed 20 pixel leading column before the XML columns; a
            // column without a style width keeps the default ColumnDefinition width. Example:
            // three column nodes give four definitions.
            for (int c = -1; c < cols.Count; c++) {
                ColumnDefinition cl = new ColumnDefinition();
                if (c >= 0) {
                    XmlNode colNode = cols[c];
                    PropStyler ps = new PropStyler(colNode, mapSelectors1, null);
                    if (ps.getStyleWidth() != null)
                        cl.Width = getWidthFromHtml(ps.getStyleWidth());
                    
                }
                else {
                    cl.Width = new GridLength(20, GridUnitType.Pixel);
                }
                

                ColumnDefinitions.Add(cl);
            }

            

        }


    }
}
