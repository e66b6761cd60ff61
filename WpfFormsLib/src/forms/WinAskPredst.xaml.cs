using CommonLib;
using CommonWpfLib;
using System.Windows;
using System.Windows.Controls;

namespace WpfFormsLib.forms
{
	/// <summary>
	/// Логика взаимодействия для WinAskPredst.xaml, диалог который говорит кто подписывает
	/// </summary>
	public partial class WinAskPredst : Window
	{
		/// <summary>
		/// конструктор
		/// </summary>

		public WinAskPredst()
		{
			InitializeComponent();
	
		}

		/// <summary>
		/// нажатие кнопки ок
		/// </summary>
		public void pressOK()
		{
			// Closes the dialog the same way as the OK button, without a click.
			PanelOkCancel_OnOkClick(null);
		}
		private void PanelOkCancel_OnOkClick(object obj)
		{
			DialogResult = true;
		}
		/// <summary>
		/// инициализация окна, панель вместо панели
		/// </summary>
		/// <param name="fe"></param>
		public void initWithScroll(FrameworkElement fe)
		{
			// Replaces any earlier content of the scroll viewer with the given element.
			sv1.Content = fe;
		}
		/// <summary>
		/// установка доступности кнопки ок
		/// </summary>
		/// <param name="b">флаг доступности</param>
		/// 
		public void okButtEnab(bool b)
		{
			panel1.OkButtonEnable = b;
		}
		/// <summary>
		/// добавление элемента над панелью
		/// </summary>
		/// <param name="tb"></param>
		public void setText(TextBlock tb)
		{
			// Each call adds another element to gridUpper; earlier ones stay.
			gridUpper.Children.Add(tb);
		}


		
	}
}
