using System;

namespace CommonLib.util
{
    /// <summary>
    /// Метка класса формы с кодом формата (ATAG).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomFormatAttribute : Attribute
    {
        public string ATAG { get; set; }
    }
}
