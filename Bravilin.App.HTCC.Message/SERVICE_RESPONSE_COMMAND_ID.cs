/*
 * Holds the reply command identifiers. Every request constant in SERVICE_REQUEST_COMMAND_ID has
 * one entry here, named with a Result suffix, whose value is the request value plus _RESULT. For
 * example, UserLogin's USER_LOGIN becomes UserLoginResult's USER_LOGIN_RESULT. These are const
 * strings, so other assemblies pick up a changed value only after they are rebuilt.
 */
namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		SERVICE_RESPONSE_COMMAND_ID 的摘要说明。
	/// </summary>
	public class SERVICE_RESPONSE_COMMAND_ID
	{
		public const string InterfaceUrlResult		= "INTERFACE_URL_RESULT";
		public const string UpdateFileListResult	= "UPDATE_FILE_LIST_RESULT";
		public const string NoticeAndPromotionListResult	= "NOTICE_AND_PROMOTION_RESULT";
		public const string NoticeDetailResult		= "NOTICE_DETAIL_RESULT";
		public const string PromotionDetailResult	= "PROMOTION_DETAIL_RESULT";
		/// <summary>
		/// This is the only entry with no request counterpart, and its value does not follow the
		/// request value plus _RESULT pattern. Code that builds reply names by appending the suffix
		/// can never produce it and must compare against this constant directly.
		/// </summary>
		public const string RequestPacketError		= "REQUEST_PACKETE_RROR";
		public const string AppStartupResult		= "APP_STARTUP_RESULT";
		public const string AppExitResult			= "APP_EXIT_RESULT";
		public const string UserLoginResult		= "USER_LOGIN_RESULT";
		public const string CheckPasswordResult	= "CHECK_PASSWORD_RESULT";
		public const string SendRandomPassSMSResult	= "SEND_RANDOM_PASS_SMS_RESULT";
		public const string UserBelongToResult		= "USER_BELONG_TO_RESULT";
		public const string UserInfoResult			= "USER_INFO_RESULT";
		public const string UserIntegralResult		= "USER_INTEGRAL_RESULT";
		public const string UserBillResult			= "USER_BILL_RESULT";
		public const string UserPackageResult		= "USER_PACKAGE_RESULT";
		public const string UserBusinessSelmelinResult	= "USER_BUSINESS_SELMELIN_RESULT";
		public const string UserBusinessSPResult	= "USER_BUSINESS_SP_RESULT";
		public const string UserRecentBillTotalResult	= "USER_RECENT_BILL_TOTAL_RESULT";
		public const string BusinessSubscribeResult	= "BUSI_SUBSCRIBE_RESULT";
		public const string SvcHallQueueResult		= "SVCHALL_QUEUE_RESULT";
		public const string SvcHallQueueInfoResult	= "SVCHALL_QUEUE_INFO_RESULT";
		public const string OpinionFeedbackResult	= "OPINION_FEEDBACK_RESULT";
		public const string BusinessSPUnsubscribeResult	= "BUSI_SP_UNSUBSCRIBE_RESULT";
		public const string PinYinQueryResult		= "PINYIN_QUERY_RESULT";
	}
}
