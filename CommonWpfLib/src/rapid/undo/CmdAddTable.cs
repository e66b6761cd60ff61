/*
 * An ICommand whose constructor, execute and undo all have empty bodies, so running or undoing it
 * changes nothing.
 */
using System.Windows;
using System.Windows.Controls;
using CommonLib;
using CommonLib.util;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid.undo {
	public class CmdAddTable:ICommand{
        public CmdAddTable() {
        }
        public void execute() {
        }

        public void undo() {
        }
    }
}
