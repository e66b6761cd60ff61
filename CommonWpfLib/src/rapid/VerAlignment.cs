/*
 * Vertical alignment choice among Top, Center and Bottom.
 */
namespace CommonWpfLib.rapid
{
    public enum VerAlignment { Top, Center, Bottom }
}
