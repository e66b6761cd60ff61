/*
 * A user control that shows one child of grid1 at a time, switched by radio buttons in stack1 that
 * act as tabs. addElement adds a collapsed child plus its button, then checks that button, so the
 * newest child is the one shown. The Checked handler collapses every child and reveals the one
 * stored in the button's Tag. Two buttons scroll the tab strip left and right.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.components
{
    /// <summary>
    /// Логика взаимодействия для TabOneline.xaml
    /// </summary>
    public partial class TabOneline : UserControl
    {
       
        public TabOneline()
        {
            InitializeComponent();
        }

        public void addElement(FrameworkElement fe) { 
            
            fe.Visibility = Visibility.Collapsed;
            grid1.Children.Add(fe);

            RadioButton rb = addButt(fe);
            // Checking fires b_Checked, which makes this element the visible one. The radio
            // buttons share a parent, so checking one unchecks the others.
            rb.IsChecked = true;
        }

        private RadioButton addButt(FrameworkElement fe)
        {
            // FindResource throws when no "radio" template can be found.
            ControlTemplate ctmpl = (ControlTemplate)FindResource("radio");
            RadioButton rbut = new RadioButton();
            rbut.Template = ctmpl;

            rbut.Checked += new RoutedEventHandler(b_Checked);
            rbut.Tag = fe;
            // Numbered from the buttons already present, so the first tab reads "tab 1".
            rbut.Content = "tab " +( stack1.Children.Count+1).ToString() ;
            stack1.Children.Add(rbut);

            return rbut;

        }

        void b_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            FrameworkElement fe = rb.Tag as FrameworkElement;
            hideAll();

            fe.Visibility = Visibility.Visible;
        }

        private void hideAll()
        {
            // Every child of grid1 must be a FrameworkElement for this cast to work.
            foreach (object o in grid1.Children)
                (o as FrameworkElement).Visibility = Visibility.Collapsed;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            scroll1.LineRight();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            scroll1.LineLeft();
        }



        
    }
}
