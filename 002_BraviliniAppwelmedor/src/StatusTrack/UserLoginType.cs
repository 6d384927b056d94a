namespace Bravilin.iApp.welmedor.StatusTrack
{
	/// <summary>
	/// 用户登录类型
	/// </summary>
	public enum UserLoginType
	{
		/// <summary>
		/// 随机短信验证码
		/// </summary>
		RandomSms = 0,
		/// <summary>
		/// 服务密码
		/// </summary>
		ServicePassword,
	}
}
