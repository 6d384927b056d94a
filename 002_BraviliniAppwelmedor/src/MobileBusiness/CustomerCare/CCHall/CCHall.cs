/*
 * Holds one service hall as loaded by CCHallList: number, city area, name, address, opening hours,
 * hotline, contact person and phone, and position as latitude and longitude. Every property is
 * write-only here.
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
            set { _hallNo = value; }
        }

        public string CityArea
        {
            set { _cityArea = value; }
        }

        public string HallName
        {
            set { _hallName = value; }
        }

        public string HallName_JianPin
        {
            set { _hallName_JianPin = value; }
        }

        public string HallAddress
        {
            set { _hallAddress = value; }
        }

        public string HallAddress_JianPin
        {
            set { _hallAddress_JianPin = value; }
        }

        public string BusinessHours
        {
            set { _businessHours = value; }
        }

        public string HotlineDN
        {
            set { _hotlineDN = value; }
        }

        public string ContactPerson
        {
            set { _contactPerson = value; }
        }

        public string ContactPhone
        {
            set { _contactPhone = value; }
        }

        /// <summary>
        /// Arrives already parsed to double by CCHallList, so any culture handling of the text
        /// happens there.
        /// </summary>
        public double Latitude
        {
            set { _latitude = value; }
        }

        public double Longitude
        {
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
