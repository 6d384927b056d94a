/*
 * Holds the command identifiers a request uses to name the operation it asks for. Each value is a
 * const string, so other assemblies compile the literal into their own code and see a changed
 * value only after they are rebuilt. Constant names and string values follow different patterns,
 * so look values up here and do not derive them from names.
 */
namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		SERVICE_REQUEST_COMMAND_ID 的摘要说明。
	/// </summary>
	public class SERVICE_REQUEST_COMMAND_ID
	{
		public const string InterfaceUrl		= "INTERFACE_URL";
		public const string UpdateFileList		= "UPDATE_FILE_LIST";
		/// <summary>
		/// The value drops the List suffix that the constant name has, unlike UpdateFileList, whose
		/// value keeps FILE_LIST.
		/// </summary>
		public const string NoticeAndPromotionList	= "NOTICE_AND_PROMOTION";
		public const string NoticeDetail		= "NOTICE_DETAIL";
		public const string PromotionDetail	= "PROMOTION_DETAIL";
		public const string AppStartup			= "APP_STARTUP";
		public const string AppExit			= "APP_EXIT";
		public const string UserLogin			= "USER_LOGIN";
		public const string CheckPassword		= "CHECK_PASSWORD";
		public const string SendRandomPassSMS	= "SEND_RANDOM_PASS_SMS";
		public const string UserBelongTo		= "USER_BELONG_TO";
		public const string UserInfo			= "USER_INFO";
		public const string UserIntegral		= "USER_INTEGRAL";
		public const string UserBill			= "USER_BILL";
		public const string UserPackage		= "USER_PACKAGE";
		public const string UserBusinessSelmelin	= "USER_BUSINESS_SELMELIN";
		public const string UserBusinessSP		= "USER_BUSINESS_SP";
		public const string UserRecentBillTotal	= "USER_RECENT_BILL_TOTAL";
		/// <summary>
		/// The value shortens the name to BUSI_, as BusinessSPUnsubscribe also does; use the
		/// constant and do not rebuild the string from the name.
		/// </summary>
		public const string BusinessSubscribe	= "BUSI_SUBSCRIBE";
		public const string SvcHallQueue		= "SVCHALL_QUEUE";
		public const string SvcHallQueueInfo	= "SVCHALL_QUEUE_INFO";
		public const string OpinionFeedback	= "OPINION_FEEDBACK";
		public const string BusinessSPUnsubscribe	= "BUSI_SP_UNSUBSCRIBE";
		public const string PinYinQuery		= "PINYIN_QUERY";
	}
}
