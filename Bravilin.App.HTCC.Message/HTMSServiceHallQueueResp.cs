/*
 * Reply to a queue-join request. It combines an HTMServiceHallQueueResult outcome and its
 * description with the same queue fields as the status reply, without the call window and call
 * time. All values except the two enums are strings.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSServiceHallQueueResp 的摘要说明。
	/// </summary>
	public class HTMSServiceHallQueueResp : HTMResponseBase
	{
		/// <summary>
		/// Stays HTMServiceHallQueueResult.Success (0) until QueueResult is set, so an unassigned
		/// reply reads as queued.
		/// </summary>
		private HTMServiceHallQueueResult	_queueResult;
		private string						_queueResultDesc;
		/// <summary>
		/// Stays Queueing (0) until QueueStatus is set.
		/// </summary>
		private HTMServiceHallQueueStatus	_queueStatus;
		private string						_serviceHallId;
		private string						_serviceType;
		private string						_queueNumber;
		private string						_queueTime;
		private string						_frontPeople;
		private string						_dataUpdateTime;

		// 属性
		public HTMServiceHallQueueResult QueueResult
		{
			get
			{
				return _queueResult;
			}
			set 
			{
				_queueResult = value;
			}
		}
		public string QueueResultDesc
		{
			get
			{
				return _queueResultDesc;
			}
			set 
			{
				_queueResultDesc = value;
			}
		}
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
			SetValue("QueueResult", _queueResult);
			SetValue("QueueResultDesc", _queueResultDesc);
			SetValue("QueueStatus", _queueStatus);
			SetValue("ServiceHallId", _serviceHallId);
			SetValue("ServiceType", _serviceType);
			SetValue("QueueNumber", _queueNumber);
			SetValue("QueueTime", _queueTime);
			SetValue("FrontPeople", _frontPeople);
			SetValue("DataUpdateTime", _dataUpdateTime);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_queueResult = (HTMServiceHallQueueResult)HTMConvert.ToInt(GetValue("QueueResult"));
			_queueResultDesc = GetValue("QueueResultDesc");
			_queueStatus = (HTMServiceHallQueueStatus)HTMConvert.ToInt(GetValue("QueueStatus"));
			_serviceHallId = GetValue("ServiceHallId");
			_serviceType = GetValue("ServiceType");
			_queueNumber = GetValue("QueueNumber");
			_queueTime = GetValue("QueueTime");
			_frontPeople = GetValue("FrontPeople");
			_dataUpdateTime = GetValue("DataUpdateTime");
		}
	}
}
