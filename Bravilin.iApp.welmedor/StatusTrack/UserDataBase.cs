/*
 * Base for user data objects that have their own file. Subclasses supply WriteToXmlPacket,
 * LoadFormString and Clean, while SaveToFile and LoadFromFile use SettingFile as the file name, so
 * SettingFile has to be set before either is called.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public abstract class UserDataBase
    {
        private string _settingFile;
        private string _msisdn;

        /// <summary>
        /// 输出用户信息
        /// </summary>
        public virtual void WriteToXmlPacket(XmlPacket packet)
        {
            packet.SetValue("MSISDN", _msisdn);
        }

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
            get { return _msisdn; }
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

        /// <summary>
        /// The packet in xmlString: XML text, or the name of a data file written by SaveToFile;
        /// null when there is neither.
        /// </summary>
        protected static XmlPacket ReadPacket(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
                return null;
            if (xmlString.TrimStart().StartsWith("<"))
                return XmlPacket.FromString(xmlString);
            if (!System.IO.File.Exists(IPhoneUtility.DocumentPath(xmlString)))
                return null;
            return IPhoneUtility.LoadXmlPacketFromDictionaryFile(xmlString);
        }

        /// <summary>
        /// This object's data as a packet.
        /// </summary>
        protected XmlPacket ToXmlPacket()
        {
            XmlPacket packet = new XmlPacket(XmlPacket.ROOT_NODE_NAME);
            this.WriteToXmlPacket(packet);
            return packet;
        }
    }
}
