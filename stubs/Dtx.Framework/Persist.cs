// Stand-in for the host program's data layer (Dtx.Persist): the practice database is one XML
// table per record class in the practice folder, <RecordClass>.xml, each row an element whose
// attributes are named as the record's properties (see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Dtx.Persist
{
    /// <summary>The rows a query returns.</summary>
    public class EntityCollection : IEnumerable
    {
        private readonly List<object> m_items;

        public EntityCollection(IEnumerable items)
        {
            m_items = items.Cast<object>().ToList();
        }

        public int Count { get { return m_items.Count; } }

        public object this[int index] { get { return m_items[index]; } }

        public void Add(object item)
        {
            m_items.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }

    /// <summary>Reads the record tables of the practice folder.</summary>
    public static class Table
    {
        private static readonly Dictionary<string, KeyValuePair<DateTime, IList>> s_cache =
            new Dictionary<string, KeyValuePair<DateTime, IList>>();

        /// <summary>Every row of T's table; none when the practice has no such file.</summary>
        public static List<T> Rows<T>() where T : new()
        {
            string file = Path.Combine(Dtx.BizRules.RegFuncs.GetPelneroDbPath(), typeof(T).Name + ".xml");
            if (!File.Exists(file))
                return new List<T>();
            DateTime stamp = File.GetLastWriteTimeUtc(file);
            KeyValuePair<DateTime, IList> cached;
            if (s_cache.TryGetValue(file, out cached) && cached.Key == stamp)
                return (List<T>)cached.Value;

            var rows = new List<T>();
            var doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement element in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                T row = new T();
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    var property = typeof(T).GetProperty(attribute.Name);
                    if (property == null || !property.CanWrite)
                        throw new InvalidDataException(file + ": " + typeof(T).Name + " has no column " + attribute.Name);
                    property.SetValue(row, Values.Parse(attribute.Value, property.PropertyType));
                }
                rows.Add(row);
            }
            s_cache[file] = new KeyValuePair<DateTime, IList>(stamp, rows);
            return rows;
        }

        public static EntityCollection Select<T>(Func<T, bool> where) where T : new()
        {
            return new EntityCollection(Rows<T>().Where(where));
        }

        /// <summary>The first row that matches, or a new empty record.</summary>
        public static T First<T>(Func<T, bool> where) where T : new()
        {
            return Rows<T>().Where(where).DefaultIfEmpty(new T()).First();
        }
    }

    /// <summary>Text forms of the values kept in the practice's files.</summary>
    public static class Values
    {
        public static object Parse(string text, Type type)
        {
            if (type == typeof(string))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            if (type == typeof(DateTime))
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(byte[]))
                return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(2 * i, 2), 16)).ToArray();
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        public static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
