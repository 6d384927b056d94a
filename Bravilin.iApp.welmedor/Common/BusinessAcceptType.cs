namespace Bravilin.iApp.welmedor.Common
{
	/// <summary>
	/// 业务受理类型
	/// </summary>
	public enum BusinessAcceptType
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 短信受理
		/// </summary>
		SmsAccept,
		/// <summary>
		/// 在线受理
		/// </summary>
		OnlineAccept,
	}
}
