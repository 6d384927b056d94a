/*
 * Common base for every response type. It holds the command identifier, an HTMErrorCode and an
 * error description, all set through write-only properties. Both packet synchronization hooks are
 * overridden with empty bodies.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMResponseBase 的摘要说明。
	/// </summary>
	public class HTMResponseBase:HTMMessageBase
	{
		#region 成员变量
		private string _commandID;
		/// <summary>
		/// Stays HTMErrorCode.Success (0) until ErrorCode is set, so an unassigned response reads
		/// as error-free.
		/// </summary>
		private HTMErrorCode _errorCode;
		private string _errorDesc;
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
		/// 错误代码
		/// </summary>
		public HTMErrorCode ErrorCode
		{
			get
			{
				return _errorCode;
			}
			set
			{
				_errorCode = value;
			}
		}

		/// <summary>
		/// 错误描述
		/// </summary>
		public string ErrorDesc
		{
			get
			{
				return _errorDesc;
			}
			set
			{
				_errorDesc = value;
			}
		}
		#endregion

		#region Methods

		public override string GetMessageDescription()
		{
			return GetType().Name + " " + _commandID + " " + _errorCode + " " + _errorDesc;
		}

		/// <summary>
		/// 解析应答报文
		/// </summary>
		public static HTMResponseBase CreateHTM_Response(System.Xml.XmlDocument doc)
		{
			HTMResponseBase response = new HTMResponseBase();
			response.LoadFromXmlDocument(doc);
			return response;
		}

		protected override void SynchronizeFromProperties()
		{
			SetValue("CommandID", _commandID);
			SetValue("ErrorCode", _errorCode);
			SetValue("ErrorDesc", _errorDesc);
		}

		protected override void SynchronizeToProperties()
		{
			_commandID = GetValue("CommandID");
			_errorCode = (HTMErrorCode)HTMConvert.ToInt(GetValue("ErrorCode"));
			_errorDesc = GetValue("ErrorDesc");
		}
		#endregion
	}
}
