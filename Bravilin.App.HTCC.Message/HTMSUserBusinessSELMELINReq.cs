/*
 * Request for one list of a subscriber's subscribed businesses, carrying only the number.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserBusinessSELMELINReq 的摘要说明。
	/// </summary>
	public class HTMSUserBusinessSELMELINReq:HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Subscriber number, passed through unchecked.
		/// </summary>
		private string _msisdn;
		#endregion

		#region Constructors

		public HTMSUserBusinessSELMELINReq()
		{
		}
		#endregion

		#region Properties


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
