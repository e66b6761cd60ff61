using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace CommonWpfLib.forms
{
	/// <summary>
	/// Message window with a round picture place to the left of the text and an OK button.
	/// </summary>
	public class MessageBox1 : Window
	{
		Border ellipse = new Border() { Width = 32, Height = 32, CornerRadius = new CornerRadius(16), Margin = new Thickness(8), VerticalAlignment = VerticalAlignment.Top, Background = Brushes.WhiteSmoke };

		public MessageBox1(string text, string title)
		{
			Title = title;
			SizeToContent = SizeToContent.WidthAndHeight;
			MaxWidth = 800;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
			ShowInTaskbar = false;
			var ok = new Button() { Content = "OK", MinWidth = 75, Margin = new Thickness(8), IsDefault = true, IsCancel = true, HorizontalAlignment = HorizontalAlignment.Right };
			ok.Click += (s, e) => Close();
			var dp = new DockPanel();
			DockPanel.SetDock(ok, Dock.Bottom);
			DockPanel.SetDock(ellipse, Dock.Left);
			dp.Children.Add(ok);
			dp.Children.Add(ellipse);
			dp.Children.Add(new TextBox() { Text = text, IsReadOnly = true, BorderThickness = new Thickness(0), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(8), VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
			Content = dp;
		}

		/// <summary>
		/// Puts the picture into the round place beside the text.
		/// </summary>
		public void setEllipse(Image img)
		{
			img.HorizontalAlignment = HorizontalAlignment.Center;
			img.VerticalAlignment = VerticalAlignment.Center;
			ellipse.Child = img;
		}

		/// <summary>
		/// Shows the text without waiting and closes the window after the given seconds.
		/// </summary>
		public static void Show(string text, double seconds)
		{
			var w = new MessageBox1(text, "Сообщение");
			var timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(seconds) };
			timer.Tick += (s, e) => { timer.Stop(); w.Close(); };
			w.Closed += (s, e) => timer.Stop();
			w.Show();
			timer.Start();
		}
	}
}
