/*
 * Wraps the user's SMS service list as one UserDataBase part of UserStatus; Clean is empty, so
 * cleaning leaves the list in place.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserSmsBusinessInfo : UserDataBase
    {
        UserBusinessSMS _userBusinessSmsList = new UserBusinessSMS();

        public UserSmsBusinessInfo()
        {
        }

        public UserBusinessSMS UserBusinessSmsList
        {
            get { return _userBusinessSmsList; }
            set { _userBusinessSmsList = value; }
        }

        public override void WriteToXmlPacket(XmlPacket packet)
        {
        }

        public override void Clean()
        {
        }

        /// <summary>
        /// The list is not kept in the packet: this returns the packet of what WriteToXmlPacket writes.
        /// </summary>
        public override XmlPacket LoadFormString(string xmlString)
        {
            return this.ToXmlPacket();
        }
    }
}
