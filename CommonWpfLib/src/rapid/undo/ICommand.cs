/*
 * Internal command contract with paired execute and undo operations.
 */
using CommonWpfLib.rapid;


namespace CommonWpfLib.rapid.undo
{
    internal interface ICommand
    {
        void execute();
        void undo();
    }
}
