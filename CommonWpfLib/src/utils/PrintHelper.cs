/*
 * Asks the user for a printer and, if confirmed, prints the viewer's FlowDocument through its
 * paginator.
 */
using System.Windows.Controls;
using System.Windows.Documents;
namespace CommonWpfLib.utils {
    public class PrintHelper {

        public static void Print(FlowDocumentScrollViewer ctrl) {
            PrintDialog pd = new PrintDialog();
            var b = pd.ShowDialog();            
            if (b == true)
            {
                // The second argument is the print job's description.
                pd.PrintDocument(((IDocumentPaginatorSource)ctrl.Document).DocumentPaginator, "1");
            }
        }
    }
}
