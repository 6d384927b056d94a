/*
 * Request for interface addresses, carrying the app name, the app version and the device platform
 * with its version. Each is a plain string behind a property.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSIntefaceUrlReq 的摘要说明。
	/// </summary>
	public class HTMSIntefaceUrlReq : HTMRequestBase
	{
		/// <summary>
		/// The app name appears only in this request; HTMSAppStartupReq has version and device
		/// fields but no name.
		/// </summary>
		private string _appName;
		private string _appVersion;
		private string _devicePlatform;
		private string _devicePlatformVersion;

		// 属性
		public string AppName
		{
			set 
			{
				_appName = value;
			}
		}
		public string AppVersion
		{
			get
			{
				return _appVersion;
			}
			set 
			{
				_appVersion = value;
			}
		}
		public string DevicePlatform
		{
			set 
			{
				_devicePlatform = value;
			}
		}
		public string DevicePlatformVersion
		{
			set 
			{
				_devicePlatformVersion = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("AppName", _appName);
			SetValue("AppVersion", _appVersion);
			SetValue("DevicePlatform", _devicePlatform);
			SetValue("DevicePlatformVersion", _devicePlatformVersion);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_appName = GetValue("AppName");
			_appVersion = GetValue("AppVersion");
			_devicePlatform = GetValue("DevicePlatform");
			_devicePlatformVersion = GetValue("DevicePlatformVersion");
		}
	}
}
