using System.Collections.Generic;

namespace Hope.Common.Meta
{
    /// <summary>
    /// The loaded rows of one meta table.
    /// </summary>
    public static class MetaTable<T>
    {
        public static List<T> ItemList { get; } = new List<T>();

        public static void Insert(T item)
        {
            ItemList.Add(item);
        }
    }
}
