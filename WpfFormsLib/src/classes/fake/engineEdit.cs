/*
 * Registry that finds by reflection every type in this assembly implementing a given interface,
 * and recreates blocks from their class names. loadTypes must run before getIFake or
 * loadTabToStack, because the list is null until then. loadTabToStack uses the registry to rebuild
 * blocks saved by writeXml.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using WpfFormsLib.classes.fake.boxes;
using System.Xml;
using System.Windows.Controls;
using System.Windows;
using WpfFormsLib.classes;
using WpfFormsLib.classes.fake;

namespace WpfFormsLib.classes.fake
{
    public static class engineEdit
    {
        static List<Type> listTypeIFakes = null;
        public static List<Type> getIFakeTypes()
        {
            return listTypeIFakes;
        }

        /// <summary>
        /// The first registered type whose simple name matches wins, and it needs a public
        /// parameterless constructor; an unknown name throws.
        /// </summary>
        public static IFake getIFake(string name)
        {
            foreach (Type ty1 in listTypeIFakes)
            {
                if (ty1.Name == name)
                {
                    IFake if1 = (IFake)Activator.CreateInstance(ty1);
                    return if1;
                }
            }
            throw new Exception("неизвестный тип: " + name);
        }

        public const String STYLE_WIDE_FULL = "wide_full";
        public static void loadTypes(Type intType)
        {
            String ss1 = intType.Name;
            Assembly asm = Assembly.GetExecutingAssembly();
            Type[] tt1 = asm.GetTypes();
            listTypeIFakes = new List<Type>();
            foreach (Type ty1 in tt1)
            {
                // Matches by interface name, not by type identity.
                if (ty1.GetInterface(ss1) != null)
                {
                    listTypeIFakes.Add(ty1);
                }
            }
        }

        /// <summary>
        /// Every child node of nodeTab must be an element named after a registered type.
        /// </summary>
        public static void loadTabToStack(XmlNode nodeTab, StackPanel stack)
        {
            IFake fake;
            foreach (XmlNode xn1 in nodeTab.ChildNodes)
            {
                fake = engineEdit.getIFake(xn1.Name);
                fake.initFromXml(xn1);
                stack.Children.Add(fake as UIElement);
            }
        }
    }
}
