/*
 * Queue-status request naming the subscriber number and the service hall ID, both plain strings.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSServiceHallQueueInfoReq 的摘要说明。
	/// </summary>
	public class HTMSServiceHallQueueInfoReq : HTMRequestBase
	{
		private string _msisdn;
		private string _serviceHallId;

		// 属性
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
		public string ServiceHallId
		{
			get
			{
				return _serviceHallId;
			}
			set 
			{
				_serviceHallId = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
			SetValue("ServiceHallId", _serviceHallId);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
			_serviceHallId = GetValue("ServiceHallId");
		}
	}
}
