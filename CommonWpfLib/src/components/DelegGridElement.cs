/*
 * Declares five void callback signatures, taking an element with two integers, one element,
 * nothing, a sender, or two objects.
 */
using System.Windows;

namespace CommonWpfLib.components	
{
	public delegate void DelegGridElement(UIElement ui, int r, int c);
	public delegate void DelegOneElement(UIElement ui);
	


		
	
	public delegate void IncrementFontSizeDelegate();
	public delegate void RefreshingSampleDelegate(object sender);
	public delegate void MyDel(object source, object origSource);
}
