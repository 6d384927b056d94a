/*
 * Loads a FavorPlay entry's name and detail text from config/favorplay/detail/<id>.xml when it is
 * constructed.
 */
using System.IO;
using System.Xml;

namespace Bravilin.iApp.welmedor.MobileBusiness.Favor
{
    public class FavorPlayDetail
    {
        string _favorName;
        string _favorDetail;

        /// <summary>
        /// There is no existence check, unlike AcceptBusinessDetail; a missing file makes
        /// StreamReader throw, so construction fails.
        /// </summary>
        public FavorPlayDetail(string sFavorID)
        {
            this.LoadFromFile("config/favorplay/detail/" + sFavorID + ".xml");
        }

        public string FavorName
        {
            get { return _favorName; }
            set { _favorName = value; }
        }

        public string FavorDetail
        {
            get { return _favorDetail; }
            set { _favorDetail = value; }
        }


        /// <summary>
        /// Each element is optional. An absent one leaves its field null, but one that is present
        /// and empty has no FirstChild and throws NullReferenceException.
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
                if (xmlDoc.DocumentElement["FavorName"] != null)
                {
                    _favorName = xmlDoc.DocumentElement["FavorName"].FirstChild.Value;
                }

                // 读取详细信息
                if (xmlDoc.DocumentElement["FavorDetail"] != null)
                {
                    _favorDetail = xmlDoc.DocumentElement["FavorDetail"].FirstChild.Value;
                }
            }
        }
    }
}
