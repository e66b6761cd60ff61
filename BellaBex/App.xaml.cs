using System.Windows;

namespace BellaBex
{
	/// <summary>
	/// The application exists before anything touches engineLib, so its start-up errors are shown
	/// over the main window.
	/// </summary>
	public partial class App : Application
	{
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);
			var w = new MainWindow();
			MainWindow = w;
			w.Show();
			w.start();
		}
	}
}
