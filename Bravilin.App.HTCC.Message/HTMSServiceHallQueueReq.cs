/*
 * Request to join a service-hall queue. It names the subscriber number, the hall ID and the
 * service type to book.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSServiceHallQueueReq 的摘要说明。
	/// </summary>
	public class HTMSServiceHallQueueReq : HTMRequestBase
	{
		private string _msisdn;
		private string _serviceHallId;
		/// <summary>
		/// Booked service type, kept as a free string with no enum or check.
		/// </summary>
		private string _bookServiceType;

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
		public string BookServiceType
		{
			get
			{
				return _bookServiceType;
			}
			set 
			{
				_bookServiceType = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
			SetValue("ServiceHallId", _serviceHallId);
			SetValue("BookServiceType", _bookServiceType);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
			_serviceHallId = GetValue("ServiceHallId");
			_bookServiceType = GetValue("BookServiceType");
		}
	}
}
