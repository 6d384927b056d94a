namespace Bravilin.iApp.welmedor.StatusTrack
{
	/// <summary>
	/// 办理业务服务厅状态
	/// </summary>
	public enum HallQueueStatus
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 排队中
		/// </summary>
		Queueing = 1,
		/// <summary>
		/// 已办理完成
		/// </summary>
		Finish = 2,
	}
}
