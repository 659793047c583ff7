// Stand-in for the host program's XML engine (Dtx.XMLEngine): an attribute-driven serializer.
// [XMLDocument] names a class's root element, [XMLSingleNode] a property's element, and
// [XMLList] a list property's element, whose items are <Item> elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Dtx.Persist;

namespace Dtx.XMLEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class XMLDocument : Attribute
    {
        public XMLDocument(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class XMLSingleNode : Attribute
    {
        public XMLSingleNode(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class XMLList : Attribute
    {
        public XMLList(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class XLMGenerator
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        public string ToXML(object value)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement(((XMLDocument)Attribute.GetCustomAttribute(value.GetType(), typeof(XMLDocument))).Name);
            doc.AppendChild(root);
            foreach (PropertyInfo property in value.GetType().GetProperties(Members))
            {
                object current = property.GetValue(value);
                var single = (XMLSingleNode)Attribute.GetCustomAttribute(property, typeof(XMLSingleNode));
                var list = (XMLList)Attribute.GetCustomAttribute(property, typeof(XMLList));
                if (single != null && current != null)
                {
                    root.AppendChild(doc.CreateElement(single.Name)).InnerText = Values.Format(current);
                }
                else if (list != null && current != null)
                {
                    XmlNode items = root.AppendChild(doc.CreateElement(list.Name));
                    foreach (object item in (IEnumerable)current)
                        items.AppendChild(doc.CreateElement("Item")).InnerText = Values.Format(item);
                }
            }
            return doc.OuterXml;
        }

        /// <summary>A new instance of type with the values the XML holds; absent elements keep their defaults.</summary>
        public object ToClass(Type type, string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            object value = Activator.CreateInstance(type, true);
            foreach (PropertyInfo property in type.GetProperties(Members))
            {
                var single = (XMLSingleNode)Attribute.GetCustomAttribute(property, typeof(XMLSingleNode));
                var list = (XMLList)Attribute.GetCustomAttribute(property, typeof(XMLList));
                XmlNode node = single != null ? doc.DocumentElement[single.Name] : list != null ? doc.DocumentElement[list.Name] : null;
                if (node == null)
                    continue;
                if (single != null)
                {
                    property.SetValue(value, Values.Parse(node.InnerText, property.PropertyType));
                    continue;
                }
                Type itemType = property.PropertyType.GetGenericArguments()[0];
                var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                foreach (XmlNode item in node.SelectNodes("Item"))
                    items.Add(Values.Parse(item.InnerText, itemType));
                property.SetValue(value, items);
            }
            return value;
        }
    }
}
