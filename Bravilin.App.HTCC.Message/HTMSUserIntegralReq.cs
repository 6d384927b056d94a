/*
 * Request for a subscriber's points, carrying only the number.
 */
using Bravilin.Net.XmlPacket;

namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		HTMSUserIntegralReq 的摘要说明。
	/// </summary>
	public class HTMSUserIntegralReq:HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Subscriber number, passed through as given.
		/// </summary>
		private string _msisdn;
		#endregion

		#region Constructors

		public HTMSUserIntegralReq()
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
