/*
 * Plain holder for a title string, kept in a backing field.
 */
namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirAttribItem
  {
    string titleText;
    public string title { get { return titleText; } set { titleText = value; } }
  }
}
