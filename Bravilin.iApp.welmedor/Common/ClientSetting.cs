/*
 * Holds the client's configuration in one shared ClientSetting: interface and update addresses,
 * FTP login, update times, download retry count, timeout, application name, version and
 * full-function fee code, plus display and map defaults and search and auto-update switches.
 * SaveToFile writes the first group to setting.xml through XmlPacket, and LoadFromFile (called by
 * the AppDelegate at start when the file exists) reads the same keys back. Display, map, search and
 * delegate settings live only in memory.
 * UserStatus reads FullFunctionFeeCode both when it is constructed and in IsFullFunction.
 */
using System;

using Bravilin.Net;
using Bravilin.Net.XmlPacket;
using System.Drawing;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.StatusTrack;
using MonoTouch.UIKit;
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.Common
{
    public class ClientSetting
    {
        /// <summary>
        /// Shared by SaveToFile and LoadFromFile; a file saved under another name is not found by
        /// the load.
        /// </summary>
        private const string SettingFile = "setting.xml";
        public const string ClientAppStoreUrl = "http://itunes.apple.com/cn/app/id430160618?mt=8#";

        /// <summary>
        /// Created on the first read of Instance; UserStatus's field initialiser reads Instance, so
        /// constructing UserStatus also creates this object if it does not exist yet.
        /// </summary>
        private static ClientSetting _instance = null;

        private string _getInterfaceUrlAddress;
        private string _interfaceUrl;                // 客户端接口地址（访问此地址，返回当前使用的客户端接口URL）
        private string _interfaceUrlSpare;           // 备用访问地址（如果正常访问地址失效，如系统升级、地址更换等，用此地址）
        private string _dataUpdateFTPUrl;            // 数据更新FTP地址
        private string _lastUpdateInterfaceUrlTime;  // 最后一次更新客户端接口的时间
        private string _ftpUserName;
        private string _ftpPassword;
        private string _lastUpdateDataTime;
        private int _downloadTryCount;
        private int _accetpTimtoutSecond;
        private string _applicationName = "客户服务";
        private string _clientVersion = "1.0.0";
        private string _fullFunctionFeeCode;
        private int _bindValidDay;

        /// <summary>
        /// Default cell height of 48, changed through DefaultCellHeight and not saved by
        /// SaveToFile.
        /// </summary>
        private float _defaultCellHeight = 48;

        /// <summary>
        /// Default button size of 90 by 45, held in memory only.
        /// </summary>
        private SizeF _defaultButtonSize = new SizeF(90, 45);
        
        private UIColor _textColor;

        /// <summary>
        /// 默认页面的导航条背影，默认浏览对象，通常为快捷导航和详细页
        /// </summary>
        private UIColor _defaultTopBarTintColor = IPhoneUtility.ColorFromRGB(29, 181, 243);

        private UIColor _scrollTopColor;
        private UIColor _scrollBottomColor;

        /// <summary>
        /// Map state (nearby point count, location mode, last zoom delta and last centre) is set
        /// through write-only properties and not saved by SaveToFile.
        /// </summary>
        private int _locationNearbyPointCount;
        private MapLocationMode _locationMode;
        private double _lastZoomDelta;
        private double _lastLatitude;
        private double _lastLongitude;

        /// <summary>
        /// Search-scope and auto-update switches all start false and are not saved by SaveToFile.
        /// </summary>
        private bool _searchDetail;
        private bool _searchFavorplay;
        private bool _searchPacket;
        private bool _searchSmsCommand;
        private bool _autoUpdateBusiness;
        private bool _autoUpdateUserInfo;

        private double _mapSearchZoomDelta;

        private UIApplicationDelegate _mainAppDelegate;

        private bool _hasNewVersion;

        #region 单例模式
        /// <summary>
        /// 单例模式
        /// </summary>
        public ClientSetting()
	    {
        }

        /// <summary>
        /// An explicit static constructor, even an empty one, makes the static field initialisers
        /// run just before the type is first used.
        /// </summary>
        static ClientSetting()
        {
        }

        public static ClientSetting Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new ClientSetting();
                return _instance;
            }
        }
        #endregion
        public string GetInterfaceUrlAddress
        {
            get { return _getInterfaceUrlAddress; }
        }

        public string InterfaceUrl
        {
            set { _interfaceUrl = value; }
        }

        public string InterfaceUrlSpare
        {
            set { _interfaceUrlSpare = value; }
        }

        public string DataUpdateFTPUrl
        {
            get { return _dataUpdateFTPUrl; }
            set { _dataUpdateFTPUrl = value; }
        }

        public string LastUpdateInterfaceUrlTime
        {
            set { _lastUpdateInterfaceUrlTime = value; }
        }

        public string FtpUserName
        {
            get { return _ftpUserName; }
            set { _ftpUserName = value; }
        }

        public string FtpPassword
        {
            get { return _ftpPassword; }
            set { _ftpPassword = value; }
        }

        public string LastUpdateDataTime
        {
            get { return _lastUpdateDataTime; }
            set { _lastUpdateDataTime = value; }
        }

        public int DownloadTryCount
        {
            get { return _downloadTryCount; }
            set { _downloadTryCount = value; }
        }

        /// <summary>
        /// Its key is spelled ACCEPT_TIMTOUT_SECOND; the text must stay identical in SaveToFile and
        /// LoadFromFile for an existing file to load.
        /// </summary>
        public int AccetpTimtoutSecond
        {
            get { return _accetpTimtoutSecond; }
        }

        public string ApplicationName
        {
            get { return _applicationName; }
        }

        public string ClientVersion
        {
            get { return _clientVersion; }
        }

        /// <summary>
        /// UserStatus copies this when it is constructed and compares against it in IsFullFunction.
        /// </summary>
        public string FullFunctionFeeCode
        {
            get { return _fullFunctionFeeCode; }
        }

        public int BindValidDay
        {
            get { return _bindValidDay; }
        }

        public float DefaultCellHeight
        {
            set { _defaultCellHeight = value; }
        }

        public string DefaultBoldFontName
        {
            get { return "Helvetica-Bold"; }
        }
        
        public string DefaultFontName
        {
            get
            {
                return "Helvetica";
            }
        }

        public SizeF DefaultButtonSize
        {
            set { _defaultButtonSize = value; }
        }

        public UIColor TextColor
        {
            get { return _textColor; }
        }

        public UIColor DefaultTopBarTintColor
        {
            set { _defaultTopBarTintColor = value; }
        }

        public UIColor ScrollTopColor
        {
            get { return _scrollTopColor; }
        }

        public UIColor ScrollBottomColor
        {
            get { return _scrollBottomColor; }
        }

        public int LocationNearbyPointCount
        {
            set { _locationNearbyPointCount = value; }
        }

        public MapLocationMode LocationMode
        {
            set { _locationMode = value; }
        }

        public double LastZoomDelta
        {
            set { _lastZoomDelta = value; }
        }

        public double LastLatitude
        {
            set { _lastLatitude = value; }
        }

        public double LastLongitude
        {
            set { _lastLongitude = value; }
        }

        public bool SearchDetail
        {
            get { return _searchDetail; }
            set { _searchDetail = value; }
        }

        public bool SearchFavorplay
        {
            get { return _searchFavorplay; }
            set { _searchFavorplay = value; }
        }

        public bool SearchPacket
        {
            get { return _searchPacket; }
            set { _searchPacket = value; }
        }

        public bool SearchSmsCommand
        {
            get { return _searchSmsCommand; }
            set { _searchSmsCommand = value; }
        }

        public bool AutoUpdateUserInfo
        {
            get { return _autoUpdateUserInfo; }
            set { _autoUpdateUserInfo = value; }
        }

        public bool AutoUpdateBusiness
        {
            get { return _autoUpdateBusiness; }
            set { _autoUpdateBusiness = value; }
        }

        public double MapSearchZoomDelta
        {
            get { return _mapSearchZoomDelta; }
        }

        public UIApplicationDelegate MainAppDelegate
        {
            set { _mainAppDelegate = value; }
        }

        public bool HasNewVersion
        {
            set { _hasNewVersion = value; }
        }

        /// <summary>
        /// Writes 13 keys: the addresses, FTP login, update times, try count, timeout, application
        /// name, version and fee code. Display, map, search and bind-day values are not written.
        /// Every key written here has a matching read in LoadFromFile.
        /// </summary>
        public void SaveToFile()
        {
            XmlPacket packet = new XmlPacket(XmlPacket.ROOT_NODE_NAME);
            
            packet.SetValue("GET_INTERFACE_URL_ADDRESS", _getInterfaceUrlAddress);
            packet.SetValue("INTERFACE_URL", _interfaceUrl);
            packet.SetValue("INTERFACE_URL_SPARE", _interfaceUrlSpare);
            packet.SetValue("DATA_UPDATE_FTP_URL", _dataUpdateFTPUrl);
            packet.SetValue("LAST_UPDATE_INTERFACE_URL_TIME", _lastUpdateInterfaceUrlTime);
            packet.SetValue("FTP_USERNAME", _ftpUserName);
            packet.SetValue("FTP_PASSWORD", _ftpPassword);
            packet.SetValue("LAST_UPDATE_DATA_TIME", _lastUpdateDataTime);
            packet.SetValue("DOWNLOAD_TRY_COUNT", _downloadTryCount);
            packet.SetValue("ACCEPT_TIMTOUT_SECOND", _accetpTimtoutSecond);
            packet.SetValue("APPLICATION_NAME", _applicationName);
            packet.SetValue("CLIENT_VERSION", _clientVersion);
            packet.SetValue("FULL_FUNCTION_FEE_CODE", _fullFunctionFeeCode);

            packet.WriteToNSDictionaryFile(ClientSetting.SettingFile);
            packet.Dispose();
        }

        /// <summary>
        /// Reads back the same 13 keys that SaveToFile writes, in the same order.
        /// </summary>
        public void LoadFromFile() 
        {
            using (XmlPacket packet = IPhoneUtility.LoadXmlPacketFromDictionaryFile(ClientSetting.SettingFile))
            {
                _getInterfaceUrlAddress = packet.GetValue("GET_INTERFACE_URL_ADDRESS");
                _interfaceUrl = packet.GetValue("INTERFACE_URL");
                _interfaceUrlSpare = packet.GetValue("INTERFACE_URL_SPARE");
                _dataUpdateFTPUrl = packet.GetValue("DATA_UPDATE_FTP_URL");
                _lastUpdateInterfaceUrlTime = packet.GetValue("LAST_UPDATE_INTERFACE_URL_TIME");
                _ftpUserName = packet.GetValue("FTP_USERNAME");
                _ftpPassword = packet.GetValue("FTP_PASSWORD");
                _lastUpdateDataTime = packet.GetValue("LAST_UPDATE_DATA_TIME");
                // Int32.Parse throws FormatException on non-numeric text and ArgumentNullException on
                // null, so a bad value for either numeric key stops the load here and leaves the
                // fields after it unchanged.
                _downloadTryCount = Int32.Parse(packet.GetValue("DOWNLOAD_TRY_COUNT"));
                _accetpTimtoutSecond = Int32.Parse(packet.GetValue("ACCEPT_TIMTOUT_SECOND"));
                _applicationName = packet.GetValue("APPLICATION_NAME");
                _clientVersion = packet.GetValue("CLIENT_VERSION");
                _fullFunctionFeeCode = packet.GetValue("FULL_FUNCTION_FEE_CODE");
            }

        }
    }
}
