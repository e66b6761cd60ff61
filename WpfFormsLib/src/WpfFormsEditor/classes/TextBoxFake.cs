/*
 * Marks a text-box field in the designer; its runtime element is built by the form processor's
 * getTextBox.
 */
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.forms;
using WpfFormsLib.classes;
using CommonLib.util;

namespace WpfFormsEditor.classes {
	public class TextBoxFake: AttribFakeGeneric {
		protected override FrameworkElement getElem(FormProcGeneric proc) {
			return proc.getTextBox(this);
		}
	}
}
