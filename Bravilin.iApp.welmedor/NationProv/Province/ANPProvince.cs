/*
 * Describes one province by its code and name, both strings that stay null until set.
 */
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.NationProv.Province
{
	/// <summary>
	/// 全国省营-省份
	/// </summary>
	public class ANPProvince
	{
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ANPProvince()
		{
		}
		#endregion

		#region 属性-省份编码
		/// <summary>
		/// City records carry this same code in their own province code field.
		/// </summary>
		private string _provinceCode;
		/// <summary>
		/// 省份编码
		/// </summary>
		public string ProvinceCode { get { return _provinceCode; } set { _provinceCode = value; } }
		#endregion

		#region 属性-省份名称
		private string _provinceName;
		/// <summary>
		/// 省份名称
		/// </summary>
		public string ProvinceName { get { return _provinceName; } set { _provinceName = value; } }
		#endregion
	}
}
