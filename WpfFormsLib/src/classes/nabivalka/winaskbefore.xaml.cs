/*
 * Dialog window that hosts an element supplied by the caller in grid1, lets the caller turn the OK
 * button on and off, and sets DialogResult to true on OK.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using CommonWpfLib.components;
    using System.Windows;
    using System.Windows.Controls;

    public partial class WinAskBefore : Window
    {
        public WinAskBefore(UIElement ui)
        {
            this.InitializeComponent();
            this.grid1.Children.Add(ui);
        }

        /// <summary>
        /// Returns the first child of grid1, which is where the constructor placed ui.
        /// </summary>
        public UIElement getResult() => 
            this.grid1.Children[0];

        private void PanelOkCancel_OnOkClick(object obj)
        {
            base.DialogResult = true;
        }

        public void setOkEnability(bool b)
        {
            this.panelOK.OkButtonEnable = b;
        }
    }
}
