/*
 * Holds one service hall as loaded by CCHallList: number, city area, name, address, opening hours,
 * hotline, contact person and phone, and position as latitude and longitude.
 */
using Bravilin.Net;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall
{
    public class CCHall
    {

        /// <summary>
        /// Filled from the HallNo element, which CCHallList requires.
        /// </summary>
        string _hallNo;
        string _cityArea;           // 城市
        string _hallName;           // 营业厅名称
        string _hallName_JianPin;
        string _hallAddress;        // 营业厅地址
        string _hallAddress_JianPin;
        string _businessHours;      // 营业时间
        string _hotlineDN;          // 客服电话
        string _contactPerson;      // 联系人
        string _contactPhone;       // 联系电话
        double _latitude;           // 纬度
        double _longitude;          // 经度

        public CCHall()
	    {
            // 默认无预约接口
        }

        public string HallNo
        {
            get { return _hallNo; }
            set { _hallNo = value; }
        }

        public string CityArea
        {
            get { return _cityArea; }
            set { _cityArea = value; }
        }

        public string HallName
        {
            get { return _hallName; }
            set { _hallName = value; }
        }

        public string HallName_JianPin
        {
            get { return _hallName_JianPin; }
            set { _hallName_JianPin = value; }
        }

        public string HallAddress
        {
            get { return _hallAddress; }
            set { _hallAddress = value; }
        }

        public string HallAddress_JianPin
        {
            get { return _hallAddress_JianPin; }
            set { _hallAddress_JianPin = value; }
        }

        public string BusinessHours
        {
            get { return _businessHours; }
            set { _businessHours = value; }
        }

        public string HotlineDN
        {
            get { return _hotlineDN; }
            set { _hotlineDN = value; }
        }

        public string ContactPerson
        {
            get { return _contactPerson; }
            set { _contactPerson = value; }
        }

        public string ContactPhone
        {
            get { return _contactPhone; }
            set { _contactPhone = value; }
        }

        /// <summary>
        /// Arrives already parsed to double by CCHallList, so any culture handling of the text
        /// happens there.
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

        /// <summary>
        /// Returns false for every hall.
        /// </summary>
        public bool HasPreengageInterface
        {
            get { return false; }
        }
    }
}
