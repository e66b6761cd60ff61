using System.Windows;
using System.Windows.Controls;

namespace WpfFormsLib.uc
{
	/// <summary>
	/// Header line with the title of the open form.
	/// </summary>
	public class PanelTextHeader : UserControl
	{
		TextBlock tb = new TextBlock() { FontWeight = FontWeights.Bold, Margin = new Thickness(4), TextTrimming = TextTrimming.CharacterEllipsis };

		public PanelTextHeader()
		{
			Content = tb;
		}

		public string Title
		{
			get { return tb.Text; }
			set { tb.Text = value; tb.ToolTip = value; }
		}
	}
}
