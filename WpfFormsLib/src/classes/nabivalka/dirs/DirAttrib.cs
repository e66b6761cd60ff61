/*
 * Marks a property for DirGeneric's panel building, giving its display title and an optional check
 * plugin type; the title-only constructor leaves the type null.
 */
using System;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirAttrib : Attribute
  {
    public DirAttrib(Type pl1, string title1) { pl = pl1; title = title1; }
    public DirAttrib(string title1) : this(null, title1) { }

    Type plType;
    public Type pl { get { return plType; } set { plType = value; } }

    string titleText;
    public string title { get { return titleText; } set { titleText = value; } }

  }
}
