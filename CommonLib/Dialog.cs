using System.Windows.Forms;

namespace CommonLib
{
    public static class Dialog
    {
        /// <summary>
        /// Сообщение пользователю; isError выбирает заголовок и значок ошибки.
        /// </summary>
        public static void Tell(string msg, bool isError)
        {
            MessageBox.Show(msg, isError ? "Ошибка" : "Сообщение", MessageBoxButtons.OK,
                isError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }
}
