/*
 * Holds the same package figures as UserPackageInfo plus a phone number, as a plain object. It
 * does not derive from UserDataBase, so it has no file or packet methods and nothing here saves
 * it. Defaults are empty text, zero amounts and the ANP brand.
 */
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class HTCUserPackageInfo
    {
        string _msisdn = "";
        AcceptBusinessBrand _brand = AcceptBusinessBrand.ANP;

        string _voicePackageType = "";
        /// <summary>
        /// Voice and SMS amounts are integers, while the GPRS total and remainder below are
        /// doubles, matching UserPackageInfo.
        /// </summary>
        int _voicePackageTotal = 0;
        int _voicePackageLeft = 0;

        string _smsPackageType = "";
        int _smsPackageTotal = 0;
        int _smsPackageLeft = 0;

        string _gprsPackageType = "";
        double _gprsPackageTotal = 0;
        double _gprsPackageLeft = 0;

        public HTCUserPackageInfo()
	    {
        }

        public string Msisdn
        {
            set { _msisdn = value; }
        }

        public AcceptBusinessBrand Brand
        {
            set { _brand = value; }
        }

        public string VoicePackageType
        {
            set { _voicePackageType = value; }
        }

        public int VoicePackageTotal
        {
            set { _voicePackageTotal = value; }
        }

        public int VoicePackageLeft
        {
            set { _voicePackageLeft = value; }
        }

        public string SmsPackageType
        {
            set { _smsPackageType = value; }
        }

        public int SmsPackageTotal
        {
            set { _smsPackageTotal = value; }
        }

        public int SmsPackageLeft
        {
            set { _smsPackageLeft = value; }
        }

        public string GprsPackageType
        {
            set { _gprsPackageType = value; }
        }

        public double GprsPackageTotal
        {
            set { _gprsPackageTotal = value; }
        }

        public double GprsPackageLeft
        {
            set { _gprsPackageLeft = value; }
        }
    }
}
