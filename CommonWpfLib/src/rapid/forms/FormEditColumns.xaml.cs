/*
 * Dialog for editing grid column widths as text. For a GridEx it fills wrap1 with bare TextBoxes
 * holding each column's Width, and set parses them back into the columns. For a Grid2 it fills
 * wrap1 through ShowSizesOnPanel with one tagged StackPanel per column, a label with the rounded
 * rendered width over a TextBox, and getSizes reads those boxes back. The two layouts are read by
 * different methods: set expects the layout from the GridEx constructor, and getSizes expects the
 * one from ShowSizesOnPanel. The OK button sets DialogResult, and the reset button writes "*" into
 * every box.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.rapid2;
using System.Windows.Input;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid.forms
{
    public partial class FormEditColumns : Window
    {
        public FormEditColumns()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each width is shown as GridLength.ToString() gives it, for example "*", "2*", "Auto" or
        /// "120", and set later reads the boxes back in the same column order.
        /// </summary>
        public FormEditColumns(GridEx grid): this()
        {
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                GridLength length = grid.Columns[i].Width;
                this.add(length.ToString());
            }
        }

        public FormEditColumns(Grid2 grid):this()
        {
            // No KeyDown handler is passed; t_GotFocus makes each box select its whole text when
            // focused, so typing replaces the value.
            ShowSizesOnPanel(grid, this.wrap1, null, t_GotFocus);
            lblCommonWidth.Content = "Общая ширина: " + grid.getPossibleActual();
        }

        /// <summary>
        /// Returns rendered widths in column order; ActualWidth is 0 for a grid that has not been
        /// laid out yet.
        /// </summary>
        static double[] getActualWides(Grid2 grid)
        {
            List<double> actual = new List<double>();

            for (int i = 0; i < grid.ColumnDefinitions.Count; i++)
            {
                actual.Add(grid.ColumnDefinitions[i].ActualWidth);
            }

            return actual.ToArray();
        }

        /// <summary>
        /// Заливает панель
        /// </summary>
        public static void ShowSizesOnPanel(Grid2 grid, WrapPanel wrap, KeyEventHandler kEvent = null, RoutedEventHandler ev = null)
        {
            // Both arrays come from grid.ColumnDefinitions, so they have the same length and index
            // i names the same column in each.
            string[] widths = getWidesArray(grid);
            double[] actuals = getActualWides(grid);

            // Clearing first lets the same panel be refilled without duplicating columns.
            wrap.Children.Clear();

            for (int i = 0; i < widths.Length; i++)
            {
                TextBox t = new TextBox();
                t.MinWidth = 40;
                t.Margin = new Thickness(1, 0, 0, 0);
                t.Text = widths[i];

                if (kEvent != null)
                    t.KeyDown += new KeyEventHandler(kEvent.Invoke);

                if (ev != null)
                    t.GotFocus += new RoutedEventHandler(ev.Invoke);

                Label l = new Label();
                // Math.Round uses banker's rounding, so 120.6 shows as 121 and 120.5 shows as 120.
                l.Content = Math.Round(actuals[i]);
                l.Padding = new Thickness(1);
                l.HorizontalAlignment = HorizontalAlignment.Center;
                l.FontSize = 9;

                var panel = new StackPanel();
                // The Tag marks the panel as a column entry; getSizes and setChildToDefault skip
                // untagged StackPanels and rely on the TextBox being child 1, after the label.
                panel.Tag = "1";
                panel.Children.Add(l);
                panel.Children.Add(t);

                wrap.Children.Add(panel);
            }
        }

        static string[] getWidesArray(Grid2 grid)
        {
            List<string> cols = new List<string>();

            for (int i = 0; i < grid.ColumnDefinitions.Count; i++)
            {
                GridLength l = grid.ColumnDefinitions[i].Width;
                cols.Add(l.ToString());
            }

            return cols.ToArray();
        }

        public string[] getSizes()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < wrap1.Children.Count; i++)
            {
                // Only tagged panels count, so the result has one entry per column in display
                // order.
                if (wrap1.Children[i] is StackPanel && (wrap1.Children[i] as StackPanel).Tag != null)
                {
                    string o = ((wrap1.Children[i] as StackPanel).Children[1] as TextBox).Text.Trim();
                    list.Add(o);
                }
            }
            return list.ToArray();
        }

        public void set(GridEx grid)
        {
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                // Expects wrap1 child i to be a bare TextBox, as built by add from the GridEx
                // constructor.
                string str = (wrap1.Children[i] as TextBox).Text.Trim();
                // A bare star is normalized so that removing the star below leaves "1" to parse.
                if (str == "*")
                    str = "1*";
                if (str.Contains("*"))
                {
                    // Commas become dots and the text is parsed with the invariant culture, so
                    // "2.5*" and "2,5*" both give 2.5 star.
                    // Non-numeric text throws FormatException.
                    double d = double.Parse(str.Replace(",", ".").Replace("*", ""), CultureInfo.InvariantCulture);
                    grid.Columns[i].Width = new GridLength(d, GridUnitType.Star);
                }
                else
                {
                    // Text without a star is a pixel width; for example, "120,5" becomes 120.5
                    // pixels.
                    double d = double.Parse(str.Replace(",", "."), CultureInfo.InvariantCulture);
                    grid.Columns[i].Width = new GridLength(d, GridUnitType.Pixel);
                }
            }
        }

        void add(string text)
        {
            TextBox t = new TextBox();
            t.Width = 75;
            t.Margin = new Thickness(5, 5, 0, 0);
            t.Text = text;
            t.GotFocus += new RoutedEventHandler(t_GotFocus);
            wrap1.Children.Add(t);
        }

        private void t_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, which then returns
            // true.
            this.DialogResult = true;
        }

        private void btnDefault_Click(object sender, RoutedEventArgs e)
        {
            if (!DialogWpf.Ask("Сбросить ширины колонок?"))
                return;

            // Bare TextBoxes and the TextBoxes in tagged column panels are set to "*".
            foreach (UIElement ui in wrap1.Children)
            {
                setChildToDefault(ui);
            }
        }

        /// <summary>
        /// Recurses once into child 1 of a tagged panel, which is the TextBox built by
        /// ShowSizesOnPanel.
        /// </summary>
        void setChildToDefault(UIElement ui)
        {
            if (ui is TextBox)
                (ui as TextBox).Text = "*";
            else if (ui is StackPanel && (ui as StackPanel).Tag != null)
                setChildToDefault((ui as StackPanel).Children[1]);
        }
    }
}
