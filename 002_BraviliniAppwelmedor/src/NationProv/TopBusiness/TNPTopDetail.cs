/*
 * Holds one popular service's code and its detail text through write-only properties. The
 * constructor takes a business code argument, while the field itself is filled through the
 * BusinessCode property.
 */
namespace Bravilin.iApp.welmedor.NationProv.TopBusiness
{
	/// <summary>
	/// 全国省营-热门业务详细信息
	/// </summary>
	public class TNPTopDetail
	{
		private string _businessCode;
		#region 属性-业务编码
		/// <summary>
		/// 业务编码
		/// </summary>
		public string BusinessCode { set { _businessCode = value; } }
		#endregion

		/// <summary>
		/// The detail text is kept as one string.
		/// </summary>
		private string _businessDetail;
		#region 属性-业务详情
		/// <summary>
		/// 业务详情
		/// </summary>
		public string BusinessDetail { set { _businessDetail = value; } }
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="sBusinessCode">业务编码</param>
		public TNPTopDetail(string sBusinessCode)
		{
		}

		/// <summary>
		/// 从Xml中加载
		/// </summary>
		/// <param name="sXMLFileName">Xml文件名</param>
		private void LoadFromFile(string sXMLFileName)
		{
		}
	}
}
