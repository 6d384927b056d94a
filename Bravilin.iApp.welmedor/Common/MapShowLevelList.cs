/*
 * Holds a shared internal list of map display levels, each a maximum distance paired with a
 * display degree, read from XML in file order. LoadFromFile appends to whatever is already in the
 * list, so loading twice gives each level twice.
 */
using System;
using System.Collections;

using System.IO;
using System.Xml;


namespace Bravilin.iApp.welmedor.Common
{
    class MapShowLevelList : ArrayList
    {

        private static MapShowLevelList _thisInstance;

        public MapShowLevelList()
        {

        }

        public static MapShowLevelList Instance
        {
            get
            {
                if (_thisInstance == null)
                    _thisInstance = new MapShowLevelList();

                return _thisInstance;
            }
        }

        public void AddItem(MapShowLevelListItem item)
        {
            this.Add(item);
        }

        public void LoadFromFile(string sFileName)
        {
            using (StreamReader sr = new StreamReader(sFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sr.ReadToEnd());


                // An absolute path: the document's root element must be MapShowLevel, or nothing
                // is selected and the list stays as it was.
                XmlNodeList levelList = xmlDoc.DocumentElement.SelectNodes("/MapShowLevel/MapShowLevelItem");
                foreach (XmlNode levelNode in levelList)
                {
                    MapShowLevelListItem levelItem = new MapShowLevelListItem();

                    // Both values are required and parsed with Double.Parse, a dot as the decimal
                    // separator whatever the culture; a missing or empty element throws
                    // NullReferenceException and unreadable text throws FormatException.
                    levelItem.MaxDistance = Double.Parse(levelNode["MaxDistance"].FirstChild.Value, System.Globalization.CultureInfo.InvariantCulture);
                    levelItem.ShowDegree = Double.Parse(levelNode["ShowDegree"].FirstChild.Value, System.Globalization.CultureInfo.InvariantCulture);

                    this.AddItem(levelItem);
                }
            }
        }
    }

    class MapShowLevelListItem
    {
        double _maxDistance;
        double _showDegree;

        public MapShowLevelListItem()
	    {
        }

        public double MaxDistance
        {
            set { _maxDistance = value; }
        }

        public double ShowDegree
        {
            set { _showDegree = value; }
        }
    }
}
