/*
 * Enumerates four directions: Left, Righ, Up and Down.
 */
using CommonWpfLib.rapid;
using System.Windows;
using System.Windows.Controls;

namespace CommonWpfLib.rapid2
{
    public enum Direction  {  Left, Righ, Up, Down }
}
