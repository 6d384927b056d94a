/*
 * Holds one popular service's code and its detail text through write-only properties. The
 * constructor keeps the business code and loads the detail from config/anp/top_detail/<code>.xml
 * when that file exists.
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
			_businessCode = sBusinessCode;

			// 例：编码"X"的详情在 config/anp/top_detail/X.xml，没有该文件时详情为null
			string sDetailFileName = "config/anp/top_detail/" + sBusinessCode + ".xml";
			if (Bravilin.iPhoneUtil.IPhoneUtility.IsFileExist(sDetailFileName))
			{
				this.LoadFromFile(sDetailFileName);
			}
		}

		/// <summary>
		/// 从Xml中加载
		/// </summary>
		/// <param name="sXMLFileName">Xml文件名</param>
		private void LoadFromFile(string sXMLFileName)
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(Bravilin.iApp.Common.FileHelper.GetFullPath(sXMLFileName));

			// 读取根节点下的BusinessDetail
			if (xmlDoc.DocumentElement["BusinessDetail"] != null)
			{
				_businessDetail = xmlDoc.DocumentElement["BusinessDetail"].InnerText;
			}
		}
	}
}
