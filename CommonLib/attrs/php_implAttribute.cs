using System;

namespace CommonLib.attrs
{
    /// <summary>
    /// Метка класса формы (используется как [php_impl]).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class php_implAttribute : Attribute
    {
    }
}
