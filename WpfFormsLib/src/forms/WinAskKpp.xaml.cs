using CommonWpfLib;
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Imaging;

namespace WpfFormsLib.forms
{
	/// <summary>
	/// Логика взаимодействия для WinAskKpp.xaml, диалог выбора КПП для декларации по прибыли
	/// </summary>
	public partial class WinAskKpp : Window
	{
		/// <summary>
		/// конструктор
		/// </summary>

		public WinAskKpp()
		{
			InitializeComponent();
			engineLib.setIconAndBackground(this);
		}
		/// <summary>
		/// метод установки текста кнопок ontop и not
		/// </summary>
		/// <param name="s1">текст первой кнопки (ontop)</param>
		/// <param name="s2">текст второй кнопки (not ontop)</param>
		public void setText(string s1, string s2)
		{
			r1.Content = s1;
			r2.Content = s2;
		}
		private void PanelOkCancel_OnOkClick(object obj)
		{
			DialogResult = true;
		}

		public bool IsHead()
		{
			// Only an explicit check counts; an unset state (null) is treated as not head.
			return r1.IsChecked == true;
		}

		private void r1_Click(object sender, RoutedEventArgs e)
		{
			// Both radio buttons share this handler, so OK is enabled once either is chosen.
			panel1.OkButtonEnable = true;
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The window cannot close, even with Cancel, until a choice has enabled OK.
			if (!panel1.OkButtonEnable)
			{
				engineLib.tell("Необходимо выбрать КПП!");
				e.Cancel = true;
			}

		}
	}
}
