using System;
using System.Collections.Generic;
using System.Reflection;

namespace CommonLib.util
{
	public static class AssemblyHelper
	{
		/// <summary>
		/// Передает в onType каждый класс сборки asm, производный от baseType (включая внутренние
		/// и абстрактные; сам baseType не передается). Перебор прекращается, когда onType вернет false.
		/// </summary>
		public static void processTypes2(Assembly asm, Type baseType, Func<Type, bool> onType)
		{
			foreach (Type t in asm.GetTypes())
			{
				if (t.IsSubclassOf(baseType) && !onType(t))
					return;
			}
		}

		/// <summary>
		/// Классы, производные от baseType, из сборки, в которой объявлен typeInAssembly.
		/// </summary>
		public static List<Type> loadSomeTypes(Type typeInAssembly, Type baseType)
		{
			List<Type> list = new List<Type>();
			processTypes2(typeInAssembly.Assembly, baseType, t =>
			{
				list.Add(t);
				return true;
			});
			return list;
		}
	}
}
