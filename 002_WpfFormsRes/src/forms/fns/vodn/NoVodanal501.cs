using WpfFormsLib.forms;

namespace WpfFormsRes.forms.fns.vodn
{
  /// <summary>
  /// Only the form version, the file prefix and the main node differ from generic_nbo.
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
  }
}
