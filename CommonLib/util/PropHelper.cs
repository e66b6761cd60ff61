using System;
using System.Collections.Generic;
using System.Reflection;

namespace CommonLib.util
{
    public class PropHelper
    {
        /// <summary>
        /// Вызывает forEachNameValue(имя, значение) для каждого открытого читаемого свойства
        /// экземпляра obj (кроме индексаторов).
        /// </summary>
        public static void processProps(object obj, Action<string, object> forEachNameValue)
        {
            foreach (PropertyInfo pi in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pi.CanRead || pi.GetIndexParameters().Length > 0) continue;
                forEachNameValue(pi.Name, pi.GetValue(obj, null));
            }
        }

        /// <summary>
        /// Свойства интерфейса t вместе со свойствами всех унаследованных им интерфейсов.
        /// </summary>
        public static PropertyInfo[] GetAllPropsOfInterface(Type t)
        {
            List<PropertyInfo> res = new List<PropertyInfo>(t.GetProperties());
            foreach (Type i in t.GetInterfaces())
                res.AddRange(i.GetProperties());
            return res.ToArray();
        }

        /// <summary>
        /// Типизированное значение свойства name из текста val. Базовый класс типов свойств не
        /// знает и возвращает сам текст; наследники переопределяют преобразование.
        /// </summary>
        public virtual object getValueType(string name, string val)
        {
            return val;
        }
    }
}
