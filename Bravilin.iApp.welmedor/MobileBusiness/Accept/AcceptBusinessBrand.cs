namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
	/// <summary>
	/// 办理业务品牌
	/// </summary>
	public enum AcceptBusinessBrand
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 全球通、动感地带、神州行
		/// </summary>
		QQTong = 1,
		/// <summary>
		/// 动感地带特有
		/// </summary>
		DGDDai = 2,
		/// <summary>
		/// 神州行特有
		/// </summary>
		SZXing = 3,
		/// <summary>
		/// 全部品牌
		/// </summary>
		ANP = 4,
	}
}
