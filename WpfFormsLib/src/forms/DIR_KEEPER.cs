using System.Collections.Generic;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.classes.procInfos;

namespace WpfFormsLib.forms
{
	/// <summary>
	/// Tag of a directory item in WinAllForms: the directory and the forms of its catalogue.
	/// </summary>
	public class DIR_KEEPER
	{
		public DirGeneric Dir { get; set; }
		public List<ProcInfo> ProcInfoList { get; set; }
	}
}
