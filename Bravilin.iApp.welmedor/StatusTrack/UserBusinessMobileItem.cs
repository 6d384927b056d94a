/*
 * Holds one subscribed mobile service: code, name, intro, subscription date, fee, and whether it
 * can be unsubscribed. Text fields start empty.
 */
using Bravilin.Net;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserBusinessMobileItem
    {
        string _businessCode = "";     // 业务代码
        string _businessName = "";     // 业务名称
        string _businessIntro = "";    // 业务简介
        string _subsDate = "";         // 订购日期，格式预计为：2010-02-22 15:52:26
        string _businessFee = "";
        /// <summary>
        /// Starts true, so an item counts as cancellable unless a caller sets it to false.
        /// </summary>
        bool canUnsubs = true;         // 是否可退订


        public UserBusinessMobileItem()
        {

        }

        public string BusinessCode
        {
            set { _businessCode = value; }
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
            set { canUnsubs = value; }
        }
    }
}
