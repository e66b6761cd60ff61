namespace WpfFormsLib.classes.fake
{
	/// <summary>
	/// A template node that becomes a field or a text block; its properties (IsInnerText,
	/// StyleName... of ICheckAttrib) are written as the node's attributes.
	/// </summary>
	public interface IFakeAttrib : IFake, ICheckAttrib
	{
	}

	/// <summary>
	/// Button that fills a repeating panel.
	/// </summary>
	public interface IMulpanelButton
	{
	}
}
