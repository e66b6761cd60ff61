/*
 * Per-page settings: the IsHorisontal flag and the XPath selecting nodes the page repeats for.
 */
namespace CommonWpfLib.rapid
{
    public class PageInfo
    {
        bool hv;

        public bool IsHorisontal { get { return hv; } set { hv = value; } }
        string hw; public string RelativeXPath { get { return hw; } set { hw = value; } }
    }
}
