using System.Windows.Input;

namespace WpfFormsLib.classes
{
    // класс с командами для применения в этой программе
    public class DataCommands1
    {
        static RoutedUICommand req;
        static RoutedUICommand reqHome;
        static RoutedUICommand reqEnd;
        /// <summary>
        /// Created once in the static constructor, so every window binds to the same command
        /// instances and handlers match by identity.
        /// </summary>
        static DataCommands1()
        {
            // The text and name are identical; the owner type lets WPF route the command.
            req = new RoutedUICommand("Req", "Req", typeof(DataCommands1));
            reqHome = new RoutedUICommand("ReqHome", "ReqHome", typeof(DataCommands1));
            reqEnd = new RoutedUICommand("ReqEnd", "ReqEnd", typeof(DataCommands1));
        }

        // специальная команда. если сработало, то отправляется запрос для текущего поля
        public static RoutedUICommand Req { get { return req; } }

        // специальная команда. если сработало, то отправляется запрос для текуще ячейки в гриде
        public static RoutedUICommand ReqHome { get { return reqHome; } }

        // специальная команда. если сработало, то отправляется запрос для текуще ячейки в гриде
        public static RoutedUICommand ReqEnd { get { return reqEnd; } }
    }
}
