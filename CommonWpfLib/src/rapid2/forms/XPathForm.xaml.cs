/*
 * Dialog window that passes an XPath anchor and cell details to and from the funcEdit1 editor, and
 * closes with a true result when its button is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.rapid;

namespace CommonWpfLib.rapid2.forms
{
	/// <summary>
	/// Interaction logic for XPathForm.xaml
	/// </summary>
	public partial class XPathForm : Window
	{
		public XPathForm()
		{
			this.InitializeComponent();
		}
		public string ParentalAnchor
		{
			get
			{
				return this.funcEdit1.RelativeXPath;
			}
			set
			{
				this.funcEdit1.RelativeXPath = value;
			}
		}
		public CellInfo CellInfo
		{
			get
			{
				return this.funcEdit1.CellInfo;
			}
			set
			{
				// The setter copies three fields into the editor instead of storing the object, so
				// the getter returns the editor's own CellInfo.
				this.funcEdit1.Text = value.xPath;
				this.funcEdit1.XPathFull = value.xPathFull;
				this.funcEdit1.Absolute = value.AbsolutePath;
			}
		}
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult closes a window opened with ShowDialog and makes that call
			// return true.
			base.DialogResult = true;
		}
	}
}
