/*
 * Common base for every request type. It keeps a command identifier and a device identifier that
 * callers set through properties.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMRequestBase 的摘要说明。
	/// </summary>
	public class HTMRequestBase : HTMMessageBase
	{

		#region 成员变量
		private string _commandID;
		private string _deviceID;
		#endregion

		#region Properties

		/// <summary>
		/// 请求的命令标识
		/// </summary>
		public string CommandID
		{
			get
			{
				return _commandID;
			}
			set
			{
				_commandID = value;
			}
		}

		/// <summary>
		/// 设备身份标识
		/// </summary>
		public string DeviceID
		{
			set
			{
				_deviceID = value;
			}
		}
		#endregion

		#region Methods

		public override string GetMessageDescription()
		{
			return GetType().Name + " " + _commandID;
		}

		protected override void SynchronizeFromProperties()
		{
			SetValue("CommandID", _commandID);
			SetValue("DeviceID", _deviceID);
		}

		protected override void SynchronizeToProperties()
		{
			_commandID = GetValue("CommandID");
			_deviceID = GetValue("DeviceID");
		}
		#endregion
	}
}
