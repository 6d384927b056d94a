/*
 * Holds one orderable service as read from a BusinessItem node by AcceptBusinessList.LoadFromFile:
 * code, name, type code and type, brand name and brand, SMS command and destination, parent code,
 * and whether online acceptance is supported. BusinessCode is the key AcceptBusinessList uses in
 * its hashtable, so within one list it must be unique and non-null.
 */
using Bravilin.iApp.welmedor.MobileBusiness.Search;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    public partial class AcceptBusinessListItem : IMBTransToSearchResultItem
    {
        string _businessCode;             // 业务代码
        string _businessName;             // 业务名称
        string _businessName_JianPin;
        string _businessTypeCode;
        AcceptBusinessType _businessType;
        string _brandName;
        AcceptBusinessBrand _brand;
        string _smsCommand;
        string _smsDestDN;
        string _parentBusinessCode;
        bool _supportOnlineAccept;
        string _iconFilePathName;
        string _iconLargeFilePathName;
        string _subTitleText;

        public AcceptBusinessListItem()
	    {
        }

        /// <summary>
        /// AcceptBusinessList.AddItem reads it as the hashtable key.
        /// </summary>
        public string BusinessCode
        {
            get { return _businessCode; }
            set { _businessCode = value; }
        }

        public string BusinessName
        {
            get { return _businessName; }
            set { _businessName = value; }
        }

        public string BusinessName_JianPin
        {
            get { return _businessName_JianPin; }
            set { _businessName_JianPin = value; }
        }

        public string BusinessTypeCode
        {
            set { _businessTypeCode = value; }
        }

        /// <summary>
        /// When loaded from file, this comes from getBusinessType applied to the same
        /// BusinessTypeCode text stored in BusinessTypeCode, so the two always agree.
        /// </summary>
        public AcceptBusinessType BusinessType
        {
            set { _businessType = value; }
        }

        public string BrandName
        {
            set { _brandName = value; }
        }

        public AcceptBusinessBrand Brand
        {
            set { _brand = value; }
        }

        public string SmsCommand
        {
            set { _smsCommand = value; }
        }

        public string SmsDestDN
        {
            set { _smsDestDN = value; }
        }

        public string ParentBusinessCode
        {
            set { _parentBusinessCode = value; }
        }

        /// <summary>
        /// AcceptBusinessList.LoadFromFile sets this to true when the XML has no
        /// SupportOnlineAccept element.
        /// </summary>
        public bool SupportOnlineAccept
        {
            set { _supportOnlineAccept = value; }
        }

        public string IconFilePathName
        {
            get { return _iconFilePathName; }
        }

        public string IconLargeFilePathName
        {
            get { return _iconLargeFilePathName; }
        }

        public string SubTitleText
        {
            get { return _subTitleText; }
        }

        public string AppStoreLink
        {
            get { return ""; }
        }

        /// <summary>
        /// 业务类型：BusinessTypeCode为类型的名称或数值
        /// </summary>
        public static AcceptBusinessType getBusinessType(string sTypeCode)
        {
            return (AcceptBusinessType)System.Enum.Parse(typeof(AcceptBusinessType), sTypeCode, true);
        }

        /// <summary>
        /// 品牌：Brand为品牌的名称或数值
        /// </summary>
        public static AcceptBusinessBrand getBusinessBrand(string sBrand)
        {
            return (AcceptBusinessBrand)System.Enum.Parse(typeof(AcceptBusinessBrand), sBrand, true);
        }

        public MBSearchResultItem ToMBSearchResultItem()
        {
            MBSearchResultItem item = new MBSearchResultItem();
            item.IconFileName = _iconFilePathName;
            item.TitleText = _businessName;
            item.SubTitleText = _subTitleText;
            item.AttachedObject = this;
            item.ResultType = MBSearchResultType.AcceptBusiness;
            item.ResultKey = _businessCode;
            return item;
        }
    }
}
