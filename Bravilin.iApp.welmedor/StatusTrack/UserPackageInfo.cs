/*
 * Holds the user's package usage in three groups, voice, SMS and GPRS, each with a type, a total
 * and the amount left. Voice and SMS counts are integers and the GPRS amounts are doubles.
 * WriteToXmlPacket writes all nine values as text; the brand is kept in the object but not
 * written.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserPackageInfo : UserDataBase
    {
        AcceptBusinessBrand _brand = AcceptBusinessBrand.ANP;

        string _voicePackageType = "";
        int _voicePackageTotal = 0;
        int _voicePackageLeft = 0;

        string _smsPackageType = "";
        int _smsPackageTotal = 0;
        int _smsPackageLeft = 0;

        string _gprsPackageType = "";
        /// <summary>
        /// Doubles, so fractional amounts survive here, unlike the integer voice and SMS counts.
        /// </summary>
        double _gprsPackageTotal = 0;
        double _gprsPackageLeft = 0;

        public UserPackageInfo()
	    {
        }

        public AcceptBusinessBrand Brand
        {
            set { _brand = value; }
        }

        public string VoicePackageType
        {
            get { return _voicePackageType; }
            set { _voicePackageType = value; }
        }

        public int VoicePackageTotal
        {
            get { return _voicePackageTotal; }
            set { _voicePackageTotal = value; }
        }

        public int VoicePackageLeft
        {
            get { return _voicePackageLeft; }
            set { _voicePackageLeft = value; }
        }

        public string SmsPackageType
        {
            get { return _smsPackageType; }
            set { _smsPackageType = value; }
        }

        public int SmsPackageTotal
        {
            get { return _smsPackageTotal; }
            set { _smsPackageTotal = value; }
        }

        public int SmsPackageLeft
        {
            get { return _smsPackageLeft; }
            set { _smsPackageLeft = value; }
        }

        public string GprsPackageType
        {
            get { return _gprsPackageType; }
            set { _gprsPackageType = value; }
        }

        public double GprsPackageTotal
        {
            get { return _gprsPackageTotal; }
            set { _gprsPackageTotal = value; }
        }

        public double GprsPackageLeft
        {
            get { return _gprsPackageLeft; }
            set { _gprsPackageLeft = value; }
        }

        /// <summary>
        /// Numbers are written with ToString, which follows the current culture: 12.5 becomes
        /// "12.5" or "12,5" depending on the device's number format, so whoever parses the text
        /// must use the same culture.
        /// </summary>
        public override void WriteToXmlPacket(XmlPacket packet)
        {
            packet.SetValue("VOICE_TYPE", _voicePackageType);
            packet.SetValue("VOICE_TOTAL", this._voicePackageTotal.ToString());
            packet.SetValue("VOICE_LEFT", this._voicePackageLeft.ToString());

            packet.SetValue("SMS_TYPE", _smsPackageType);
            packet.SetValue("SMS_TOTAL", this._smsPackageTotal.ToString());
            packet.SetValue("SMS_LEFT", this._smsPackageLeft.ToString());

            packet.SetValue("GPRS_TYPE", _gprsPackageType);
            packet.SetValue("GPRS_TOTAL", this._gprsPackageTotal.ToString());
            packet.SetValue("GPRS_LEFT", this._gprsPackageLeft.ToString());
        }

        public override XmlPacket LoadFormString(string xmlString)
        {
            XmlPacket packet = ReadPacket(xmlString);
            if (packet != null)
            {
                _voicePackageType = packet.GetValue("VOICE_TYPE");
                _voicePackageTotal = int.Parse(packet.GetValue("VOICE_TOTAL"));
                _voicePackageLeft = int.Parse(packet.GetValue("VOICE_LEFT"));
                _smsPackageType = packet.GetValue("SMS_TYPE");
                _smsPackageTotal = int.Parse(packet.GetValue("SMS_TOTAL"));
                _smsPackageLeft = int.Parse(packet.GetValue("SMS_LEFT"));
                _gprsPackageType = packet.GetValue("GPRS_TYPE");
                _gprsPackageTotal = double.Parse(packet.GetValue("GPRS_TOTAL"));
                _gprsPackageLeft = double.Parse(packet.GetValue("GPRS_LEFT"));
            }
            return this.ToXmlPacket();
        }

        /// <summary>
        /// Empty, so UserStatus.Clean and ReleaseMemory leave the package figures unchanged.
        /// </summary>
        public override void Clean()
        {
        }
    }
}
