/*
 * Holds one subscribed SMS service: an id, code, type code, corp code, name, intro, subscription
 * date, fee, and whether it can be unsubscribed. Text fields start empty and the unsubscribe flag
 * starts true.
 */
namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserBusinessSmsItem
    {
        /// <summary>
        /// Kept apart from BusinessCode; the two are separate values on the item.
        /// </summary>
        string _businessID = "";
        string _businessCode = "";     // 业务代码
        string _businessTypeCode = "";
        string _corpCode = "";
        string _businessName = "";     // 业务名称
        string _businessIntro = "";    // 业务简介
        string _subsDate = "";         // 订购日期
        string _businessFee = "";
        bool _canUnsubs = true;        // 是否可退订

        public UserBusinessSmsItem()
        {
        }

        public string BusinessID
        {
            set { _businessID = value; }
        }

        public string BusinessCode
        {
            get { return _businessCode; }
            set { _businessCode = value; }
        }

        public string BusinessTypeCode
        {
            get { return _businessTypeCode; }
            set { _businessTypeCode = value; }
        }

        public string CorpCode
        {
            get { return _corpCode; }
            set { _corpCode = value; }
        }

        public string BusinessName
        {
            get { return _businessName; }
            set { _businessName = value; }
        }

        public string BusinessIntro
        {
            set { _businessIntro = value; }
        }

        public string SubsDate
        {
            get { return _subsDate; }
            set { _subsDate = value; }
        }

        public string BusinessFee
        {
            get { return _businessFee; }
            set { _businessFee = value; }
        }

        public bool CanUnsubs
        {
            get { return _canUnsubs; }
            set { _canUnsubs = value; }
        }
    }
}
