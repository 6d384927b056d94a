/*
 * Keeps the shared list of WLAN hotspots read from a bundled XML file. Creation loads nothing:
 * LoadFromFile fills the list from the HotItem children of the root in file order, and
 * ReleaseMemory empties it.
 */
using System;
using System.Collections;

using System.IO;
using System.Xml;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot
{
    public class WLanHotList
    {
        private ArrayList _arrHotList = new ArrayList();


        //单例模式
        private static WLanHotList _thisInstance;

        public WLanHotList()
        {
            
        }

        public static WLanHotList Instance
        {
            get
            {
                if (_thisInstance == null)
                    _thisInstance = new WLanHotList();

                return _thisInstance;
            }
        }

        public void ReleaseMemory()
        {
            _arrHotList.Clear();
        }

        public void AddHot(WLanHot hot)
        {
            _arrHotList.Add(hot);
        }

        public int HotCount
        {
            get { return _arrHotList.Count; }
        }

        public WLanHot this[int index]
        {
            get { return (WLanHot)_arrHotList[index]; }
        }

        
        public void LoadFromFile(string sWLanHotListFileName)
        {
            // Replaced before reading, so earlier contents are dropped and a file that fails part
            // way leaves only the hotspots read so far.
            _arrHotList = new ArrayList();

            using (StreamReader sr = new StreamReader(sWLanHotListFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sr.ReadToEnd());

                // 读取业务列表
                XmlNodeList businessNodeList = xmlDoc.DocumentElement.SelectNodes("HotItem");
                // HotNo, City, HotName, HotType, HotAddress, WlanArea, Latitude and Longitude must
                // be present with text; a missing or empty one throws NullReferenceException and
                // stops the load. HotName_JianPin and HotAddress_JianPin are optional.
                foreach (XmlNode businessNode in businessNodeList)
                {
                    WLanHot hot = new WLanHot();

                    hot.HotNo = businessNode["HotNo"].FirstChild.Value;
                    hot.City = businessNode["City"].FirstChild.Value;
                    hot.HotName = businessNode["HotName"].FirstChild.Value;

                    if (businessNode["HotName_JianPin"] != null)
                    {
                        hot.HotName_JianPin = businessNode["HotName_JianPin"].FirstChild.Value;
                    }

                    hot.HotType = businessNode["HotType"].FirstChild.Value;
                    hot.HotAddress = businessNode["HotAddress"].FirstChild.Value;

                    if (businessNode["HotAddress_JianPin"] != null)
                    {
                        hot.HotAddress_JianPin = businessNode["HotAddress_JianPin"].FirstChild.Value;
                    }

                    hot.WlanArea = businessNode["WlanArea"].FirstChild.Value;

                    // Read with a dot as the decimal separator whatever the device's culture;
                    // Double.Parse throws FormatException on text it cannot read.
                    hot.Latitude = Double.Parse(businessNode["Latitude"].FirstChild.Value, System.Globalization.CultureInfo.InvariantCulture);
                    hot.Longitude = Double.Parse(businessNode["Longitude"].FirstChild.Value, System.Globalization.CultureInfo.InvariantCulture);

                    this.AddHot(hot);
                }
            }
        }
    }
}
