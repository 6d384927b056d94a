/*
 * Keeps the shared list of service halls read from a bundled XML file. Nothing is loaded when it
 * is created: a caller passes a path to LoadFromFile, and ReleaseMemory empties the list again.
 * Each Hall child of the root element becomes one CCHall, in file order.
 */
using System;
using System.Collections;

using Bravilin.Net;
using System.IO;
using System.Xml;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall
{
    public class CCHallList
    {
        private ArrayList _arrHallList = new ArrayList();


        //单例模式
        private static CCHallList _thisInstance;

        public CCHallList()
        {
            
        }

        public static CCHallList Instance
        {
            get
            {
                if (_thisInstance == null)
                    _thisInstance = new CCHallList();

                return _thisInstance;
            }
        }

        public void ReleaseMemory()
        {
            _arrHallList.Clear();
        }

        public void AddHall(CCHall hall)
        {
            _arrHallList.Add(hall);
        }

        public int HallCount
        {
            get { return _arrHallList.Count; }
        }

        public CCHall this[int index]
        {
            get { return (CCHall)_arrHallList[index]; }
        }

        
        public void LoadFromFile(string sCCHallListFileName)
        {
            // The list is replaced before reading, so earlier contents are dropped and a file that
            // fails part way leaves only the halls read so far.
            _arrHallList = new ArrayList();

            using (StreamReader sr = new StreamReader(sCCHallListFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sr.ReadToEnd());

                // 读取业务列表
                XmlNodeList businessNodeList = xmlDoc.DocumentElement.SelectNodes("Hall");
                // HallNo, CityArea, HallName, HallAddress, BusinessHours, HotlineDN,
                // ContactPerson, ContactPhone, Latitude and Longitude must be present with text,
                // or a NullReferenceException stops the load; the two JianPin elements are
                // optional.
                foreach (XmlNode businessNode in businessNodeList)
                {
                    CCHall hall = new CCHall();

                    hall.HallNo = businessNode["HallNo"].FirstChild.Value;
                    hall.CityArea = businessNode["CityArea"].FirstChild.Value;
                    hall.HallName = businessNode["HallName"].FirstChild.Value;
                    if (businessNode["HallName_JianPin"] != null)
                    {
                        hall.HallName_JianPin = businessNode["HallName_JianPin"].FirstChild.Value;
                    }
                    hall.HallAddress = businessNode["HallAddress"].FirstChild.Value;
                    if (businessNode["HallAddress_JianPin"] != null)
                    {
                        hall.HallAddress_JianPin = businessNode["HallAddress_JianPin"].FirstChild.Value;
                    }
                    hall.BusinessHours = businessNode["BusinessHours"].FirstChild.Value;
                    hall.HotlineDN = businessNode["HotlineDN"].FirstChild.Value;
                    hall.ContactPerson = businessNode["ContactPerson"].FirstChild.Value;
                    hall.ContactPhone = businessNode["ContactPhone"].FirstChild.Value;

                    // The file writes "12.5" with a dot whatever the device's culture; text
                    // Double.Parse cannot read throws FormatException.
                    hall.Latitude = Double.Parse(businessNode["Latitude"].FirstChild.Value, System.Globalization.CultureInfo.InvariantCulture);
                    hall.Longitude = Double.Parse(businessNode["Longitude"].FirstChild.Value, System.Globalization.CultureInfo.InvariantCulture);

                    this.AddHall(hall);
                }
            }
        }
    }
}
