using System;

namespace Bravilin.iApp.welmedor.StatusTrack
{
	/// <summary>
	/// 用户办理权限类型
	/// </summary>
	public enum UserPopedomType
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 仅究短信办理业务
		/// </summary>
		Sms,
		/// <summary>
		/// 仅服务密码办理业务
		/// </summary>
		ServicePassword,
		/// <summary>
		/// 都可以办理业务
		/// </summary>
		Double,
		/// <summary>
		/// 无权限
		/// </summary>
		None = 0,
		/// <summary>
		/// 正常浏览
		/// </summary>
		Nomal = 4,
		/// <summary>
		/// 会员（需要验证码）
		/// </summary>
		MemberNeedCode = 8,
		/// <summary>
		/// 免输入登录
		/// </summary>
		FreeLogin = 16,
		/// <summary>
		/// 未登录
		/// </summary>
		NoLogin = 32,
		/// <summary>
		/// 未绑定号码
		/// </summary>
		HasNoBindMsisdn = 64,
		/// <summary>
		/// 绑定超期
		/// </summary>
		BindExpired = 128,
	}
}
