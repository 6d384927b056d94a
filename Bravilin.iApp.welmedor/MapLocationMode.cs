namespace Bravilin.iApp.welmedor
{
	/// <summary>
	/// 地图定位模式
	/// </summary>
	public enum MapLocationMode
	{
		/// <summary>
		/// 手工定位
		/// </summary>
		Manual = 0,
		/// <summary>
		/// 设备定位
		/// </summary>
		Device,
	}
}
