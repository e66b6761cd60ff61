/*
 * Declares the shared contracts for form elements. IElement carries identity, tag name, a
 * reference and the required, pass and invisible flags. ITagablePanel and ITagableAttrib both
 * extend IElement, so code that needs only those members can treat panels and attributes alike.
 * ITagableAttrib also brings in every ICheckAttrib property and adds text retrieval, a
 * string-returning check and highlighting.
 */
using System.Windows;

namespace WpfFormsLib.classes
{
    /// <summary>
    /// none is the first member and so has value zero, which makes it the value of default(PerCat)
    /// and of any unset PerCat field.
    /// </summary>
    public enum PerCat {
        none,
        year,
        yearHalf,
        kvartal,
        month,
        decade,
        week
    }

    public interface ICheckAttrib {
        string Formula { get; set; }
        string CalcMember { get; set; }
        string RowNodeName { get; set; }
        string pattern { get; set; }
        string LblName { get; set; }
        string StyleName { get; set; }
        string RefText { get; set; }
        string Descr { get; set; }
        bool IsInnerText { get; set; }
        bool FullCell { get; set; }
        bool IsDup { get; set; }
        string restr { get; set; }
        bool AC { get; set; }
        bool CanAC { get; set; }
        string ValueDefault { get; set; }
        string RefErrTxt { get; set; }
        string RefErrKod { get; set; }
        string RefErrDescr { get; set; }
        string regExpInfo { get; set; }
    }


    public interface IElement {
        string Id { get; set; }
        string TagName { get; set; }
        bool Required { get; set; }
        bool Pass { get; set; }
        bool Invisible { get; set; }
        string Ref { get; set; }
    }


    public interface ITagablePanel : IElement {
        string StyleName { get; set; }
        string ZIndex { get; set; }
        string XsdPath { get; set; }
        Thickness Margin1 { get; set; }
        Thickness Margin2 { get; set; }
        bool Bordered { get; set; }
        bool Excluded { get; set; }
        string NameRef { get; set; }
        string NumLblName { get; set; }
        string NumPrefix { get; set; }
        string AutoCloneId { get; set; }
        bool IsClonable { get; set; }
        bool IsSelectable { get; set; }
        bool IsWhiteAlways { get; set; }
        bool IsMainPanel { get; set; }
        bool IsDeletable { get; set; }
        bool PassHalf { get; set; }
        string PartName { get; set; }
        bool IsExcludable { get; set; }
    }


    public interface ITagableAttrib : IElement, ICheckAttrib {
        string getText();
        string check();
        /// <summary>
        /// IFake declares the same light(bool) signature, so a class implementing both interfaces
        /// satisfies both with one method.
        /// </summary>
        void light(bool en);
    }
}
