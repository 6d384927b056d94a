/*
 * Queue-status reply for one service hall. It holds a queue status plus strings for hall, service
 * type, queue number, queue time, FrontPeople, call window, call time and data update time. Every
 * value except the status is a string, so no numeric or time parsing or range checking happens
 * here.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSServiceHallQueueInfoResp 的摘要说明。
	/// </summary>
	public class HTMSServiceHallQueueInfoResp : HTMResponseBase
	{
		/// <summary>
		/// Stays Queueing (0) until QueueStatus is set.
		/// </summary>
		private HTMServiceHallQueueStatus _queueStatus;
		private string _serviceHallId;
		private string _serviceType;
		private string _queueNumber;
		private string _queueTime;
		private string _frontPeople;
		/// <summary>
		/// CallWindow and CallTime exist in this reply but not in HTMSServiceHallQueueResp.
		/// </summary>
		private string _callWindow;
		private string _callTime;
		private string _dataUpdateTime;

		// 属性
		public HTMServiceHallQueueStatus QueueStatus
		{
			get
			{
				return _queueStatus;
			}
			set 
			{
				_queueStatus = value;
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
		public string ServiceType
		{
			get
			{
				return _serviceType;
			}
			set 
			{
				_serviceType = value;
			}
		}
		public string QueueNumber
		{
			get
			{
				return _queueNumber;
			}
			set 
			{
				_queueNumber = value;
			}
		}
        public string QueueTime
		{
			get
			{
				return _queueTime;
			}
			set 
			{
				_queueTime = value;
			}
		}
		public string FrontPeople
		{
			get
			{
				return _frontPeople;
			}
			set 
			{
				_frontPeople = value;
			}
		}
		public string CallWindow
		{
			get
			{
				return _callWindow;
			}
			set 
			{
				_callWindow = value;
			}
		}
		public string CallTime
		{
			get
			{
				return _callTime;
			}
			set 
			{
				_callTime = value;
			}
		}
		public string DataUpdateTime
		{
			get
			{
				return _dataUpdateTime;
			}
			set 
			{
				_dataUpdateTime = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("QueueStatus", _queueStatus);
			SetValue("ServiceHallId", _serviceHallId);
			SetValue("ServiceType", _serviceType);
			SetValue("QueueNumber", _queueNumber);
			SetValue("QueueTime", _queueTime);
			SetValue("FrontPeople", _frontPeople);
			SetValue("CallWindow", _callWindow);
			SetValue("CallTime", _callTime);
			SetValue("DataUpdateTime", _dataUpdateTime);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_queueStatus = (HTMServiceHallQueueStatus)HTMConvert.ToInt(GetValue("QueueStatus"));
			_serviceHallId = GetValue("ServiceHallId");
			_serviceType = GetValue("ServiceType");
			_queueNumber = GetValue("QueueNumber");
			_queueTime = GetValue("QueueTime");
			_frontPeople = GetValue("FrontPeople");
			_callWindow = GetValue("CallWindow");
			_callTime = GetValue("CallTime");
			_dataUpdateTime = GetValue("DataUpdateTime");
		}
	}
}
