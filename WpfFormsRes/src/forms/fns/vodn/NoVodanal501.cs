using System.Xml;
using WpfFormsLib.forms;

namespace WpfFormsRes.forms.fns.vodn
{
  /// <summary>
  /// The form version, the file prefix, the main node and the loading of its sections differ
  /// from generic_nbo.
  /// </summary>
  public class NoVodanal501 : generic_nbo
  {
    protected override string getVersForm()
    {
      return "5.01";
    }

    protected override string getFilePrefix()
    {
      return "NO_VODANAL";
    }

    protected override string getMainNodeName()
    {
      return "ВодНал";
    }

    /// <summary>
    /// The title through generic_nbo, then the blocks of the four sections, each cloned to the
    /// number saved.
    /// </summary>
    public override void xmlLoadFromDoc(XmlDocument s)
    {
      base.xmlLoadFromDoc(s);
      foreach (string tag in new[] { "СумНалПУ", "РасчНалЗабор", "РасчНалАкват", "РасчНалГидро" })
        xmlCreateMulty(s, "Файл/Документ/ВодНал/" + tag, tag, false);
    }
  }
}
