/*
 * Asks for a table's row and column counts. Both boxes are prefilled from the counts remembered on
 * VisEngine, or 2 when none is stored, and the entered numbers are written back there when OK is
 * pressed.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.rapid.forms
{
    /// <summary>
    /// Interaction logic for AskRowsAndColumsForm.xaml
    /// </summary>
    public partial class AskRowsAndColumsForm : Window
    {
        /// <summary>
        /// Falls back to 3 when the box does not hold an integer, for example when it is empty.
        /// </summary>
        public int Rows
        {
            get
            {
                int ret;
                if (!int.TryParse(tbRows.Text, out ret)) ret = 3;
                return ret;
            }
        }
        public int Cols
        {
            get {
                int ret;
                if (!int.TryParse(tbColumns.Text, out ret)) ret = 3;
                return ret;
            }
        }

        public AskRowsAndColumsForm()
        {
            InitializeComponent();
            int tableRows=VisEngine.LastTableRows==0?2:VisEngine.LastTableRows;
            int tableCells=VisEngine.LastTableCells==0?2:VisEngine.LastTableCells;

            this.tbRows.Text = tableRows.ToString();
            this.tbColumns.Text = tableCells.ToString();

            this.tbRows.GotFocus += tbRows_GotFocus;
            this.tbColumns.GotFocus += tbRows_GotFocus;
        }

        /// <summary>
        /// Both boxes share this handler, so focusing either one selects its whole text for
        /// retyping.
        /// </summary>
        void tbRows_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.SelectAll();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Columns are stored before rows, so if only the row text fails to parse, the new
            // column count is kept and the old row count stays. The dialog closes with true either
            // way.
            try
            {
                VisEngine.LastTableCells =  int.Parse(tbColumns.Text);
                VisEngine.LastTableRows = int.Parse(tbRows.Text);
            }
            catch
            {
            }
            DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbRows.Focus();
        }
    }
}
