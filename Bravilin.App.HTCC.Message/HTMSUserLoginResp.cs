/*
 * Login reply holding an HTMLoginResult code and its text description.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserLoginResp 的摘要说明。
	/// </summary>
	public class HTMSUserLoginResp:HTMResponseBase
	{

		#region 成员变量
		/// <summary>
		/// Stays HTMLoginResult.Success (0) until LoginResult is set, so an unassigned reply reads
		/// as logged in.
		/// </summary>
		private HTMLoginResult			_loginResult;
		private string				_loginResultDesc;
		#endregion

		#region Constructors

		public HTMSUserLoginResp()
		{
		}
		#endregion

		#region Properties


		public HTMLoginResult LoginResult
		{
			get
			{
				return _loginResult;
			}
			set
			{
				_loginResult = value;
			}
		}

		public string LoginResultDesc
		{
			get
			{
				return _loginResultDesc;
			}
			set
			{
				_loginResultDesc = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("LoginResult", _loginResult);
			SetValue("LoginResultDesc", _loginResultDesc);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_loginResult = (HTMLoginResult)HTMConvert.ToInt(GetValue("LoginResult"));
			_loginResultDesc = GetValue("LoginResultDesc");
		}
		#endregion

	}
}
