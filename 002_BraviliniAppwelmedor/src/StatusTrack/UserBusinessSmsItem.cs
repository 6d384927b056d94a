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
            set { _businessCode = value; }
        }

        public string BusinessTypeCode
        {
            set { _businessTypeCode = value; }
        }

        public string CorpCode
        {
            set { _corpCode = value; }
        }

        public string BusinessName
        {
            set { _businessName = value; }
        }

        public string BusinessIntro
        {
            set { _businessIntro = value; }
        }

        public string SubsDate
        {
            set { _subsDate = value; }
        }

        public string BusinessFee
        {
            set { _businessFee = value; }
        }

        public bool CanUnsubs
        {
            set { _canUnsubs = value; }
        }
    }
}
