namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
	/// <summary>
	/// 办理业务类型
	/// </summary>
	public enum AcceptBusinessType
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 语音
		/// </summary>
		Voice = 1,
		/// <summary>
		/// 短信
		/// </summary>
		Sms,
		/// <summary>
		/// 上网
		/// </summary>
		Gprs,
		/// <summary>
		/// 亲情圈
		/// </summary>
		Family,
		/// <summary>
		/// 语音数据
		/// </summary>
		Digit,
		/// <summary>
		/// 其他
		/// </summary>
		Other,
		/// <summary>
		/// 儿童
		/// </summary>
		Child,
		/// <summary>
		/// 增值业务
		/// </summary>
		PureSms,
	}
}
