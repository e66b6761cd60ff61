/*
 * Declares a public class with no members, so instances carry no state or behaviour.
 */
using System.Security.Permissions;
using System.Windows.Forms;
using CommonLib;
using System.Windows.Controls;
using CommonWpfLib.rapid;
using CommonLib.sps;
using CommonWpfLib.utils;
using System.Windows;
using CommonWpfLib.sps.items;
using CommonWpfLib.components;

namespace CommonWpfLib.sps {
	public class SpsParserGeneric2 {
	}
}
