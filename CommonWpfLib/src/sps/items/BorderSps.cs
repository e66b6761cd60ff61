/*
 * A WPF Border used as a grid cell that draws only its right and bottom edges, one unit wide, so
 * neighbouring cells leave single lines between them. Selection is encoded in the border brush:
 * select switches between gray and red, and IsSelected compares the current brush reference with
 * the red one.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using CommonLib;
using System.Windows.Controls;
using CommonWpfLib.rapid;
using CommonLib.sps;
using CommonWpfLib.utils;
using System.Windows;
using CommonWpfLib.sps.items;
using CommonWpfLib.components;
using System.Windows.Media;

namespace CommonWpfLib.sps.items {
    public class BorderSps : System.Windows.Controls.Border {

        System.Windows.Media.Brush brdPassive = System.Windows.Media.Brushes.Gray, brdActive = System.Windows.Media.Brushes.Red;
        public BorderSps() {
            BorderThickness = new Thickness(0, 0, 1, 1);
            BorderBrush = brdPassive;
            Background = System.Windows.Media.Brushes.Wheat;
        }

        public bool IsSelected { get {
                return BorderBrush == brdActive;
            } 
        }

        public void select(bool sel) {
            BorderBrush = sel ? brdActive : brdPassive;
        }

    }
}
