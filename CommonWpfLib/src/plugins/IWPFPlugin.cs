namespace CommonWpfLib.plugins
{
	/// <summary>
	/// Marker for the WPF plugins of this library (property editors).
	/// </summary>
	public interface IWPFPlugin
	{
	}
}
