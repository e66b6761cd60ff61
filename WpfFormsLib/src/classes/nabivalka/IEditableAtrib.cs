/*
 * Extends the attribute contract with value clearing, an emptiness check, and a PanelMul parent
 * list that is set and read back.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WpfFormsLib.classes.nabivalka {
    public interface IEditableAtrib : ITagableAttrib
    {
        void clearValue();
        bool IsEmpty { get; }
        void setParentsList(List<PanelMul> list);
        List<PanelMul> getParentsList();
    }
}
