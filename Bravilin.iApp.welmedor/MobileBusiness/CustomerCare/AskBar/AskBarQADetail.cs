/*
 * Loads one AskBar question and its answer from config/customercare/askbar/detail/<id>.xml when it
 * is constructed.
 */
using System.IO;
using System.Xml;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar
{
    public class AskBarQADetail
    {
        string _QAQuestion;
        string _QAAnswer;

        /// <summary>
        /// The id is joined into the path unchanged; a missing file makes StreamReader throw, so
        /// construction fails.
        /// </summary>
        public AskBarQADetail(string sQuestionID)
        {
            this.LoadFromFile("config/customercare/askbar/detail/" + sQuestionID + ".xml");
        }

        public string QAQuestion
        {
            get { return _QAQuestion; }
            set { _QAQuestion = value; }
        }

        public string QAAnswer
        {
            get { return _QAAnswer; }
            set { _QAAnswer = value; }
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
                if (xmlDoc.DocumentElement["AskBarQuestion"] != null)
                {
                    _QAQuestion = xmlDoc.DocumentElement["AskBarQuestion"].FirstChild.Value;
                }

                // 读取详细信息
                if (xmlDoc.DocumentElement["AskBarAnswer"] != null)
                {
                    _QAAnswer = xmlDoc.DocumentElement["AskBarAnswer"].FirstChild.Value;
                }
            }
        }
    }
}
