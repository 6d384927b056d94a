/*
 * Holds one customer's queue record at a service hall and writes it into an XML packet after the
 * user fields that UserDataBase writes. Each property is write-only, so the fields are filled
 * through the setters before WriteToXmlPacket runs. The packet then gets eight CDATA sections in a
 * fixed order: hall code, service type, queue time, queue number, people ahead, call window, call
 * time and update time. The queue status is held here but is not among the values written.
 */
using Bravilin.Data;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
	/// <summary>
	/// 用户办理业务进度数据
	/// </summary>
	public class UserHallQueueInfo : UserDataBase
	{
		#region 构造&析构
		/// <summary>
		/// 构造函数
		/// </summary>
		public UserHallQueueInfo()
			: base()
		{
		}
		#endregion

		#region 属性
		/// <summary>
		/// Stays Undefine (0), the enum's default, until a value is set.
		/// </summary>
		private HallQueueStatus _queueStatus;
		/// <summary>
		/// 当前状态
		/// </summary>
		public HallQueueStatus QueueStatus
		{
			set
			{
				// Assigning only on change gives the same result as a plain assignment. A repeated
				// value leaves the field as it was.
				if (_queueStatus != value) { _queueStatus = value; }
			}
		}

		/// <summary>
		/// Like the other string fields, this starts as null and is passed to WriteCDATASection
		/// exactly as stored.
		/// </summary>
		private string _serviceHallId;
		/// <summary>
		/// 服务厅编码
		/// </summary>
		public string ServiceHallId
		{
			set
			{
				if (_serviceHallId != value) { _serviceHallId = value; }
			}
		}

		private string _serviceType;
		/// <summary>
		/// 业务类型
		/// </summary>
		public string ServiceType
		{
			set
			{
				if (_serviceType != value) { _serviceType = value; }
			}
		}

		private string _queueTime;
		/// <summary>
		/// 排队时间
		/// </summary>
		public string QueueTime
		{
			set
			{
				if (_queueTime != value) { _queueTime = value; }
			}
		}

		private string _queueNumber;
		/// <summary>
		/// 排队序列号
		/// </summary>
		public string QueueNumber
		{
			set
			{
				if (_queueNumber != value) { _queueNumber = value; }
			}
		}

		/// <summary>
		/// Kept as text rather than a number, so it goes into the packet exactly as supplied.
		/// </summary>
		private string _frontPeople;
		/// <summary>
		/// 前面等候人数
		/// </summary>
		public string FrontPeople
		{
			set
			{
				if (_frontPeople != value) { _frontPeople = value; }
			}
		}

		private string _callWindow;
		/// <summary>
		/// 叫号窗口
		/// </summary>
		public string CallWindow
		{
			set
			{
				if (_callWindow != value) { _callWindow = value; }
			}
		}

		private string _callTime;
		/// <summary>
		/// 通知时间
		/// </summary>
		public string CallTime
		{
			set
			{
				if (_callTime != value) { _callTime = value; }
			}
		}

		/// <summary>
		/// Written last. A reader of the packet depends on this position in the sequence.
		/// </summary>
		private string _dataUpdateTime;
		/// <summary>
		/// 数据更新时间
		/// </summary>
		public string DataUpdateTime
		{
			set
			{
				if (_dataUpdateTime != value) { _dataUpdateTime = value; }
			}
		}
		#endregion

		#region 输出到Xml数据包
		/// <summary>
		/// 输出到Xml数据包
		/// </summary>
		/// <param name="packet">目标Xml数据包</param>
		public override void WriteToXmlPacket(XmlPacket packet)
		{
			// 输出用户信息
			base.WriteToXmlPacket(packet);

			// 输出办理业务进度信息

			// 输出服务厅编码
			packet.WriteCDATASection(this._serviceHallId);

			// 输出业务类型
			packet.WriteCDATASection(this._serviceType);

			// 输出排队时间
			packet.WriteCDATASection(this._queueTime);

			// 输出排队序列号
			packet.WriteCDATASection(this._queueNumber);

			// 输出前面等候人数
			packet.WriteCDATASection(this._frontPeople);

			// 输出叫号窗口
			packet.WriteCDATASection(this._callWindow);

			// 输出通知时间
			packet.WriteCDATASection(this._callTime);

			// 输出数据更新时间
			packet.WriteCDATASection(this._dataUpdateTime);
		}

		/// <summary>
		/// 从Xml数据包读取：八个CDATA段，顺序同上
		/// </summary>
		public override XmlPacket LoadFormString(string xmlString)
		{
			XmlPacket packet = ReadPacket(xmlString);
			if (packet != null)
			{
				string[] values = packet.ReadCDATASections();
				this._serviceHallId = values[0];
				this._serviceType = values[1];
				this._queueTime = values[2];
				this._queueNumber = values[3];
				this._frontPeople = values[4];
				this._callWindow = values[5];
				this._callTime = values[6];
				this._dataUpdateTime = values[7];
			}
			return this.ToXmlPacket();
		}
		#endregion

		#region 清除数据
		/// <summary>
		/// 清除数据
		/// </summary>
		public override void Clean()
		{
		}
		#endregion
	}
}
