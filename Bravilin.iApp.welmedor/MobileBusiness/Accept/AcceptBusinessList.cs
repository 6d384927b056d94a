/*
 * Holds the shared catalogue of orderable services, read from bundled XML into both an ordered
 * list and a hashtable keyed by business code. Loading is lazy: every read of Instance calls
 * ANPMayLoadFromListFile, which loads only while the stored province code is null or shorter than
 * five characters. The file is chosen from the files present and the user's province code in
 * UserStatus. ReleaseMemory empties both collections and the province code, so the next Instance
 * read loads again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;
using System.Xml;
using Bravilin.Data;
using Bravilin.iApp.welmedor.MobileBusiness.Search;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    public class AcceptBusinessList : IMBSearch
    {
        static Dictionary<string, int> dic = new Dictionary<string, int>()
        {
            {"意甲",1},
            {"意乙",2},
            {"英超",3},
            {"英冠",4},
            {"英甲",5},
            {"English Premiership",6},
            {"Championship",7},
            {"League 1",8},
        };

        static Dictionary<string, int> dicFontSize = new Dictionary<string, int>()
        {
            {"意",1},
            {"英",2},
            {"English",3},
        };

        /// <summary>
        /// Both collections hold the same item objects: the list keeps file order and the hashtable
        /// gives lookup by BusinessCode. AddItem keeps them in step.
        /// </summary>
        private ArrayList _arrBusinessItems = new ArrayList();
        private Hashtable _htBusinessItems = new Hashtable();
        private string _thisANPProvinceCode = "";

        /// <summary>
        /// If config/accept/busi_list.xml exists, it is loaded and the province code is taken from
        /// UserStatus unchanged. Otherwise the code is reduced to "020" for that province and "000"
        /// for every other, and the file is chosen from that code and the files present.
        /// </summary>
        private void ANPMayLoadFromListFile()
        {
            if (null == _thisANPProvinceCode || _thisANPProvinceCode.Length < 5)
            {
                if (IPhoneUtility.IsFileExist("config/accept/busi_list.xml"))
                {
                    _thisANPProvinceCode = UserStatus.Instance.ProvinceCode;
                    this.LoadFromFile("config/accept/busi_list.xml");
                }
                else
                {
                    // 如果当前手机号不是广东的号码，那么用全国的业务情况，否则使用广东的业务情况
                    if (UserStatus.Instance.ProvinceCode.Equals("020"))
                        _thisANPProvinceCode = "020";
                    else
                        _thisANPProvinceCode = "000";

                    // 读取首先尝试Cache中相应的列表文件，如果不存在再读取配置文件
                    bool isExist = IPhoneUtility.IsFileExist("config/accept/busi_list" + "." + _thisANPProvinceCode + ".xml");
                    if (_thisANPProvinceCode.Length > 0 && isExist)
                    {
                        LoadFromFile("config/accept/busi_list" + "." + _thisANPProvinceCode + ".xml");
                    }
                    else
                    {
                        LoadFromFile("config/accept/busi_list.xml");
                    }
                }
            }
        }

        //单例模式
        private static AcceptBusinessList _thisIntance;
        public static AcceptBusinessList Instance
        {
            get
            {
                if (_thisIntance == null)
                    _thisIntance = new AcceptBusinessList();

                // Runs on every read, not only the first, so a list emptied by ReleaseMemory is
                // loaded again on the next access.
                _thisIntance.ANPMayLoadFromListFile();
                return _thisIntance;
            }
        }

        public void ReleaseMemory()
        {
            _arrBusinessItems.Clear();
            _htBusinessItems.Clear();
            _thisANPProvinceCode = ""; // 清空地市信息，重新加载
        }

        public void AddItem(AcceptBusinessListItem item)
        {
            // Hashtable.Add throws ArgumentException on a duplicate BusinessCode and
            // ArgumentNullException on a null one. It runs before the list append, so a rejected
            // item ends up in neither collection.
            _htBusinessItems.Add(item.BusinessCode, item);
            _arrBusinessItems.Add(item);
        }

        public int ItemCount
        {
            get { return _arrBusinessItems.Count; }
        }

        /// <summary>
        /// 检索业务：名称或简拼包含检索文本的业务
        /// </summary>
        public MBSearchResultList MBSearchText(string sTextForSearch)
        {
            MBSearchResultList resultList = new MBSearchResultList();
            foreach (AcceptBusinessListItem item in _arrBusinessItems)
            {
                if (MBSearchEngine.IsMatch(sTextForSearch, item.BusinessName, item.BusinessName_JianPin))
                    resultList.AddItem(item.ToMBSearchResultItem());
            }
            return resultList;
        }

        //单例模式
        public AcceptBusinessList()
        {
            // 不读取业务列表内容
        }

        /// <summary>
        /// Both collections are replaced before reading, so a file that fails part way leaves only
        /// the items read so far. Each BusinessItem child of the root needs BusinessCode,
        /// BusinessName, BusinessTypeCode, BrandName, Brand, SmsCommand, SmsDestDN and
        /// ParentBusinessCode with text; a missing or empty one throws NullReferenceException.
        /// BusinessName_JianPin and SupportOnlineAccept are optional.
        /// </summary>
        private void LoadFromFile(string sBusinessListFileName)
        {
            _arrBusinessItems = new ArrayList();
            _htBusinessItems = new Hashtable();

            // 随应用发布的数据文件，在应用目录的 Resources 下
            using (StreamReader sr = new StreamReader(sBusinessListFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sr.ReadToEnd());

                // 读取业务列表
                XmlNodeList businessNodeList = xmlDoc.DocumentElement.SelectNodes("BusinessItem");
                foreach (XmlNode businessNode in businessNodeList)
                {
                    AcceptBusinessListItem businessItem = new AcceptBusinessListItem();

                    businessItem.BusinessCode = businessNode["BusinessCode"].FirstChild.Value;
                    businessItem.BusinessName = businessNode["BusinessName"].FirstChild.Value;

                    if (businessNode["BusinessName_JianPin"] != null)
                    {
                        businessItem.BusinessName_JianPin = businessNode["BusinessName_JianPin"].FirstChild.Value;
                    }

                    businessItem.BusinessTypeCode = businessNode["BusinessTypeCode"].FirstChild.Value;
                    businessItem.BusinessType = AcceptBusinessListItem.getBusinessType(businessNode["BusinessTypeCode"].FirstChild.Value);

                    businessItem.BrandName = businessNode["BrandName"].FirstChild.Value;
                    // The brand enum comes from the Brand element, not from the BrandName text
                    // stored just above.
                    businessItem.Brand = AcceptBusinessListItem.getBusinessBrand(businessNode["Brand"].FirstChild.Value);

                    businessItem.SmsCommand = businessNode["SmsCommand"].FirstChild.Value;
                    businessItem.SmsDestDN = businessNode["SmsDestDN"].FirstChild.Value;

                    businessItem.ParentBusinessCode = businessNode["ParentBusinessCode"].FirstChild.Value;

                    if (businessNode["SupportOnlineAccept"] != null)
                    {
                        // Boolean.Parse takes "true" or "false" in any case and throws
                        // FormatException on other text.
                        businessItem.SupportOnlineAccept = Boolean.Parse(businessNode["SupportOnlineAccept"].FirstChild.Value);
                    }
                    else
                    {
                        businessItem.SupportOnlineAccept = true;
                    }


                    this.AddItem(businessItem);
                }
            }


        }
    }
}
