/*
 * Holds a row's height and the elements placed in that row.
 */
using System.Collections.Generic;
using System.Windows;

namespace CommonWpfLib.rapid
{
    public class OneRow
    {
        double hu; public double Height { get { return hu; } set { hu = value; } }
        public List<FrameworkElement> cells = new List<FrameworkElement>();
    }
}
