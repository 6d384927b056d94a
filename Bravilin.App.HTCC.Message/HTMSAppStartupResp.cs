/*
 * Startup reply holding an update flag and the current version string.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSAppStartupResp 的摘要说明。
	/// </summary>
	public class HTMSAppStartupResp : HTMResponseBase
	{
		/// <summary>
		/// Stays false until HasUpdate is set. No check ties the flag to CurrentVersion.
		/// </summary>
		private bool _hasUpdate;
		private string _currentVersion;

		// 属性
		public bool HasUpdate
		{
			get
			{
				return _hasUpdate;
			}
			set 
			{
				_hasUpdate = value;
			}
		}
		public string CurrentVersion
		{
			get
			{
				return _currentVersion;
			}
			set 
			{
				_currentVersion = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("HasUpdate", _hasUpdate);
			SetValue("CurrentVersion", _currentVersion);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_hasUpdate = HTMConvert.ToBool(GetValue("HasUpdate"));
			_currentVersion = GetValue("CurrentVersion");
		}
	}
}
