using System;

namespace CommonLib.util.check
{
    /// <summary>
    /// Элемент ввода с проверкой: значение текстом, признак обязательности, проверка и
    /// событие изменения.
    /// </summary>
    public interface ICheckPlugin
    {
        string getValue();
        void setValue(object o);
        bool Req { get; set; }
        event Action<ICheckPlugin> OnChange;
        /// <summary>
        /// Текст ошибки или null, если значение верно.
        /// </summary>
        string check();
    }
}
