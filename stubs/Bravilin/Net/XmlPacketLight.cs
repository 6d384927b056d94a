/*
 * Replacement for the maker's library Bravilin.Net.XmlPacket.XmlPacketLight: a light packet of
 * named values and lists of items, written to and read from plain XML:
 *   <Packet><Name>value</Name>...<ListName><Item><Name>value</Name>...</Item></ListName></Packet>
 * Subclasses copy their properties into the packet in SynchronizeFromProperties and back out in
 * SynchronizeToProperties. A null value is not written and reads back as null.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Bravilin.Net.XmlPacket
{
	public abstract class XmlPacketLight
	{
		private XmlDocument _doc;

		/// <summary>
		/// Properties -> packet values (called while serializing).
		/// </summary>
		protected virtual void SynchronizeFromProperties()
		{
		}

		/// <summary>
		/// Packet values -> properties (called after parsing).
		/// </summary>
		protected virtual void SynchronizeToProperties()
		{
		}

		public XmlDocument ToXmlDocument()
		{
			_doc = new XmlDocument();
			_doc.AppendChild(_doc.CreateElement("Packet"));
			SynchronizeFromProperties();
			return _doc;
		}

		public byte[] ToBytes()
		{
			return Encoding.UTF8.GetBytes(ToXmlDocument().OuterXml);
		}

		public void LoadFromXmlDocument(XmlDocument doc)
		{
			_doc = doc;
			SynchronizeToProperties();
		}

		public void LoadFromBytes(byte[] data)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(new MemoryStream(data));
			LoadFromXmlDocument(doc);
		}

		protected void SetValue(string name, object value)
		{
			AppendValue(_doc.DocumentElement, name, value);
		}

		protected string GetValue(string name)
		{
			XmlElement element = _doc.DocumentElement[name];
			return element == null ? null : element.InnerText;
		}

		/// <summary>
		/// Appends one item to the list named listName; namesAndValues alternate name, value.
		/// </summary>
		protected void AddListItem(string listName, params object[] namesAndValues)
		{
			XmlElement list = _doc.DocumentElement[listName];
			if (list == null)
			{
				list = (XmlElement)_doc.DocumentElement.AppendChild(_doc.CreateElement(listName));
			}
			XmlElement item = (XmlElement)list.AppendChild(_doc.CreateElement("Item"));
			for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
			{
				AppendValue(item, (string)namesAndValues[i], namesAndValues[i + 1]);
			}
		}

		/// <summary>
		/// The items of the list named listName, each a Hashtable of name -> string value.
		/// </summary>
		protected ArrayList GetListItems(string listName)
		{
			ArrayList items = new ArrayList();
			XmlElement list = _doc.DocumentElement[listName];
			if (list != null)
			{
				foreach (XmlNode node in list.ChildNodes)
				{
					Hashtable values = new Hashtable();
					foreach (XmlNode value in node.ChildNodes)
					{
						values[value.Name] = value.InnerText;
					}
					items.Add(values);
				}
			}
			return items;
		}

		private void AppendValue(XmlElement parent, string name, object value)
		{
			if (value == null)
			{
				return;
			}
			if (value is Enum)
			{
				value = Convert.ToInt32(value);
			}
			XmlElement element = _doc.CreateElement(name);
			element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
			parent.AppendChild(element);
		}
	}
}
