/*
 * Request carrying only a subscriber number, for the SMS password command.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSSendSmsPassReq 的摘要说明。
	/// </summary>
	public class HTMSSendSmsPassReq:HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Subscriber number, set through Msisdn and never validated here.
		/// </summary>
		private string _msisdn;
		#endregion

		#region Constructors

		public HTMSSendSmsPassReq()
		{
		}
		#endregion

		#region Properties


		/// <summary>
		/// 用户号码
		/// </summary>
		public string Msisdn
		{
			get
			{
				return _msisdn;
			}
			set
			{
				_msisdn = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
		}
		#endregion

	}
}
