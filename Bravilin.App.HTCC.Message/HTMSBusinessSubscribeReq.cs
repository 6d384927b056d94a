/*
 * Subscribe request carrying only the subscriber number and a business code, both as unchecked
 * strings.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSBusinessSubscribeReq 的摘要说明。
	/// </summary>
	public class HTMSBusinessSubscribeReq : HTMRequestBase
	{
		private string _msisdn;
		private string _businessCode;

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

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
			SetValue("BusinessCode", _businessCode);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
			_businessCode = GetValue("BusinessCode");
		}
	}
}
