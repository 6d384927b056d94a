/*
 * Holds one month's bill list. The constructor sets the data file name to the month text followed
 * by ".xml", which is where UserDataBase's file methods and UserBillMonthList look for it.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserMonthBill : UserDataBase
    {
        UserBillList _userBillList = new UserBillList();
        string _billMonth = "";

        public UserMonthBill(string sMonth)
        {
            this.SettingFile = sMonth + ".xml";
        }

        public UserBillList UserBillList
        {
            get { return _userBillList; }
            set { _userBillList = value; }
        }

        public string BillMonth
        {
            set { _billMonth = value; }
        }

        public override void Clean()
        {
        }

        /// <summary>
        /// The month's packet, or null when this month has no bill data yet.
        /// </summary>
        public override XmlPacket LoadFormString(string xmlString)
        {
            return ReadPacket(xmlString) == null ? null : this.ToXmlPacket();
        }

        public override void WriteToXmlPacket(XmlPacket packet)
        {
         
        }
    }
}
