/*
 * Replacement for the maker's Bravilin.Data text parser: the text between a begin and an end tag
 * is read as nested tags; each tag is a Command with its sub-commands, and a tag holding only
 * text has that text as its Parameter.
 */
using System.Collections.Generic;
using System.Xml;

namespace Bravilin.Data
{
	public class Command
	{
		public Command(string name) { Name = name; Commands = new CommandCollection(); }
		public string Name { get; private set; }
		public object Parameter { get; set; }
		public CommandCollection Commands { get; private set; }
	}

	public class CommandCollection : List<Command>
	{
		/// <summary>The first command named name, or null.</summary>
		public Command Find(string name)
		{
			return base.Find(delegate(Command c) { return c.Name == name; });
		}
	}

	public class TextParser
	{
		private string _text;

		public TextParser(string text) { _text = text; }

		public CommandCollection ParseLines(string beginTag, string endTag)
		{
			int begin = _text.IndexOf(beginTag);
			int end = _text.IndexOf(endTag, begin);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(_text.Substring(begin, end + endTag.Length - begin));
			return Read(doc.DocumentElement);
		}

		private static CommandCollection Read(XmlElement parent)
		{
			CommandCollection commands = new CommandCollection();
			foreach (XmlNode node in parent.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null)
					continue;
				Command command = new Command(element.Name);
				command.Commands.AddRange(Read(element));
				if (command.Commands.Count == 0)
					command.Parameter = element.InnerText;
				commands.Add(command);
			}
			return commands;
		}
	}
}
