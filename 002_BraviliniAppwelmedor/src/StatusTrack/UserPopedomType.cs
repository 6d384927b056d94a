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
	}
}
