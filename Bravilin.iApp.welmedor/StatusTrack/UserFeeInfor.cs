/*
 * Holds the user's fee figures: brand, current fee, remaining fee, count date and update time, all
 * kept as text except the brand.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserFeeInfor : UserDataBase
    {
        AcceptBusinessBrand _brand = AcceptBusinessBrand.ANP;
        string _currentFee = "";
        string _leftFee = "";
        string _countDate = "";
        string _dataUpdateTime = "";


        public UserFeeInfor()
	    {
        }

        public AcceptBusinessBrand Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        public string CurrentFee
        {
            get { return _currentFee; }
            set { _currentFee = value; }
        }

        public string LeftFee
        {
            get { return _leftFee; }
            set { _leftFee = value; }
        }

        public string CountDate
        {
            get { return _countDate; }
            set { _countDate = value; }
        }

        public string DateUpdateTime
        {
            get { return _dataUpdateTime; }
            set { _dataUpdateTime = value; }
        }

        /// <summary>
        /// Only the update time is cleared, so UserStatus.Clean and ReleaseMemory keep the last
        /// known fee amounts.
        /// </summary>
        public override void Clean()
        {
            _dataUpdateTime = "";
        }

        public override void WriteToXmlPacket(XmlPacket packet)
        {
            // The brand is written by member name through ToString, unlike UserStatus, which
            // stores its brand as an int.
            packet.SetValue("BRAND", _brand.ToString());
            packet.SetValue("CURRENT_FEE", _currentFee);
            packet.SetValue("LEFT_FEE", _leftFee);
            packet.SetValue("COUNT_DATE", _countDate);
            // The update time is stored under the RECEIVE_DATE key.
            packet.SetValue("RECEIVE_DATE", _dataUpdateTime);
        }

        public override XmlPacket LoadFormString(string xmlString)
        {
            XmlPacket packet = ReadPacket(xmlString);
            if (packet != null)
            {
                _brand = (AcceptBusinessBrand)System.Enum.Parse(typeof(AcceptBusinessBrand), packet.GetValue("BRAND"));
                _currentFee = packet.GetValue("CURRENT_FEE");
                _leftFee = packet.GetValue("LEFT_FEE");
                _countDate = packet.GetValue("COUNT_DATE");
                _dataUpdateTime = packet.GetValue("RECEIVE_DATE");
            }
            return this.ToXmlPacket();
        }
    }
}
