using System.Windows;

namespace WpfFormsLib.templ
{
	/// <summary>
	/// Type of the template part of a form that FormProcGeneric.getTemplateById looks for among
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
