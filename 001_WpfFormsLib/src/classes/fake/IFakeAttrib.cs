namespace WpfFormsLib.classes.fake
{
	/// <summary>
	/// A template node that becomes a field or a text block; its properties are written as the
	/// node's attributes.
	/// </summary>
	public interface IFakeAttrib : IFake
	{
		bool IsInnerText { get; set; }
		string StyleName { get; set; }
	}

	/// <summary>
	/// Button that fills a repeating panel.
	/// </summary>
	public interface IMulpanelButton
	{
	}
}
