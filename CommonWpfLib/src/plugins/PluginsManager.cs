/*
 * Finds each type in the assembly holding this class that implements an interface named
 * IPropEditor, creates one instance of each and registers it under its name property.
 * getPropEditor then looks editors up by property name, returning null for unknown names.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace CommonWpfLib.plugins
{
    /// <summary>
    /// менеджер плагинов
    /// </summary>
    public class PluginsManager
    {
        Dictionary<string, IPropEditor> propsEditorMap = new Dictionary<string, IPropEditor>();

        Type[] types=null;

        public PluginsManager()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            types = asm.GetTypes();
            
            foreach (var type in types)
            {
                // GetInterface matches the simple name case-sensitively, and
                // Activator.CreateInstance needs a parameterless constructor. An editor with a
                // blank name, such as PropEditGeneric, is created but not registered, and two
                // editors with the same name make Dictionary.Add throw.
                Type IPropEditorInterface = type.GetInterface("IPropEditor", false);
                if (IPropEditorInterface != null)
                {
                    IPropEditor obj = (IPropEditor)Activator.CreateInstance(type);
                    if(!string.IsNullOrWhiteSpace(obj.name))
                        propsEditorMap.Add(obj.name, obj);
                }
            }
        }

        /// <summary>
        /// получить плагина-редактора для свойства
        /// </summary>
        /// <param name="name">название свойства</param>
        /// <returns></returns>
        public IPropEditor getPropEditor(string name)
        {
            if (propsEditorMap.ContainsKey(name))
                return propsEditorMap[name];
            else
                return null;
        }

        /// <summary>
        /// получить список типов
        /// </summary>
        /// <returns></returns>
        public List<string> getTypesNames()
        {
            // Lists each type of the assembly as "Name  |  FullName", e.g. "PropEditWidth  |
            // CommonWpfLib.plugins.PropEditWidth", and sorts the list. A count line is then put
            // first, so the count stays outside the sort.
            List<string> sl = new List<string>();
            foreach (Type type in types)
            {
                sl.Add(type.Name + "  |  " + type.ToString());

            }
            sl.Sort();
            int sCount=sl.Count;
            sl.Insert(0, "количество: " + sCount.ToString());
            return sl;
        }
    }
}
