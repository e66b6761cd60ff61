/*
 * Shows a local HTML file in a Windows Forms WebBrowser hosted through wHost1, with one button for
 * print preview and one for closing.
 */
using System.Windows; 
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System;
using System.Xml.Xsl;
using CommonLib;
using System.Windows.Controls;
namespace CommonWpfLib.forms
{
	/// <summary>
	/// Логика взаимодействия для FormShowHtml.xaml
	/// </summary>
	public partial class FormShowHtml : Window
	{
		System.Windows.Forms.WebBrowser webWinForms
		= new System.Windows.Forms.WebBrowser();
		public FormShowHtml(string htmlFilename)
		{
			this.InitializeComponent();
			wHost1.Child = webWinForms;
			webWinForms.Navigate(new Uri(string.Format("file:///{0}", htmlFilename)));
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			webWinForms.ShowPrintPreviewDialog();
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
		  Close();
		}
	}
}
