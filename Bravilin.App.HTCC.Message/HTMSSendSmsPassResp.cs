/*
 * Reply to the SMS password request. SendResult reuses HTMLoginResult codes, and SendResultDesc
 * holds the text.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSSendSmsPassResp 的摘要说明。
	/// </summary>
	public class HTMSSendSmsPassResp : HTMResponseBase
	{
		#region 成员变量
		/// <summary>
		/// Stays HTMLoginResult.Success (0) until SendResult is set, so an unassigned reply reads
		/// as sent.
		/// </summary>
		private HTMLoginResult	_sendResult;
		private string			_sendResultDesc;
		#endregion

		#region Constructors

		public HTMSSendSmsPassResp()
		{
		}
		#endregion

		#region Properties


		public HTMLoginResult SendResult
		{
			get
			{
				return _sendResult;
			}
			set
			{
				_sendResult = value;
			}
		}

		public string SendResultDesc
		{
			get
			{
				return _sendResultDesc;
			}
			set
			{
				_sendResultDesc = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("SendResult", _sendResult);
			SetValue("SendResultDesc", _sendResultDesc);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_sendResult = (HTMLoginResult)HTMConvert.ToInt(GetValue("SendResult"));
			_sendResultDesc = GetValue("SendResultDesc");
		}
		#endregion

	}
}
