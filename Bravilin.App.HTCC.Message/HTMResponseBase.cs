/*
 * Common base for every response type. It holds the command identifier, an HTMErrorCode and an
 * error description.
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
		/// <summary>
		/// Written and read under the key CommandID, the same key HTMRequestBase uses, so requests
		/// and responses name their command the same way.
		/// </summary>
		private string _commandID;
		/// <summary>
		/// Stays HTMErrorCode.Success (0) until ErrorCode is set, so an unassigned response reads
		/// as error-free.
		/// </summary>
		private HTMErrorCode _errorCode;
		/// <summary>
		/// Free text kept beside _errorCode; nothing here checks that the two agree.
		/// </summary>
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

		/// <summary>
		/// Joins type name, command ID, error code and description with single spaces; a null
		/// string adds nothing but leaves its separator, and the enum prints its member name, or
		/// its number when no member has that value.
		/// </summary>
		public override string GetMessageDescription()
		{
			return GetType().Name + " " + _commandID + " " + _errorCode + " " + _errorDesc;
		}

		/// <summary>
		/// 解析应答报文
		/// </summary>
		public static HTMResponseBase CreateHTM_Response(System.Xml.XmlDocument doc)
		{
			// Stays null when no case below matches.
			HTMResponseBase response = null;
			// The XmlElement indexer returns the first child element named CommandID, or null when
			// there is none; a document with no root element makes DocumentElement null and this
			// line throw NullReferenceException.
			System.Xml.XmlElement commandID = doc.DocumentElement["CommandID"];
			// 按命令标识（请求或应答的）生成对应的应答
			switch (commandID == null ? null : commandID.InnerText)
			{
				// Each pair maps both the request ID and the result ID of one command to the same
				// response class, so a document carrying the UserLogin request ID still yields
				// HTMSUserLoginResp.
				case SERVICE_REQUEST_COMMAND_ID.InterfaceUrl:
				case SERVICE_RESPONSE_COMMAND_ID.InterfaceUrlResult:
					response = new HTMSInterfaceUrlResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UpdateFileList:
				case SERVICE_RESPONSE_COMMAND_ID.UpdateFileListResult:
					response = new HTMSUpdateFileListResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.NoticeAndPromotionList:
				case SERVICE_RESPONSE_COMMAND_ID.NoticeAndPromotionListResult:
					response = new HTMSNoticeAndPromotionResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.NoticeDetail:
				case SERVICE_RESPONSE_COMMAND_ID.NoticeDetailResult:
					response = new HTMSNoticeDetailResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.PromotionDetail:
				case SERVICE_RESPONSE_COMMAND_ID.PromotionDetailResult:
					response = new HTMSPromotionDetailResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.AppStartup:
				case SERVICE_RESPONSE_COMMAND_ID.AppStartupResult:
					response = new HTMSAppStartupResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.AppExit:
				case SERVICE_RESPONSE_COMMAND_ID.AppExitResult:
					response = new HTMSAppExitResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserLogin:
				case SERVICE_RESPONSE_COMMAND_ID.UserLoginResult:
					response = new HTMSUserLoginResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.CheckPassword:
				case SERVICE_RESPONSE_COMMAND_ID.CheckPasswordResult:
					response = new HTMSCheckPasswordResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.SendRandomPassSMS:
				case SERVICE_RESPONSE_COMMAND_ID.SendRandomPassSMSResult:
					response = new HTMSSendSmsPassResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserBelongTo:
				case SERVICE_RESPONSE_COMMAND_ID.UserBelongToResult:
					response = new HTMSUserBelongToResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserInfo:
				case SERVICE_RESPONSE_COMMAND_ID.UserInfoResult:
					response = new HTMSUserInfoResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserIntegral:
				case SERVICE_RESPONSE_COMMAND_ID.UserIntegralResult:
					response = new HTMSUserIntegralResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserBill:
				case SERVICE_RESPONSE_COMMAND_ID.UserBillResult:
					response = new HTMSUserBillResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserPackage:
				case SERVICE_RESPONSE_COMMAND_ID.UserPackageResult:
					response = new HTMSUserPackageResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserBusinessSelmelin:
				case SERVICE_RESPONSE_COMMAND_ID.UserBusinessSelmelinResult:
					response = new HTMSUserBusinessSELMELINResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserBusinessSP:
				case SERVICE_RESPONSE_COMMAND_ID.UserBusinessSPResult:
					response = new HTMSUserBusinessSPResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.UserRecentBillTotal:
				case SERVICE_RESPONSE_COMMAND_ID.UserRecentBillTotalResult:
					response = new HTMSUserRecentBillResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.BusinessSubscribe:
				case SERVICE_RESPONSE_COMMAND_ID.BusinessSubscribeResult:
					response = new HTMSBusinessSubscribeResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.SvcHallQueue:
				case SERVICE_RESPONSE_COMMAND_ID.SvcHallQueueResult:
					response = new HTMSServiceHallQueueResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.SvcHallQueueInfo:
				case SERVICE_RESPONSE_COMMAND_ID.SvcHallQueueInfoResult:
					response = new HTMSServiceHallQueueInfoResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.OpinionFeedback:
				case SERVICE_RESPONSE_COMMAND_ID.OpinionFeedbackResult:
					response = new HTMSOpinionFeedbackResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.BusinessSPUnsubscribe:
				case SERVICE_RESPONSE_COMMAND_ID.BusinessSPUnsubscribeResult:
					response = new HTMSBusinessSPUnsubscribeResp();
					break;
				case SERVICE_REQUEST_COMMAND_ID.PinYinQuery:
				case SERVICE_RESPONSE_COMMAND_ID.PinYinQueryResult:
					response = new HTMSPinyinQueryResp();
					break;
				// A packet-error reply gets the plain base class, which carries only CommandID,
				// ErrorCode and ErrorDesc; unlike the other cases it has no request-ID twin.
				case SERVICE_RESPONSE_COMMAND_ID.RequestPacketError:
					response = new HTMResponseBase();
					break;
			}
			// A missing CommandID switches on null and, like any unknown ID, matches no case, so
			// nothing is loaded.
			if (response != null)
			{
				// Runs on the concrete instance chosen above, so any virtual hook it reaches
				// executes that subclass's override.
				response.LoadFromXmlDocument(doc);
			}
			// Callers get null for an unknown or missing command and must check before use.
			return response;
		}

		/// <summary>
		/// The overriding subclasses call this before their own SetValue calls, so the three base
		/// keys are set first.
		/// </summary>
		protected override void SynchronizeFromProperties()
		{
			SetValue("CommandID", _commandID);
			SetValue("ErrorCode", _errorCode);
			SetValue("ErrorDesc", _errorDesc);
		}

		protected override void SynchronizeToProperties()
		{
			_commandID = GetValue("CommandID");
			// An empty or missing value becomes 0, which is Success; "3" becomes (HTMErrorCode)3
			// even if no member has that value, and non-numeric text throws from int.Parse.
			_errorCode = (HTMErrorCode)HTMConvert.ToInt(GetValue("ErrorCode"));
			_errorDesc = GetValue("ErrorDesc");
		}
		#endregion
	}
}
