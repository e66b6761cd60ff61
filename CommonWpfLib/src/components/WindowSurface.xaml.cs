/*
 * A user control whose XAML children go into an inner content host through SurfaceContent, and
 * which raises OnOkButtPress when its button is clicked. Subscribers are kept in the delegate ck,
 * which add and remove update without a lock.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.components {
    /// <summary>
    /// Логика взаимодействия для WindowSurface.xaml
    /// </summary>
    [System.Windows.Markup.ContentProperty("SurfaceContent")]
    public partial class WindowSurface : UserControl {
        public WindowSurface() {
            InitializeComponent();
        }

        /// <summary>
        /// This is the property named by ContentProperty, so markup placed inside WindowSurface
        /// lands in surfaceContent.
        /// </summary>
        public object SurfaceContent {
            get { return surfaceContent.Content; }
            set { surfaceContent.Content = value; }
        }

        private Action ck = null;
        public event Action OnOkButtPress {
            // Retries until ck still holds the delegate read before combining, so concurrent adds
            // or removes are not lost. Each pass builds the combined delegate from the latest
            // value.
            add {
                Action onInfoChange = ck;
                Action newInfoChange;
                do
                {
                    newInfoChange = onInfoChange;
                    Action infoC = (Action)Delegate.Combine(newInfoChange, value);
                    onInfoChange = System.Threading.Interlocked.
                        CompareExchange(ref ck, infoC, newInfoChange);
                }
                while (onInfoChange != newInfoChange);

            }
            // Same retry loop using Delegate.Remove; removing a handler that was never added
            // leaves ck unchanged.
            remove {
                Action onInfoChange = ck;
                Action newInfoChange;
                do
                {
                    newInfoChange = onInfoChange;
                    Action infoC = (Action)Delegate.Remove(newInfoChange, value);
                    onInfoChange = System.Threading.Interlocked.
                        CompareExchange(ref ck, infoC, newInfoChange);
                }
                while (onInfoChange != newInfoChange);

            }
        
        }

        /// <summary>
        /// Calls every subscriber in the order they subscribed; nothing happens when none are
        /// attached.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e) {
            if(ck != null)
                ck();
        }
    }
}
