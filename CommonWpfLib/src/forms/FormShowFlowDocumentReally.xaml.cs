/*
 * Displays a FlowDocument directly in scroller1 with no conversion, unlike FormShowFlowDocument,
 * which goes through XPS.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
namespace CommonWpfLib.forms
{
    /// <summary>
    /// Логика взаимодействия для FormShowFlowDocumentReally.xaml
    /// </summary>
    public partial class FormShowFlowDocumentReally : Window
    {
        public FormShowFlowDocumentReally(FlowDocument flowDocument)
        {
            InitializeComponent();
            scroller1.Document = flowDocument;
        }
    }
}
