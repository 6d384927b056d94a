/*
 * Keeps the signed-in user's account state in one shared UserStatus: phone number, brand, login
 * type, fee plan, province, binding flag, access rights, and the cached data objects for points,
 * fees, package, bills, subscribed services and hall queue. SaveToFile gathers these parts into
 * one XmlPacket and writes userstatus.xml; LoadFromFile reads it back and has the bill-month list
 * and notice read info load from their own files. AddPopedom and ResetPopedom turn the login type
 * and binding state into OR'ed UserPopedomType flags held in UserPopedom. ReleaseMemory drops
 * cached data but keeps the login, while Clean also resets the rights and clears notice read info.
 */
using System;

using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.MobileBusiness.Favor;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;

using Bravilin.Net;
using Bravilin.Net.XmlPacket;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.Notice;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar;
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserStatus
    {
        /// <summary>
        /// File name passed both to WriteToNSDictionaryFile in SaveToFile and to
        /// LoadXmlPacketFromDictionaryFile in LoadFromFile, so the two always meet on the same
        /// file.
        /// </summary>
        private const string SETTING_FILE = "userstatus.xml";

        /// <summary>
        /// Created on the first read of Instance; the public constructor still allows separate
        /// objects that share nothing with this one.
        /// </summary>
        private static UserStatus _instance = null;
        /// <summary>
        /// UserPopedom's constructor resets it to None, and it changes only through AddPopedom and
        /// ResetPopedom here.
        /// </summary>
        UserPopedom _userPopedom = new UserPopedom();
        private UserIntegral _userIntegral = new UserIntegral();
        private UserBillMonthList _userBillMonthList = new UserBillMonthList();
        private UserFeeInfor _userFeeInfo = new UserFeeInfor();
        private UserPackageInfo _userPackageInfo = new UserPackageInfo();
        private UserNoticeReadInfo _userNoticeReadInfo = new UserNoticeReadInfo();
        private UserRecentBillTotalInfo _userRecentBillTotalInfo = new UserRecentBillTotalInfo();
        private UserMobileBusinessInfo _userMobileBusinessInfo = new UserMobileBusinessInfo();
        private UserSmsBusinessInfo _userSmsBusinessInfo = new UserSmsBusinessInfo();
        private UserHallQueueInfo _userHallQueueInfo = new UserHallQueueInfo();

        private string _msisdn = "";
        private string _oldMsisdn = "13900000000";
        private AcceptBusinessBrand _mobileBrand = AcceptBusinessBrand.ANP;
        private bool _isLogin = false;
        /// <summary>
        /// Copied from ClientSetting when this object is constructed, so the first UserStatus
        /// access also creates ClientSetting; a fee code loaded into ClientSetting afterwards does
        /// not update this copy, while IsFullFunction compares against the newer setting.
        /// </summary>
        private string _feeCode = ClientSetting.Instance.FullFunctionFeeCode;
        private string _feeName = "神州行畅享版全功能";       // 畅享全功能
        private string _provinceCode = "010";    // 北京
        private string _provinceName = "北京市";
        private UserLoginType _userLoginType = UserLoginType.NoLogin;
        private bool _isBindMsisdn = false;		// 是否绑定手机号
        private string _bindExpiredDate = "";   // 绑定过期日期，传送模拟短信和上行短信需要此参数 (格式 2010年8月18日）

        public UserStatus()
	    {
        }

        static UserStatus()
        {
        }

        public static UserStatus Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new UserStatus();
                return _instance;
            }
        }

        /// <summary>
        /// True only when the user's fee code equals ClientSetting's full-function fee code at the
        /// moment of the call; string == compares by value and is case-sensitive.
        /// </summary>
        public bool IsFullFunction
        {
            get
            {
                if (ClientSetting.Instance.FullFunctionFeeCode == _feeCode)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Holds several flags at once (at least Nomal plus a login right after ResetPopedom), so
        /// test one right with a bitwise AND rather than with equality.
        /// </summary>
        public UserPopedomType CurrentPopedom
        {
            get { return _userPopedom.CurrentPopedom; }
        }

        public UserIntegral UserIntegral
        {
            get { return _userIntegral; }
            set { _userIntegral = value; }
        }

        public UserBillMonthList UserBillMonthList
        {
            get { return _userBillMonthList; }
        }

        public UserFeeInfor UserFeeInfo
        {
            get { return _userFeeInfo; }
            set { _userFeeInfo = value; }
        }

        public UserPackageInfo UserPackageInfo
        {
            get { return _userPackageInfo; }
            set { _userPackageInfo = value; }
        }

        public UserNoticeReadInfo UserNoticeReadInfo
        {
            set { _userNoticeReadInfo = value; }
        }

        public UserRecentBillTotalInfo UserRecentBillTotalInfo
        {
            get { return _userRecentBillTotalInfo; }
            set { _userRecentBillTotalInfo = value; }
        }

        public UserMobileBusinessInfo UserMobileBusinessInfo
        {
            get { return _userMobileBusinessInfo; }
            set { _userMobileBusinessInfo = value; }
        }

        public UserSmsBusinessInfo UserSmsBusinessInfo
        {
            get { return _userSmsBusinessInfo; }
            set { _userSmsBusinessInfo = value; }
        }

        public UserHallQueueInfo UserHallQueueInfo
        {
            set { _userHallQueueInfo = value; }
        }

        public string Msisdn
        {
            get { return _msisdn; }
            set { _msisdn = value; }
        }

        public string OldMsisdn
        {
            set { _oldMsisdn = value; }
        }


        public AcceptBusinessBrand MobileBrand
        {
            set { _mobileBrand = value; }
        }

        public bool IsLogin
        {
            get { return _isLogin; }
            set { _isLogin = value; }
        }

        public string FeeCode
        {
            set { _feeCode = value; }
        }

        public string FeeName
        {
            set { _feeName = value; }
        }

        /// <summary>
        /// AcceptBusinessList reads this to pick its service list: "020" is kept there and any
        /// other code becomes "000".
        /// </summary>
        public string ProvinceCode
        {
            get { return _provinceCode; }
            set { _provinceCode = value; }
        }

        public string ProvinceName
        {
            set { _provinceName = value; }
        }

        public UserLoginType UserLoginType
        {
            set { _userLoginType = value; }
        }

        public bool IsBindMsisdn
        {
            set { _isBindMsisdn = value; }
        }

        public string BindExpiredDate
        {
            set { _bindExpiredDate = value; }
        }


        /// <summary>
        /// For each cached data object this passes the object's SettingFile to its LoadFormString
        /// and nests the returned packet under a fixed key. The current rights go in as an int in a
        /// nested packet, the scalar fields go in as plain values, and notice read info is saved
        /// through its own SaveToFile instead of being nested.
        /// </summary>
        public void SaveToFile()
        {
            XmlPacket packet = new XmlPacket(XmlPacket.ROOT_NODE_NAME);

            // 当前拥有的权限
            XmlPacket opedomPacket = new XmlPacket(XmlPacket.ROOT_NODE_NAME);
            // LoadFromFile does not read this key back; after a load, rights change only through
            // ResetPopedom and AddPopedom.
            opedomPacket.SetValue("CURRENT_POPEDOM", (int)_userPopedom.CurrentPopedom);
            packet.AddSubPacket("CURRENT_POPEDOM", opedomPacket);
            // 用户积分
            packet.AddSubPacket("USER_INTEGRAL", 
                _userIntegral.LoadFormString(_userIntegral.SettingFile));

            // 资费信息
            packet.AddSubPacket("USER_FEE",
                _userFeeInfo.LoadFormString(_userFeeInfo.SettingFile));

            // 套餐信息
            packet.AddSubPacket("USER_PACKAGE", 
                _userPackageInfo.LoadFormString(_userPackageInfo.SettingFile));

            // 通知是否已阅读
            _userNoticeReadInfo.SaveToFile();

            // 用户账单汇总列表
            packet.AddSubPacket("USER_RECENT_BILL", 
                _userRecentBillTotalInfo.LoadFormString(_userRecentBillTotalInfo.SettingFile));

            // 用户业务列表
            packet.AddSubPacket("USER_BUSINESS_MOBILE", 
                _userMobileBusinessInfo.LoadFormString(_userMobileBusinessInfo.SettingFile));

            packet.AddSubPacket("USER_BUSINESS_SMS", 
                _userSmsBusinessInfo.LoadFormString(_userSmsBusinessInfo.SettingFile));

            packet.AddSubPacket("USER_HALL_QUEUE_INFO", 
                _userHallQueueInfo.LoadFormString(_userHallQueueInfo.SettingFile));

            packet.SetValue("USER_MSISDN", _msisdn);
            packet.SetValue("USER_OLD_MSISDN", _oldMsisdn);
            // Enums are stored as ints, so renumbering or reordering AcceptBusinessBrand or
            // UserLoginType members changes what an existing file loads back as.
            packet.SetValue("USER_BRAND", (int)_mobileBrand);
            packet.SetValue("USER_IS_LOGIN", _isLogin);
            packet.SetValue("USER_FEE_CODE", _feeCode);
            packet.SetValue("USER_FEE_NAME", _feeName);
            packet.SetValue("USER_PROVINCE_CODE", _provinceCode);
            packet.SetValue("USER_PROVINCE_NAME", _provinceName);
            packet.SetValue("USER_USER_LOGIN_TYPE", (int)_userLoginType);
            packet.SetValue("USER_IS_BIND_MSISDN", _isBindMsisdn);
            packet.SetValue("USER_BIND_EXPIRED_DATE", _bindExpiredDate);

            packet.WriteToNSDictionaryFile(UserStatus.SETTING_FILE);
            packet.Dispose();
        }

        /// <summary>
        /// Restores what SaveToFile wrote. A nested part is loaded only when its key exists, so a
        /// missing part keeps the object's current contents. The bill-month list and notice read
        /// info load from their own files no matter what this packet holds. The scalar values below
        /// are read without any such check.
        /// </summary>
        public void LoadFromFile()
        {
            XmlPacket packet = IPhoneUtility.LoadXmlPacketFromDictionaryFile(UserStatus.SETTING_FILE);

            // 用户积分
            if (packet.HasSubPacket("USER_INTEGRAL"))
            {
                _userIntegral.LoadFormString(packet.SubPacket("USER_INTEGRAL"));
            }

            // 用户账期列表
            _userBillMonthList.LoadFromFile();

            // 资费信息
            if (packet.HasSubPacket("USER_FEE"))
            {
                _userFeeInfo.LoadFormString(packet.SubPacket("USER_FEE"));
            }

            // 套餐信息
            if (packet.HasSubPacket("USER_PACKAGE"))
            {
                _userPackageInfo.LoadFormString(packet.SubPacket("USER_PACKAGE"));
            }

            // 通知是否已阅读
            _userNoticeReadInfo.LoadFromFile();

            // 用户账单汇总列表
            if (packet.HasSubPacket("USER_RECENT_BILL"))
            {
                _userRecentBillTotalInfo.LoadFormString(packet.SubPacket("USER_RECENT_BILL"));
            }

            // 用户业务列表
            if (packet.HasSubPacket("USER_BUSINESS_MOBILE"))
            {
                _userMobileBusinessInfo.LoadFormString(packet.SubPacket("USER_BUSINESS_MOBILE"));
            }

            if (packet.HasSubPacket("USER_BUSINESS_SMS"))
            {
                _userSmsBusinessInfo.LoadFormString(packet.SubPacket("USER_BUSINESS_SMS"));
            }

            if (packet.HasSubPacket("USER_HALL_QUEUE_INFO"))
            {
                _userHallQueueInfo.LoadFormString(packet.SubPacket("USER_HALL_QUEUE_INFO"));
            }

            _msisdn = packet.GetValue("USER_MSISDN");
            _oldMsisdn = packet.GetValue("USER_OLD_MSISDN");
            // Enum.Parse accepts the numeric text of a stored int as well as a member name; other
            // text throws ArgumentException and null throws ArgumentNullException.
            _mobileBrand = (AcceptBusinessBrand)Enum.Parse(typeof(AcceptBusinessBrand), packet.GetValue("USER_BRAND"));
            // Boolean.Parse accepts "True" or "False" in any case and throws FormatException on
            // other text, so a bad value stops the load here and the fields after it keep their
            // previous values.
            _isLogin = Boolean.Parse(packet.GetValue("USER_IS_LOGIN"));
            _feeCode = packet.GetValue("USER_FEE_CODE");
            _feeName = packet.GetValue("USER_FEE_NAME");
            _provinceCode = packet.GetValue("USER_PROVINCE_CODE");
            _provinceName = packet.GetValue("USER_PROVINCE_NAME");
            _userLoginType = (UserLoginType)Enum.Parse(typeof(UserLoginType), packet.GetValue("USER_USER_LOGIN_TYPE"));
            _isBindMsisdn = Boolean.Parse(packet.GetValue("USER_IS_BIND_MSISDN"));
            _bindExpiredDate = packet.GetValue("USER_BIND_EXPIRED_DATE");

            packet.Dispose();
        }

        /// <summary>
        /// Records the login type and ORs in the matching right: CodeLogin adds MemberNeedCode,
        /// FreeLogin adds FreeLogin, NoLogin adds NoLogin, and any other value only updates the
        /// recorded type. For CodeLogin and NoLogin it then adds the binding rights. Nothing is
        /// removed here; ResetPopedom clears the flags before calling this.
        /// </summary>
        public void AddPopedom(UserLoginType loginType)
        {
            _userLoginType = loginType;
            bool needShowMsg = false;

            if (UserLoginType.CodeLogin == loginType)
            {
                AddPopedom(UserPopedomType.MemberNeedCode);
                needShowMsg = true;
            }
            else if (UserLoginType.FreeLogin == loginType)
            {
                AddPopedom(UserPopedomType.FreeLogin);
            }
            else if (UserLoginType.NoLogin == loginType)
            {
                AddPopedom(UserPopedomType.NoLogin);
                needShowMsg = true;
            }


            // 如果是免输入登录，不提示信息
            if (needShowMsg)
            {
                // 如果没绑定号码，添加绑定的权限
                if (!_isBindMsisdn)
                {
                    // Example: CodeLogin with no bound number gives MemberNeedCode |
                    // HasNoBindMsisdn, plus Nomal when reached through ResetPopedom.
                    AddPopedom(UserPopedomType.HasNoBindMsisdn);
                }
                else
                {
                    // 如果绑定超期，添加超期的权限
                    string bindExpired = IPhoneUtility.HomeDirectory + "/Library/Caches/BindExpired.xml";
                    // Only the presence of BindExpired.xml under Library/Caches counts; the file's
                    // contents and _bindExpiredDate are not examined here.
                    if (System.IO.File.Exists(bindExpired))
                    {
                        AddPopedom(UserPopedomType.BindExpired);
                    }

                }
            }
        }

        public void AddPopedom(UserPopedomType opedomType)
        {
            _userPopedom.AddPopedom(opedomType);
        }

        /// <summary>
        /// 图片缓存目录
        /// </summary>
        public string GetTempImageDir()
        {
            return IPhoneUtility.HomeDirectory + "/Library/Caches/ImageCache";
        }

        /// <summary>
        /// Order matters: clearing first drops rights left from an earlier login, Nomal is the base
        /// right every state keeps, and the login-type rights come last because they read
        /// _userLoginType and _isBindMsisdn as currently set, so set those first.
        /// </summary>
        public void ResetPopedom()
        {
            // 首先把权限置为空
            _userPopedom.ResetPopedom();

            // 增加正常的浏览
            _userPopedom.AddPopedom(UserPopedomType.Nomal);

            // 增加登录类型权限
            AddPopedom(_userLoginType);
        }

        /// <summary>
        /// Frees cached data but leaves login type, rights, phone number and notice read info in
        /// place, so the user stays signed in. It also empties the shared ApplyBusinessPool, the
        /// temporary image directory and the web view cache, none of which Clean touches.
        /// </summary>
        public void ReleaseMemory()
        {
            // 释放UserStatus包括如下内容
            // 释放账期账单列表
            _userBillMonthList.ReleaseMemory();

            // 用户账户积分
            // 当月 上月 本年积分数据
            _userIntegral.Clean();
            // 账户余额信息
            _userFeeInfo.Clean();
            // 套餐余量信息
            _userPackageInfo.Clean();
            // 用户最近6个月的账单合计
            _userRecentBillTotalInfo.Clean();
            // 用户拥有的增值业务信息
            _userMobileBusinessInfo.Clean();
            _userSmsBusinessInfo.Clean();

            _userHallQueueInfo.Clean();

            // 订购新业务的列表
            ApplyBusinessPool.Instance.ReleaseMemory();

            // 删除ImageCache下文件
            IPhoneUtility.deleteAllFile(this.GetTempImageDir());

            // 释放webview的缓存
            JavaScriptOperator.Instance.ClearCache();
        }

        /// <summary>
        /// Rebuilds rights from the recorded login type, which is kept, and then clears every
        /// cached data object, including notice read info and the red counter held on
        /// ClientApplication. Unlike ReleaseMemory, it leaves the image cache, web view cache and
        /// ApplyBusinessPool untouched.
        /// </summary>
        public void Clean()
        {
            ResetPopedom();

            _userIntegral.Clean();
            _userBillMonthList.ReleaseMemory();
            _userFeeInfo.Clean();
            _userPackageInfo.Clean();
            _userNoticeReadInfo.Clean();
            ClientApplication.Instance.RedCount.Clean();
            _userRecentBillTotalInfo.Clean();
            _userMobileBusinessInfo.Clean();
            _userSmsBusinessInfo.Clean();
            _userHallQueueInfo.Clean();
        }
    }
}
