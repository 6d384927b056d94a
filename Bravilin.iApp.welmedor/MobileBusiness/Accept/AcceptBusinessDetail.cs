/*
 * Loads the detail text for one service, looked up by business code, from bundled XML. The
 * constructor tries the new-business directory first and then the normal one; if neither file
 * exists, nothing is loaded and the detail stays null.
 */
using System.IO;
using System.Xml;
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    public class AcceptBusinessDetail
    {
        private const string NORMAL_BUSINESS_DETAIL_DIRECTORY = "config/accept/busi_detail/";
        private const string NEW_BUSINESS_DETAIL_DIRECTORY = "config/new_busi/new_busi_detail/";

        private string _businessCode;
        private string _businessDetail;

        public AcceptBusinessDetail(string sBusinessCode)
        {

            _businessCode = sBusinessCode;

            // Example: code "X" is looked for as config/new_busi/new_busi_detail/X.xml, and if
            // that is absent, as config/accept/busi_detail/X.xml.
            string defDetailFileName = AcceptBusinessDetail.NEW_BUSINESS_DETAIL_DIRECTORY + sBusinessCode + ".xml";

            //产品详情样式
            if (IPhoneUtility.IsFileExist(defDetailFileName))
            {
                this.LoadFromFile(defDetailFileName);
            }
            else
            {
                defDetailFileName = AcceptBusinessDetail.NORMAL_BUSINESS_DETAIL_DIRECTORY + sBusinessCode + ".xml";
                if (IPhoneUtility.IsFileExist(defDetailFileName))
                {
                    this.LoadFromFile(defDetailFileName);
                }
            }

        }

        public string BusinessCode
        {
            set { _businessCode = value; }
        }

        public string BusinessDetail
        {
            get { return _businessDetail; }
            set { _businessDetail = value; }
        }

        /// <summary>
        /// Takes the text of the root's BusinessDetail element. An absent element leaves the detail
        /// unchanged; one that is present but empty has no FirstChild and throws
        /// NullReferenceException.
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
                if (xmlDoc.DocumentElement["BusinessDetail"] != null)
                {
                    _businessDetail = xmlDoc.DocumentElement["BusinessDetail"].FirstChild.Value;
                }
            }
        }
    }
}
