/*
 * A user control with OK and Cancel buttons. It exposes whether Cancel is visible, whether OK is
 * enabled and whether OK is the default button, and raises OnOkClick with the clicked button as
 * argument. Subscribers live in ch, which add and remove update with a lock-free compare-and-swap
 * loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.components
{
    /// <summary>
    /// Логика взаимодействия для PanelOkCancel.xaml
    /// </summary>
    public partial class PanelOkCancel : UserControl
    {
        public PanelOkCancel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hiding uses Collapsed, so the button gives up its layout space. The getter reports true
        /// only for Visible, so a Hidden button also reads as false.
        /// </summary>
        public bool CancelBtnVisible
        {
            get { return btnCancel.Visibility == System.Windows.Visibility.Visible; }
            set
            {
                bool b = value;
                if (b) btnCancel.Visibility = System.Windows.Visibility.Visible;
                else
                    btnCancel.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public bool OkButtonEnable {
            get { return btnOk.IsEnabled; }
            set { btnOk.IsEnabled = value; }
        }
       

        private Action<object> ch = null;
        public event Action<object> OnOkClick {
            // Loops until ch is unchanged between the read and CompareExchange, so racing
            // subscriptions do not overwrite each other.
            add {
                Action<object> onInfoChange = ch;
                Action<object> newInfoChange;
                do
                {
                    newInfoChange = onInfoChange;
                    Action<object> infoC = (Action<object>)Delegate.Combine(newInfoChange, value);
                    onInfoChange = System.Threading.Interlocked.
                        CompareExchange(ref ch, infoC, newInfoChange);
                }
                while (onInfoChange != newInfoChange);

            }
            // Same loop using Delegate.Remove; removing a handler that was never added leaves ch
            // as it was.
            remove {
                Action<object> onInfoChange = ch;
                Action<object> newInfoChange;
                do
                {
                    newInfoChange = onInfoChange;
                    Action<object> infoC = (Action<object>)Delegate.Remove(newInfoChange, value);
                    onInfoChange = System.Threading.Interlocked.
                        CompareExchange(ref ch, infoC, newInfoChange);
                }
                while (onInfoChange != newInfoChange);

            }
        
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The sender passed on to subscribers is the OK button itself.
            if (ch != null)
                ch(sender);
        }

        private bool nodef = false;

        /// <summary>
        /// True stops OK from being the button that Enter triggers; the setter keeps
        /// btnOk.IsDefault as its inverse.
        /// </summary>
        public bool IsOkNotDefault {
            get { return nodef; }
            set { 
                nodef = value;
                btnOk.IsDefault = !nodef;
            }
        }



    }
}
