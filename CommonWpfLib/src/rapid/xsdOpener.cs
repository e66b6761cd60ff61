/*
 * Opens the shared XSD tree form from VisEngine as a modal dialog for choosing a path and returns
 * the choice. getNode copies the absolute flag, the ignore-equal-paths flag, attribute permission
 * and the starting relative path onto that form, and opens the tree at the path when it is not
 * blank. As the form is shared, these settings are rewritten on every call. OK returns FullPathEx
 * and takes back the form's absolute flag; cancel or a missing form returns null.
 */
using System.Windows.Forms;
using CommonLib;

using CommonLib.util;
using CommonWpfLib.rapid.forms;
using CommonWpfLib.utils;
using CommonWpfLib.sps;
namespace CommonWpfLib.rapid {
    /// <summary>
    /// Презназначен для выбора xPath в XSDTreeView
    /// </summary>
	public class XsdOpener {
        public XsdOpener() {
            IsIgnorePathsEqual = false;
        }
        public bool IsIgnorePathsEqual { get; set; }

        public bool IsAbsolute { get; set; }

        public string getNode(string relativePath, bool isAllowAttributes) {
            if (VisEngine.xsdForm == null) {
                DialogWpf.Tell("Форма VisEngine.xsdForm не инициализирована, задайте XSD-схему!");
                return null;
            }
            
            XsdTreeFormWpf frm = VisEngine.xsdForm;
            
            frm.IsAbsolute = this.IsAbsolute;
            frm.IsIgnorePathsEqual = this.IsIgnorePathsEqual;
            frm.AllowAttributeSelection = isAllowAttributes;
            
            frm.RelativeXPath = relativePath;
            
            if (!string.IsNullOrWhiteSpace(relativePath)) frm.openToNode(relativePath);
            
            if (((Form)frm).ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                IsAbsolute = frm.IsAbsolute;
                return frm.FullPathEx;
            }

            else
                return null;
        }
	}
}
