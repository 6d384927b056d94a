/*
 * Request that cancels a subscription, naming the subscriber number plus a business code, a
 * business type code and a corporation code. HTMSUserBusinessSPItem carries fields with these same
 * three code names.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSBusinessSPUnsubscribeReq 的摘要说明。
	/// </summary>
	public class HTMSBusinessSPUnsubscribeReq : HTMRequestBase
	{
		/// <summary>
		/// Subscriber number, kept as an unchecked string.
		/// </summary>
		private string _msisdn;
		private string _businessCode;
		private string _businessTypeCode;
		private string _corporationCode;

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

		public string BusinessCode
		{
			get
			{
				return _businessCode;
			}
			set
			{
				_businessCode = value;
			}
		}

		public string BusinessTypeCode
		{
			get
			{
				return _businessTypeCode;
			}
			set
			{
				_businessTypeCode = value;
			}
		}

		public string CorporationCode
		{
			get
			{
				return _corporationCode;
			}
			set
			{
				_corporationCode = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
			SetValue("BusinessCode", _businessCode);
			SetValue("BusinessTypeCode", _businessTypeCode);
			SetValue("CorporationCode", _corporationCode);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
			_businessCode = GetValue("BusinessCode");
			_businessTypeCode = GetValue("BusinessTypeCode");
			_corporationCode = GetValue("CorporationCode");
		}
	}
}
