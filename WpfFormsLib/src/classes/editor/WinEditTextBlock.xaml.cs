/*
 * Dialog that edits the inline content of a TextBlockFake in panel1. The panel is filled from the
 * object when the window loads, and only OK writes the edited inlines back before setting
 * DialogResult to true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommonWpfLib.components;
using WpfFormsEditor.classes;
using WpfFormsEditor.compo;

namespace WpfFormsLib.classes.editor
{
    /// <summary>
    /// Interaction logic for WinEditTextBlock.xaml
    /// </summary>
    public partial class WinEditTextBlock : Window
    {
        TextBlockFake tbf;
        public WinEditTextBlock(TextBlockFake tbf1)
        {
            InitializeComponent();
            tbf = tbf1;
            panel1.IsSimpleMode = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            panel1.init(tbf);
        }

        private void PanelOkCancel_OnOkClick(object obj)
        {
            panel1.setNewInlines(tbf);
            this.DialogResult = true;
        }

        private void panel1_OnKeyDown(object arg1, KeyEventArgs arg2)
        {
          
        }
    }
}
