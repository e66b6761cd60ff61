/*
 * Dialog that sets per-side border thickness and a brush for Border2 objects, with border1 as a
 * live preview. Every ComboBox on canvas1 offers the values 0 to 9, and any change rebuilds the
 * preview thickness from all four boxes. The radio buttons pick a brush by index through
 * engine.getBrushByIndex. The isInit flag mutes the change handler while boxes are set in code,
 * and the handler is then called once by hand. After DialogResult is true, the caller reads
 * BorderThicknessChild, BorderBrushChild and BrushIndex.
 */
using CommonLib;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonWpfLib.rapid2;
namespace CommonWpfLib.forms
{
    /// <summary>
    /// Interaction logic for FormEditThickness.xaml
    /// </summary>
    public partial class FormEditThickness : Window
    {
        /// <summary>
        /// The combo boxes must be filled by startInit before init selects indexes in them.
        /// </summary>
        public FormEditThickness(Border2[] barr)
        {
            InitializeComponent();
            startInit();
            init(barr);
        }
        public int BrushIndex { get; set; }
        /// <summary>
        /// Both getters read the preview border, so they return whatever the dialog last showed.
        /// </summary>
        public Thickness BorderThicknessChild { get { return border1.BorderThickness; } }
        public Brush BorderBrushChild { get { return border1.BorderBrush; } }
         /// <summary>
         /// While true, cbLeft_SelectionChanged returns at once, so programmatic selections do not
         /// redraw the preview.
         /// </summary>
         bool isInit = false;
        void startInit() {
            isInit = true;
            foreach (UIElement ui in canvas1.Children)
            {
                if (ui is ComboBox) initCombo((ui as ComboBox));
            }
            isInit = false;
        }
        void initCombo( ComboBox cb) {
            cb.Items.Clear();
            // Item j sits at index j, so SelectedIndex doubles as the thickness value: index 3
            // means 3 units.
            for (int j = 0; j < 10; j++) cb.Items.Add(j);
            cb.SelectedIndex = 0;
        }
        void clear() {
            radioButton1.IsChecked=false;
            radioButton2.IsChecked = false;
            radioButton3.IsChecked = false;
        }
        void init(Border2[] barr) {
            // With exactly one border its values are preloaded, and fractional sides are truncated
            // by the int cast, so 2.7 becomes 2. With any other count, the preview is just built
            // from the current selections.
            if (barr.Length == 1)
            {
                border1.BorderBrush = barr[0].BorderBrush;
                cbBottom.SelectedIndex = (int)barr[0].BorderThickness.Bottom;
                cbLeft.SelectedIndex = (int)barr[0].BorderThickness.Left;
                cbRight.SelectedIndex = (int)barr[0].BorderThickness.Right;
                cbTop.SelectedIndex =  (int)barr[0].BorderThickness.Top;
                BrushIndex = barr[0].BrushIndex;
                // BrushIndex 1 checks radioButton2 and 2 checks radioButton3. Any other value
                // leaves all three cleared.
                clear();
                if (BrushIndex == 1) radioButton2.IsChecked = true;
                else if (BrushIndex == 2) radioButton3.IsChecked = true;
            }
            else cbLeft_SelectionChanged(null, null);
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and makes that call
            // return true.
            DialogResult = true;
        }

        private void cbLeft_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // All four boxes are read whatever box fired, so the handler also serves as a plain
            // refresh when called with nulls.
            if (isInit) return;
            double left =   cbLeft.SelectedIndex;
            double right = cbRight.SelectedIndex;
            double top = cbTop.SelectedIndex;
            double bottom = cbBottom.SelectedIndex;
            // Thickness takes left, top, right, bottom, so left 1, top 2, right 3, bottom 4 gives
            // new Thickness(1,2,3,4).
            border1.BorderThickness = new Thickness(left,top,right,bottom);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {

        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {

        }

        private void radioButton1_Checked(object sender, RoutedEventArgs e)
        {

        }


        private void radioButton1_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Each radio button's Tag holds its brush index as text; for example, Tag "2" gives
            // BrushIndex 2.
            BrushIndex=int.Parse ( rb.Tag as string);
            border1.BorderBrush = engine.getBrushByIndex(BrushIndex);
            cbLeft_SelectionChanged(null, null);
        }

        void setIndex(int index) {
            // All boxes change under isInit, so the preview is rebuilt once at the end instead of
            // once per box.
            isInit = true;
            foreach (UIElement item in canvas1.Children)
            {
                if (item is ComboBox)(item as ComboBox).SelectedIndex = index;
            }
            isInit = false;
            cbLeft_SelectionChanged(null, null);
        }
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            setIndex(0);
        }

        private void btnSingle_Click(object sender, RoutedEventArgs e)
        {
            setIndex(1);
        }
    }
}
