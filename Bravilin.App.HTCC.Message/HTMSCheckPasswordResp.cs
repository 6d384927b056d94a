/*
 * Reply to a password check. CheckResult reuses HTMLoginResult, so the same codes that report a
 * login outcome also report this check, with CheckResultDesc as the text.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSCheckPasswordResp 的摘要说明。
	/// </summary>
	public class HTMSCheckPasswordResp:HTMResponseBase
	{

		#region 成员变量
		/// <summary>
		/// Stays HTMLoginResult.Success (0) until CheckResult is set, so an unassigned reply reads
		/// as a passed check.
		/// </summary>
		private HTMLoginResult			_checkResult;
		private string				_checkResultDesc;
		#endregion

		#region Constructors

		public HTMSCheckPasswordResp()
		{
		}
		#endregion

		#region Properties


		public HTMLoginResult CheckResult
		{
			get
			{
				return _checkResult;
			}
			set
			{
				_checkResult = value;
			}
		}

		public string CheckResultDesc
		{
			get
			{
				return _checkResultDesc;
			}
			set
			{
				_checkResultDesc = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("CheckResult", _checkResult);
			SetValue("CheckResultDesc", _checkResultDesc);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_checkResult = (HTMLoginResult)HTMConvert.ToInt(GetValue("CheckResult"));
			_checkResultDesc = GetValue("CheckResultDesc");
		}
		#endregion

	}
}
