/*
 * Wraps the user's mobile service list as one UserDataBase part of UserStatus; Clean is empty, so
 * UserStatus.Clean and ReleaseMemory leave the list in place.
 */
using Bravilin.Net;
using Bravilin.Net.XmlPacket;


namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserMobileBusinessInfo : UserDataBase
    {
        UserBusinessMobile _userBusinessMobileList = new UserBusinessMobile();

        public UserMobileBusinessInfo()
        {
        }

        public UserBusinessMobile UserBusinessMobileList
        {
            get { return _userBusinessMobileList; }
            set { _userBusinessMobileList = value; }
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
