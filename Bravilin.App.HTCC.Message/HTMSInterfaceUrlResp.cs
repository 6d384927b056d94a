/*
 * Reply carrying a main interface URL, a spare interface URL and an update FTP URL.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSInterfaceUrlResp 的摘要说明。
	/// </summary>
	public class HTMSInterfaceUrlResp:HTMResponseBase
	{

		#region 成员变量
		/// <summary>
		/// Main and spare URLs are stored separately. Nothing in this class picks between them or
		/// checks their format.
		/// </summary>
		private string _interfaceUrlMain;
		private string _interfaceUrlSpare;
		private string _updateFTPUrl;
		#endregion

		#region Properties

		public string InterfaceUrlMain
		{
			get
			{
				return _interfaceUrlMain;
			}
			set
			{
				_interfaceUrlMain = value;
			}
		}

		public string InterfaceUrlSpare
		{
			get
			{
				return _interfaceUrlSpare;
			}
			set
			{
				_interfaceUrlSpare = value;
			}
		}

		public string UpdateFTPUrl
		{
			get
			{
				return _updateFTPUrl;
			}
			set
			{
				_updateFTPUrl = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("InterfaceUrlMain", _interfaceUrlMain);
			SetValue("InterfaceUrlSpare", _interfaceUrlSpare);
			SetValue("UpdateFTPUrl", _updateFTPUrl);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_interfaceUrlMain = GetValue("InterfaceUrlMain");
			_interfaceUrlSpare = GetValue("InterfaceUrlSpare");
			_updateFTPUrl = GetValue("UpdateFTPUrl");
		}
		#endregion

	}
}
