using System.Windows;

namespace WpfFormsLib.templ
{
	/// <summary>
	/// Element that holds a template part of a form; FormProcGeneric.getTemplateById finds it among
	/// the parents of a panel.
	/// </summary>
	public class TemplEngine : FrameworkElement
	{
	}

	/// <summary>
	/// Template of the taxpayer block (СвНП) of FNS forms.
	/// </summary>
	public class TemplSvNp : TemplEngine
	{
	}
}
