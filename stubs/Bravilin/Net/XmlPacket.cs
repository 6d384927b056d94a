/*
 * Replacement for the maker's library Bravilin.Net.XmlPacket.XmlPacket: a packet of named values,
 * nested packets and unnamed CDATA sections, kept as plain XML and written to / read from a file
 * in the app's Documents folder (IPhoneUtility.LoadXmlPacketFromDictionaryFile reads it back).
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Bravilin.iPhoneUtil;

namespace Bravilin.Net.XmlPacket
{
	public class XmlPacket : IDisposable
	{
		public const string ROOT_NODE_NAME = "Packet";

		private XmlDocument _doc = new XmlDocument();

		public XmlPacket(string rootName)
		{
			_doc.AppendChild(_doc.CreateElement(rootName));
		}

		/// <summary>A packet read from its XML text.</summary>
		public static XmlPacket FromString(string xml)
		{
			XmlPacket packet = new XmlPacket(ROOT_NODE_NAME);
			packet._doc.LoadXml(xml);
			return packet;
		}

		public void SetValue(string name, object value)
		{
			XmlElement element = _doc.DocumentElement[name];
			if (element == null)
				element = (XmlElement)_doc.DocumentElement.AppendChild(_doc.CreateElement(name));
			element.InnerText = value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>The value under name, or null when there is none.</summary>
		public string GetValue(string name)
		{
			XmlElement element = _doc.DocumentElement[name];
			return element == null ? null : element.InnerText;
		}

		public void AddSubPacket(string name, XmlPacket packet)
		{
			if (packet == null)
				return;
			XmlElement element = (XmlElement)_doc.DocumentElement.AppendChild(_doc.CreateElement(name));
			element.AppendChild(_doc.ImportNode(packet._doc.DocumentElement, true));
		}

		public bool HasSubPacket(string name)
		{
			return _doc.DocumentElement[name] != null && _doc.DocumentElement[name].FirstChild is XmlElement;
		}

		/// <summary>The XML text of the packet nested under name.</summary>
		public string SubPacket(string name)
		{
			return HasSubPacket(name) ? _doc.DocumentElement[name].FirstChild.OuterXml : null;
		}

		public void WriteCDATASection(string value)
		{
			_doc.DocumentElement.AppendChild(_doc.CreateCDataSection(value ?? ""));
		}

		/// <summary>The CDATA sections in the order they were written.</summary>
		public string[] ReadCDATASections()
		{
			System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
			foreach (XmlNode node in _doc.DocumentElement.ChildNodes)
				if (node is XmlCDataSection)
					values.Add(node.Value);
			return values.ToArray();
		}

		public void WriteToNSDictionaryFile(string fileName)
		{
			string path = IPhoneUtility.DocumentPath(fileName);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			_doc.Save(path);
		}

		public override string ToString()
		{
			return _doc.OuterXml;
		}

		public void Dispose()
		{
		}
	}
}
