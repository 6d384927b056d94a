/*
 * Request for recent monthly bill totals, carrying only the subscriber number.
 */
namespace  Bravilin.App.HTCC.Message
{


	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserRecentBillReq 的摘要说明。
	/// </summary>
	public class HTMSUserRecentBillReq:HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Subscriber number, stored unchecked.
		/// </summary>
		private string _msisdn;
		#endregion

		#region Constructors

		public HTMSUserRecentBillReq()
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
