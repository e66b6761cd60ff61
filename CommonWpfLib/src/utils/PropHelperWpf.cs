/*
 * Turns a property's name and string value into a typed object for the PropHelper base class.
 * Width becomes a double, HorizontalAlignment goes through CommonHelper, and Text and TagName stay
 * strings. Any other name throws.
 */
using System.Windows;
using CommonLib.util;

namespace CommonWpfLib.utils {

    public class PropHelperWpf : PropHelper {

        public override object getValueType(string name, string val) {
            object v = null;
            switch (name) {
                // double.Parse uses the current culture, so the decimal separator depends on the
                // system settings.
                case "Width": v = double.Parse(val); break;
                case "HorizontalAlignment": v = CommonHelper.horizontalAlignmentParse(val); break;
                case "Text": v = val; break;
                case "TagName": v = val; break;
                
                default:
                    throw new System.Exception("неизвестное свойство: " + name);                                                    
            }
            return v;
        }
    }
}
