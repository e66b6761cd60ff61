/*
 * Callback signature receiving one BorderSps instance and returning nothing.
 */
namespace CommonWpfLib.sps.items
{
	public delegate void DelegSelBorders(BorderSps bSps);
}
