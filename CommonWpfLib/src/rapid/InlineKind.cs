/*
 * Distinguishes no inline, a Run inline or a LineBreak inline.
 */
namespace CommonWpfLib.rapid
{
    public enum InlineKind { None, Run, LineBreak }
}
