/*
 * Adds ten buttons labelled butt 0 to butt 9 to the given panel when constructed.
 */
using CommonLib.sps;
using System.Windows.Controls;


namespace CommonWpfLib.sps
{
    public class WpfSpsParser2:SpsParserInitial
    {
        
        public WpfSpsParser2(Panel p)
        {
            for (int i123 = 0; i123 < 10; i123++)
            {
                System.Windows.Controls.Button b = new Button();
                b.Content = "butt "+i123;
                p.Children.Add(b);
            }
            
        }

    }
}
