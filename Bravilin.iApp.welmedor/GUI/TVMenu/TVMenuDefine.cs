/*
 * Collects TVMenuItem entries in insertion order; Count reports how many have been added.
 */
using System.Collections;

using System.IO;
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.GUI.TVMenu
{
    public class TVMenuDefine
    {
        /// <summary>
        /// AddItem accepts only TVMenuItem, so every element can be cast back to TVMenuItem on
        /// reading.
        /// </summary>
        private ArrayList _arrMenuItems = new ArrayList();

        public TVMenuDefine()
	    {
        }

        public void AddItem(TVMenuItem item)
        {
            _arrMenuItems.Add(item);
        }

        public int Count
        {
            get { return _arrMenuItems.Count; }
        }

        /// <summary>
        /// ArrayList throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
        /// </summary>
        public TVMenuItem this[int index]
        {
            get { return (TVMenuItem)_arrMenuItems[index]; }
        }

        /// <summary>
        /// 从菜单文件装入：&lt;TVMenu&gt;&lt;Item&gt;&lt;Title/&gt;&lt;Desc/&gt;&lt;Icon/&gt;&lt;Action/&gt;&lt;ActionParameter/&gt;&lt;/Item&gt;...&lt;/TVMenu&gt;
        /// </summary>
        public void LoadFromConfigFile(string sFileName)
        {
            // Clearing first makes a load replace the menu rather than append to it. If
            // ReadAllText then throws, for example on a missing file, the menu is left empty.
            _arrMenuItems.Clear();
            TextParser parser = new TextParser(File.ReadAllText(sFileName));
            // Each command between the TVMenu tags becomes one item, in the order the parser
            // returns them.
            foreach (Command itemCommand in parser.ParseLines("<TVMenu>", "</TVMenu>"))
            {
                TVMenuItem item = new TVMenuItem();
                item.Title = Parameter(itemCommand, "Title");
                item.Desc = Parameter(itemCommand, "Desc");
                item.Icon = Parameter(itemCommand, "Icon");
                item.Action = Parameter(itemCommand, "Action");
                item.ActionParameter = Parameter(itemCommand, "ActionParameter");
                this.AddItem(item);
            }
        }

        private static string Parameter(Command itemCommand, string sName)
        {
            Command command = itemCommand.Commands.Find(sName);
            // A missing sub-element gives null instead of throwing. The cast throws
            // InvalidCastException if the parameter is not a string.
            return command == null ? null : (string)command.Parameter;
        }

        public void SaveToConfigFile(string sFileName)
        {
            // Creates the parent folder so StreamWriter can open the file; CreateDirectory does
            // nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(sFileName));
            using (StreamWriter sw = new StreamWriter(sFileName))
            {
                sw.WriteLine("<TVMenu>");
                foreach (TVMenuItem item in _arrMenuItems)
                {
                    // Every field is escaped, so &, <, >, quotes and apostrophes in the text
                    // cannot break the tags. A null field is written as an empty element.
                    sw.WriteLine("\t<Item><Title>{0}</Title><Desc>{1}</Desc><Icon>{2}</Icon><Action>{3}</Action><ActionParameter>{4}</ActionParameter></Item>",
                        Escape(item.Title), Escape(item.Desc), Escape(item.Icon), Escape(item.Action), Escape(item.ActionParameter));
                }
                sw.WriteLine("</TVMenu>");
            }
        }

        private static string Escape(string sText)
        {
            // SecurityElement.Escape returns null for null input, so null is turned into "" first
            // and Write never receives a null argument.
            return System.Security.SecurityElement.Escape(sText ?? "");
        }
    }
}
