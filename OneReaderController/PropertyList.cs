/*
 * Holds the ordered set of property names and categories that a grid object agrees to show.
 * PropertyList is a name-keyed collection of myProperty entries, and myTab walks it by index to
 * decide which properties appear and under which category.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;

namespace OneReaderController
{
    public class PropertyList : NameObjectCollectionBase
    {
        public void Add(Object value)
        {
            // The key is the entry's own Name, so lookups by string find it under that name.
            // Passing anything other than a myProperty throws InvalidCastException.
            BaseAdd(((myProperty)value).Name, value);
        }

        public void Remove(string key)
        {
            BaseRemove(key);
        }

        public void Remove(int index)
        {
            BaseRemoveAt(index);
        }

        public void Clear()
        {
            BaseClear();
        }

        public myProperty this[string key]
        {
            get
            {
                return ((myProperty)BaseGet(key));
            }
            set
            {
                BaseSet(key, value);
            }
        }

        /// <summary>
        /// Index order is insertion order, which becomes the display order in myTab.
        /// </summary>
        public myProperty this[int indice]
        {
            get
            {
                return ((myProperty)BaseGet(indice));
            }
            set
            {
                BaseSet(indice, value);
            }
        }
    }

    public class myProperty
    {
        private string name = string.Empty;
        private string category = string.Empty;

        public myProperty() { }
        public myProperty(string pname, string pcat)
        {
            name = pname;
            category = pcat;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }
    }
}
