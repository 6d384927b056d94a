/*
 * Holds the user's points for this month, last month and this year as text, and writes them into a
 * packet under three keys.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserIntegral: UserDataBase
    {
        /// <summary>
        /// Starts at "100", while the other two start empty.
        /// </summary>
        private string _currentIntegral = "100";
        private string _lastMonthIntegral = "";
        private string _thisYearIntegral = "";

        public UserIntegral()
	    {
	    }

        public string CurrentIntegral
        {
            get { return _currentIntegral; }
            set { _currentIntegral = value; }
        }


        public string LastMonthIntegral
        {
            get { return _lastMonthIntegral; }
            set { _lastMonthIntegral = value; }
        }

        public string ThisYearIntegral
        {
            get { return _thisYearIntegral; }
            set { _thisYearIntegral = value; }
        }

        public override void WriteToXmlPacket(XmlPacket packet)
        {
            packet.SetValue("CURRENT_INTEGRAL", _currentIntegral);
            packet.SetValue("LAST_MONTH_INTEGRAL", _lastMonthIntegral);
            packet.SetValue("THIS_YEAR_INTEGRAL", _thisYearIntegral);
        }

        public override XmlPacket LoadFormString(string xmlString)
        {
            XmlPacket packet = ReadPacket(xmlString);
            if (packet != null)
            {
                _currentIntegral = packet.GetValue("CURRENT_INTEGRAL");
                _lastMonthIntegral = packet.GetValue("LAST_MONTH_INTEGRAL");
                _thisYearIntegral = packet.GetValue("THIS_YEAR_INTEGRAL");
            }
            return this.ToXmlPacket();
        }

        /// <summary>
        /// Empty, so UserStatus.Clean and ReleaseMemory leave all three point values in place.
        /// </summary>
        public override void Clean()
        {

        }
    }
}
