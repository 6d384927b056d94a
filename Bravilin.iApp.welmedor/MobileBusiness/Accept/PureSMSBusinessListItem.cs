/*
 * Holds one SMS-only service: code, name, BusinessName_JianPin text, SMS command and destination
 * number. It is marked Obsolete, so every use compiles with a warning; PureSMSBusinessList fills
 * it.
 */
using System;

using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.MobileBusiness.Search;
using Bravilin.iApp.welmedor.Common;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    [Obsolete]
    public partial class PureSMSBusinessListItem : IMBTransToSearchResultItem
    {
        /// <summary>
        /// The fields have no initialisers, so any value not set by PureSMSBusinessList stays null.
        /// </summary>
        string _businessCode;
        string _businessName;
        string _businessName_JianPin;
        string _smsCommand;
        string _smsDestDN;


        public PureSMSBusinessListItem()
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

        public string BusinessName_JianPin
        {
            get { return _businessName_JianPin; }
            set { _businessName_JianPin = value; }
        }

        public string SmsCommand
        {
            set { _smsCommand = value; }
        }

        public string SmsDestDN
        {
            set { _smsDestDN = value; }
        }

        /// <summary>
        /// The hit's title is the name and its subtitle is the SMS command. IconFileName is never
        /// set, so it stays null. The business code becomes ResultKey, the value RemoveDuplicateKey
        /// compares, so a code shared with another list's item counts as a duplicate.
        /// </summary>
        public MBSearchResultItem ToMBSearchResultItem()
        {
            MBSearchResultItem item = new MBSearchResultItem();
            item.TitleText = _businessName;
            item.SubTitleText = _smsCommand;
            // The item itself is attached, not a copy, so later changes made through its setters
            // are visible through the hit.
            item.AttachedObject = this;
            // This type lets callers tell these hits apart from the AcceptBusiness hits built by
            // AcceptBusinessListItem.
            item.ResultType = MBSearchResultType.PureSMSBusiness;
            item.ResultKey = _businessCode;
            return item;
        }
    }
}
