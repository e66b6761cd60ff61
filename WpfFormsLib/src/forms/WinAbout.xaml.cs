using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using CommonLib;
using CommonWpfLib.utils;
using RennefenLib;

namespace WpfFormsLib.forms {
/// <summary> Interaction logic for WinAbout.xaml </summary>
public partial class WinAbout : Window {
    public WinAbout() {
        InitializeComponent();
    }

    public void init(string ver) {
        try {
            engineLib.setIconAndBackground(this);
            tb1.Text = AssemblyCopyright;
            tbProd.Text = engineLib.getProgName() +
                          " версия " + ver;
            string s = getUrl();
            if (File.Exists(s) == false) {
                web1.NavigateToString(string.Format("<html><h3 style='color:red;' >file not found: {0}</h3></html>", s));
                }
            else web1.Source = new Uri(s);
        }
        catch (Exception ex) {
            web1.NavigateToString(string.Format("<html><body>{0}</body></html>",ex.ToString()));
        }
    }

    private string getUrl() {
        string progFolder = engineLib.getFull_CU_pathOnly();
        string html = Path.Combine(progFolder, "html");
        string url = Path.Combine(html, "cu_about.htm");
        return url;
    }

    public string AssemblyCopyright {
        get {
            // Get all Copyright attributes on this assembly
            Assembly assembly1 = Assembly.GetExecutingAssembly();
            object[] attributes  = assembly1.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attributes.Length == 0) {
                return "";
            }// Return the information in the first attribute
            return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
    }
		private void Button_Click(object sender, RoutedEventArgs e) {
            CommonHelper.showXaml(this);
		}
		
		
	private void Button_Click_1(object sender, RoutedEventArgs e) {
	}
	
    private void PanelOkCancel_OnOkClick(object obj) {
        // Setting DialogResult closes a window opened with ShowDialog and makes that call return
        // true.
        DialogResult = true;
    }
		
}
}
