/*
 * Holds one WLAN hotspot as loaded by WLanHotList: number, city, name, type, address, coverage
 * area, and position as latitude and longitude.
 */
using Bravilin.Net;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot
{
    public class WLanHot
    {

        string _hotNo;
        string _city;              // 城市
        string _hotName;           // 热点名称
        string _hotName_JianPin;
        /// <summary>
        /// Kept as the raw text of the HotType element, without conversion.
        /// </summary>
        string _hotType;
   
        string _hotAddress;          // 热点地址
        string _hotAddress_JianPin;
        string _wlanArea;          // 覆盖区域
        double _latitude;           // 纬度
        double _longitude;          // 经度

        public WLanHot()
	    {
        }

        public string HotNo
        {
            get { return _hotNo; }
            set { _hotNo = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string HotName
        {
            get { return _hotName; }
            set { _hotName = value; }
        }

        public string HotName_JianPin
        {
            get { return _hotName_JianPin; }
            set { _hotName_JianPin = value; }
        }

        public string HotType
        {
            get { return _hotType; }
            set { _hotType = value; }
        }

        public string HotAddress
        {
            get { return _hotAddress; }
            set { _hotAddress = value; }
        }

        public string HotAddress_JianPin
        {
            get { return _hotAddress_JianPin; }
            set { _hotAddress_JianPin = value; }
        }

        public string WlanArea
        {
            get { return _wlanArea; }
            set { _wlanArea = value; }
        }

        /// <summary>
        /// Already a double when set; WLanHotList parses the XML text before assigning it.
        /// </summary>
        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
    }
}
