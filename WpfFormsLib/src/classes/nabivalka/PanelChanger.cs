/*
 * A Border whose background marks whether its content is editable: white when Edit is set to true
 * and gray when it is set to false.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class PanelChanger : Border
    {
        private Brush bEdit = Brushes.White;
        private Brush bNonEdit = Brushes.Gray;
        private bool edit = true;

        public bool Edit
        {
            get => 
                this.edit;
            set
            {
                this.edit = value;
                if (this.edit)
                {
                    base.Background = this.bEdit;
                }
                else
                {
                    base.Background = this.bNonEdit;
                }
            }
        }

        /// <summary>
        /// Until Edit is first assigned, the panel stays wheat-coloured, because the edit field
        /// starts as true without touching the background.
        /// </summary>
        public PanelChanger()
        {
            base.Background = Brushes.Wheat;
        }
    }
}
