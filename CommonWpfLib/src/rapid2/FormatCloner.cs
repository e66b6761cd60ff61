/*
 * Copies formatting from one Border2 to another. The constructor takes a snapshot of the source's
 * font properties, text alignment, child vertical alignment and border thickness, and Paste
 * applies that snapshot to a target.
 */
using System.Windows;

namespace CommonWpfLib.rapid2
{
    public class FormatCloner
    {
        private FontProps2 fp2;
        private VerticalAlignment va;
        private TextAlignment ta;
        private Thickness th;

        public FormatCloner(Border2 b2)
        {
            fp2 = b2.getFontProps2Object();
            ta = b2.TextAlignment;
            va = b2.VerticalAlignmentChild;
            th = b2.BorderThickness;
        }

        public void Paste(Border2 b2)
        {
            // How fonts are applied depends on the target's child type; for a StackPanel child
            // each child grid runs its own ScatterFormat, and the captured fp2 is not used.
            if (b2.Child is TextBox2)
            {
                b2.setFontProps(fp2);
            }
            else if (b2.Child is TextBlock2)
                (b2.Child as TextBlock2).setFontPropsToEachInline(fp2);
            else if (b2.Child is System.Windows.Controls.StackPanel)
            {
                foreach (Grid2 gr2 in b2.ChildrenGrids)
                {
                    gr2.ScatterFormat();
                }
            }

            // Alignment and border thickness are applied whatever the child is.
            b2.VerticalAlignmentChild = va;
            b2.TextAlignment = ta;
            b2.BorderThickness = th;
        }
    }
}
