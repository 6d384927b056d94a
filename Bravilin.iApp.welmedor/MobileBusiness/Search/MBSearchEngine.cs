/*
 * Provides one shared MBSearchEngine, created on the first read of Instance; its constructor does
 * nothing. MBSearchText searches the business lists by name or jianpin.
 */
using System;
using Bravilin.Net;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness.NewBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.Notice;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Bravilin.iApp.welmedor.MobileBusiness.Search
{
    public class MBSearchEngine
    {
        //单例模式
        private static MBSearchEngine _thisInstance;
        /// <summary>
        /// The public constructor still allows other instances, separate from this shared one.
        /// </summary>
        public static MBSearchEngine Instance
        {
            get
            {
                if (_thisInstance == null)
                    _thisInstance = new MBSearchEngine();
                return _thisInstance;
            }
        }

        public MBSearchEngine()
        {
        }

        /// <summary>
        /// 检索业务办理、新增业务和纯短信业务列表，重复的业务只保留一个。
        /// 中文检索文本再向服务器查询简拼（PINYIN_QUERY），按简拼检索。
        /// </summary>
        public MBSearchResultList MBSearchText(string sTextForSearch)
        {
            // The first pass searches all three lists with the text exactly as typed.
            MBSearchResultList resultList = SearchBusinessLists(sTextForSearch);

            string sJianPin = QueryJianPin(sTextForSearch);
            // The second pass runs only when a usable jianpin came back; otherwise the results
            // come from the typed text alone.
            if (!string.IsNullOrEmpty(sJianPin))
            {
                resultList.MergeFrom(SearchBusinessLists(sJianPin));
            }

            // Duplicates are removed after both passes, because one service can match by name and
            // again by jianpin, or appear in more than one list.
            resultList.RemoveDuplicateKey();
            return resultList;
        }

        private MBSearchResultList SearchBusinessLists(string sTextForSearch)
        {
            MBSearchResultList resultList = new MBSearchResultList();
            // Reading AcceptBusinessList.Instance may load its list file, and the first read of
            // PureSMSBusinessList.Instance reads its file. The first search can therefore do file
            // I/O. PureSMSBusinessList is Obsolete, so this line compiles with a warning.
            resultList.MergeFrom(AcceptBusinessList.Instance.MBSearchText(sTextForSearch));
            resultList.MergeFrom(NewBusinessList.Instance.MBSearchText(sTextForSearch));
            resultList.MergeFrom(PureSMSBusinessList.Instance.MBSearchText(sTextForSearch));
            return resultList;
        }

        /// <summary>
        /// 中文检索文本的简拼；不是中文、服务器不通或没有全部字的简拼时为null
        /// </summary>
        private string QueryJianPin(string sTextForSearch)
        {
            // Pure ASCII text such as "yd" is never sent to the server; a request goes out only
            // when at least one character is above 127.
            if (string.IsNullOrEmpty(sTextForSearch) || !HasNonAscii(sTextForSearch))
                return null;

            HTMSPinyinQueryReq request = new HTMSPinyinQueryReq();
            request.CommandID = SERVICE_REQUEST_COMMAND_ID.PinYinQuery;
            request.ChineseString = sTextForSearch;
            // The as cast turns a reply of any other type into null, which the next check treats
            // as no jianpin.
            HTMSPinyinQueryResp response = new BusinessPacketBase().SendRequest(request) as HTMSPinyinQueryResp;
            // A reply that itself contains non-ASCII characters is rejected, so the second pass
            // searches only a pure ASCII jianpin.
            if (response == null || response.ErrorCode != HTMErrorCode.Success || string.IsNullOrEmpty(response.JianpinString)
                || HasNonAscii(response.JianpinString))
                return null;
            return response.JianpinString;
        }

        private static bool HasNonAscii(string sText)
        {
            foreach (char c in sText)
            {
                // This tests each UTF-16 code unit, so any Chinese character counts. Example:
                // "abc" gives false, and text with one Chinese character gives true.
                if (c > 127)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 名称或简拼包含检索文本（不分大小写）；空的检索文本不匹配
        /// </summary>
        public static bool IsMatch(string sTextForSearch, string sName, string sJianPin)
        {
            // An empty query matches nothing, so a blank search returns no results rather than
            // every item.
            if (string.IsNullOrEmpty(sTextForSearch))
                return false;
            // The ordinal comparison ignores case, so "YD" matches a jianpin "yd". A null name or
            // jianpin is skipped instead of throwing.
            return (sName != null && sName.IndexOf(sTextForSearch, StringComparison.OrdinalIgnoreCase) >= 0)
                || (sJianPin != null && sJianPin.IndexOf(sTextForSearch, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
