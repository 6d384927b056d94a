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
		/// <summary>
		/// 验证码登录
		/// </summary>
		CodeLogin,
		/// <summary>
		/// 免输入登录
		/// </summary>
		FreeLogin,
		/// <summary>
		/// 未登录
		/// </summary>
		NoLogin,
	}
}
