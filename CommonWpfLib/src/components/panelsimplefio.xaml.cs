/*
 * A user control with three text fields, fam, ima and otch, that reads and writes them as a fio
 * element with f, i and o children. writeXml produces the shape init expects when given that fio
 * node, so the two round-trip. Gap sets one spacing value for all six of its elements.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace CommonWpfLib.components
{
    /// <summary>
    /// Логика взаимодействия для PanelSimpleFio.xaml
    /// </summary>
    public partial class PanelSimpleFio : UserControl
    {
        public const string TAG_FIO = "fio";

        public PanelSimpleFio()
        {
            InitializeComponent();
        }

        private double gap;

        public double Gap
        {
            get { return gap; }
            set
            {
                gap = value;
                setMarg();
            }
        }

        
        /// <summary>
        /// Applies gap as the left and bottom margin of all six elements; Gap 5 gives Thickness(5,
        /// 0, 0, 5), with top and right left at 0.
        /// </summary>
        void setMarg() {
            double h = gap;
         FrameworkElement[] fes = new FrameworkElement[] { 
            tbFam, tbIma, tbOtch, 
            fam, ima, otch };
         for (int i = 0; i < fes.Length; i++)
         {
             fes[i].Margin = new Thickness(h, 0,0, h);
         }
       
        
        }

      
        /// <summary>
        /// A null node leaves the fields untouched. A node missing f, i or o makes SelectSingleNode
        /// return null, and reading InnerText then throws.
        /// </summary>
        public void init(XmlNode item)
        {
            if (item == null) return;
            fam.Text = item.SelectSingleNode("f").InnerText;
            ima.Text = item.SelectSingleNode("i").InnerText;
            otch.Text = item.SelectSingleNode("o").InnerText;

        }

        /// <summary>
        /// Writes
        /// &lt;fio&gt;&lt;f&gt;…&lt;/f&gt;&lt;i&gt;…&lt;/i&gt;&lt;o&gt;…&lt;/o&gt;&lt;/fio&gt; at
        /// the writer's current position; the caller owns the surrounding document and closes it.
        /// </summary>
        public void writeXml(XmlTextWriter w)
        {
            w.WriteStartElement(TAG_FIO);

            w.WriteStartElement("f");
            w.WriteString(fam.Text);
            w.WriteEndElement();

            w.WriteStartElement("i");
            w.WriteString(ima.Text);
            w.WriteEndElement();

            w.WriteStartElement("o");
            w.WriteString(otch.Text);
            w.WriteEndElement();

            w.WriteEndElement();
        }

        public string Fam
        {
            get { return fam.Text; }
            set { fam.Text = value; }
        }

        public string Ima
        {
            get { return ima.Text; }
            set { ima.Text = value; }
        }
        public string Otch
        {
            get { return otch.Text; }
            set { otch.Text = value; }
        }
    }
}
