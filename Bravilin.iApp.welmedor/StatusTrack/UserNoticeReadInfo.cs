/*
 * Keeps two lists of notices, those already read and those not yet read, for UserStatus, which
 * calls its SaveToFile, LoadFromFile and Clean. Clean and Reload both empty the two lists.
 */
using System.Collections;

using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserNoticeReadInfo
    {
        private string _settingFile;
        
        // 已阅读的内容
        private ArrayList _readList = new ArrayList();


        // 未阅读的内容
        private ArrayList _noReadList = new ArrayList();

        public UserNoticeReadInfo()
	    {
        }

        /// <summary>
        /// These setters replace the list objects, so a caller holding the old reference no longer
        /// sees later changes.
        /// </summary>
        public ArrayList NoReadList
        {
            set { _noReadList = value; }
        }

        public ArrayList ReadList
        {
            set { _readList = value; }
        }

        public void WriteToXmlPacket(XmlPacket packet)
        {
        }

        public void Clean()
        {
            CleanNotice();
        }

        private void CleanNotice() 
        {
            _readList.Clear();
            _noReadList.Clear();
        }

        public void Reload()
        {
            _readList.Clear();
            _noReadList.Clear();
        }

        public void SaveToFile()
        {
        }

        public void LoadFromFile()
        {
        }
    }
}
