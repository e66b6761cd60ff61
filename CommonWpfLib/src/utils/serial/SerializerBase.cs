/*
 * PropInfoExt pairs a property name with an optional target type. SerializerBase keeps the list of
 * properties that its derived classes read or write. The list is filled by the virtual initList,
 * which the constructor calls, and extended with addProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Shapes;
namespace CommonWpfLib.utils.serial
{
    public class PropInfoExt : IEquatable<PropInfoExt>
    {
        private string _name;
        private Type _target;

        public PropInfoExt(string s, Type t = null)
        {
            this.name = s;
            this.target = t;
        }

        public string name { get { return _name; } set { _name = value; } }
        public Type target { get { return _target; } set { _target = value; } }

        #region IEquatable<PropInfoExt> Members

        /// <summary>
        /// Names and targets must both match; two null targets count as equal.
        /// </summary>
        public bool Equals(PropInfoExt other)
        {
            return this.name.Equals(other.name) && object.Equals(target, other.target);
        }

        #endregion
        public override string ToString()
        {
            return name;
        }
    }


    /// <summary> Базовый класс дессериализатора и сериализатора </summary>
    public class SerializerBase
    {
        /// <summary>
        /// Created by initList, so an override must assign it before addProperty or getList use it.
        /// </summary>
        protected List<PropInfoExt> listProps;

        /// <summary>
        /// Holds only names added through addProperty, so the duplicate check does not see the
        /// names that initList put in listProps.
        /// </summary>
        List<string> list1 = new List<string>();
        #region Конструкторы
        public SerializerBase()
        {
            // initList is virtual, so an override runs here, before a derived constructor's body.
            initList();
        }
        #endregion Конструкторы
        /// <summary>
        /// Returns the live list, so callers change the set of handled properties.
        /// </summary>
        public List<PropInfoExt> getList() { return listProps; }
        public void addProperty(PropInfoExt pie)
        {
            if (list1.Contains(pie.name)) return;
            listProps.Add(pie);
            list1.Add(pie.name);
        }
        protected virtual void initList()
        {
            // нужно только для получения информации о свойствах
            TextBlock tb = new TextBlock();
            tb.TextAlignment = System.Windows.TextAlignment.Center;
            // Most entries have a null target. Border, Shape and TextBlock are set on BorderBrush,
            // BorderThickness, Fill and TextAlignment.
            listProps = new List<PropInfoExt>() {
                new PropInfoExt("Text", null), 
                new PropInfoExt("HorizontalAlignment", null), 
                new PropInfoExt("VerticalAlignment", null),
                new PropInfoExt("ShowGridLines", null),
                new PropInfoExt("Foreground", null), 
                new PropInfoExt("Background", null), 
                new PropInfoExt("Padding", null), 
                new PropInfoExt("Margin", null),
                new PropInfoExt("BorderBrush", typeof(Border)), 
                new PropInfoExt("BorderThickness", typeof(Border)), 
                new PropInfoExt("Header", null), 
                new PropInfoExt("FontStyle", null), 
                new PropInfoExt("FontSize", null), 
                new PropInfoExt("FontWeight", null), new PropInfoExt("Width", null), 
                new PropInfoExt("Height", null), new PropInfoExt("MinWidth", null),
                new PropInfoExt("Fill", typeof(Shape)),
                new PropInfoExt("TextAlignment", typeof(TextBlock)),
            };
        }
    }

}
