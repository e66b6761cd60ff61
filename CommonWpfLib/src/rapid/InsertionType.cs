/*
 * Selects an insertion position: None, After or Before.
 */
namespace CommonWpfLib.rapid
{
    public enum InsertionType { None, After, Before }
}
