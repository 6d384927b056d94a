/*
 * Loads one notice's title and detail text from config/newestnotice/detail/<id>.xml when it is
 * constructed.
 */
using System.IO;
using System.Xml;

namespace Bravilin.iApp.welmedor.MobileBusiness.Notice
{
    public class NewestNoticeDetail
    {
        string _noticeTitle;
        string _noticeDetail;

        /// <summary>
        /// The id is joined into the path unchanged; a missing file makes StreamReader throw, so
        /// construction fails.
        /// </summary>
        public NewestNoticeDetail(string sNoticeID)
        {
            this.LoadFromFile("config/newestnotice/detail/" + sNoticeID + ".xml");
        }

        public string NoticeTitle
        {
            get { return _noticeTitle; }
            set { _noticeTitle = value; }
        }

        public string NoticeDetail
        {
            get { return _noticeDetail; }
            set { _noticeDetail = value; }
        }


        /// <summary>
        /// Both elements are optional. An absent one leaves its field null; one that is present but
        /// empty has no FirstChild and throws NullReferenceException.
        /// </summary>
        private void LoadFromFile(string sXMLFileName)
        {
            // 随应用发布的数据文件，在应用目录的 Resources 下
            using (StreamReader sr = new StreamReader(sXMLFileName))
            {
                string xmlString = sr.ReadToEnd();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlString);

                // 读取名称信息
                if (xmlDoc.DocumentElement["NoticeTitle"] != null)
                {
                    _noticeTitle = xmlDoc.DocumentElement["NoticeTitle"].FirstChild.Value;
                }

                // 读取详细信息
                if (xmlDoc.DocumentElement["NoticeDetail"] != null)
                {
                    _noticeDetail = xmlDoc.DocumentElement["NoticeDetail"].FirstChild.Value;
                }
            }
        }
    }
}
