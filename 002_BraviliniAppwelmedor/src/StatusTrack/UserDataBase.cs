/*
 * Base for user data objects that have their own file. Subclasses supply WriteToXmlPacket,
 * LoadFormString and Clean, while SaveToFile and LoadFromFile use SettingFile as the file name, so
 * SettingFile has to be set before either is called.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public abstract class UserDataBase
    {
        private string _settingFile;
        private string _msisdn;

        public abstract void WriteToXmlPacket(XmlPacket packet);

        public abstract XmlPacket LoadFormString(string xmlString);

        public abstract void Clean();

        protected UserDataBase()
        {
        }

        public string SettingFile
        {
            get { return _settingFile; }
            set { _settingFile = value; }
        }

        public string Msisdn
        {
            set { _msisdn = value; }
        }

        public void SaveToFile()
        {
            XmlPacket packet = new XmlPacket(XmlPacket.ROOT_NODE_NAME);

            this.WriteToXmlPacket(packet);

            packet.WriteToNSDictionaryFile(_settingFile);
            packet.Dispose();
        }

        public void LoadFromFile()
        {
            // The packet LoadFormString returns is dropped here; UserBillMonthList calls
            // LoadFormString directly so it can test that result for null.
            this.LoadFormString(_settingFile);
        }
    }
}
