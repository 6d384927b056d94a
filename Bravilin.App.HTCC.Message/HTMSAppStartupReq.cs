/*
 * Startup request carrying the app version and the device's platform, platform version, brand and
 * model. Each value sits in its own string field behind a property, and nothing here
 * checks its format.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSAppStartupReq 的摘要说明。
	/// </summary>
	public class HTMSAppStartupReq : HTMRequestBase
	{
		/// <summary>
		/// Compared with HTMSIntefaceUrlReq, this request adds device brand and model but has no
		/// app name.
		/// </summary>
		private string _appVersion;
		private string _devicePlatform;
		private string _devicePlatformVersion;
		private string _deviceBrand;
		private string _deviceModel;

		// 属性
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
		public string DeviceBrand
		{
			set 
			{
				_deviceBrand = value;
			}
		}
		public string DeviceModel
		{
			set 
			{
				_deviceModel = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("AppVersion", _appVersion);
			SetValue("DevicePlatform", _devicePlatform);
			SetValue("DevicePlatformVersion", _devicePlatformVersion);
			SetValue("DeviceBrand", _deviceBrand);
			SetValue("DeviceModel", _deviceModel);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_appVersion = GetValue("AppVersion");
			_devicePlatform = GetValue("DevicePlatform");
			_devicePlatformVersion = GetValue("DevicePlatformVersion");
			_deviceBrand = GetValue("DeviceBrand");
			_deviceModel = GetValue("DeviceModel");
		}
	}
}
