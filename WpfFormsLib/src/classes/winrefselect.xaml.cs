/*
 * Dialog for picking a reference value. The main constructor shows the given values in a caption
 * and hosts a PanelReference in scroll1. OK stays disabled until a row click passes a non-blank
 * value. A double-click or OK sets DialogResult to true, which closes a modal dialog; the caller
 * then reads the choice from the panel through getVal or getAllVal.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfFormsLib.uc;
using WpfFormsLib.classes;
using CommonWpfLib.components.gridsort;
using CommonLib;


namespace WpfFormsLib.classes
{
    public partial class WinRefSelect
    {
        private string res = null;
        private PanelReference panRef;
        private GridSort g;
        public WinRefSelect()
        {
            InitializeComponent();
            engineLib.setIconAndBackground(this);
        }
        public WinRefSelect(ICheckAttrib cbr, string[] s)
            : this()
        {
            tbInfo.Visibility = Visibility.Collapsed;
            // A null array gives a caption with an empty list.
            tbName.Text = "ваш реф: " + (s == null ? "" : string.Join(", ", s));
            panRef = new PanelReference(s);
            panRef.MouseDoubleClick += panRef_MouseDoubleClick;
            panRef.OnRowClick += panRef_OnRowClick;
            scroll1.Child = panRef;
            panelOK.OkButtonEnable = false;
        }

        private void panRef_MouseDoubleClick(int obj)
        {
            DialogResult = true;
        }

        private void panRef_OnRowClick(string obj)
        {
            panelOK.OkButtonEnable = !string.IsNullOrWhiteSpace(obj);
        }

        private void setError(string s)
        {
            scroll1.Child = new TextBlock { Text = s, Foreground = Brushes.Red };
        }
        /// <summary>
        /// Clears the previous choice first, so a row with no column-0 cell leaves OK disabled.
        /// Otherwise it takes the text of the first TextBlock in that cell's panel.
        /// </summary>
        private void g_OnRowClick(int obj)
        {
            res = null;
            panelOK.OkButtonEnable = false;
            var l1 = g.getElemsFromRow(obj);
            foreach (var b in l1)
            {
                if (Grid.GetColumn(b) == 0)
                {
                    var l2 = b.Child as Panel;
                    var txt = l2.Children[0] as TextBlock;
                    string s = txt.Text;
                    res = s;
                    panelOK.OkButtonEnable = true;
                    break;
                }
            }
        }

        /// <summary>
        /// panRef is set only by the two-argument constructor, so these getters depend on it.
        /// </summary>
        public string[] getAllVal()
        {
            return panRef.getAllVAl();
        }

        public string getVal()
        {
            return panRef.getRes();
        }

        private void PanelOkCancel_OnOkClick(object obj)
        {
            DialogResult = true;
        }
    }
}
