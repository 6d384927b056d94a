/*
 * Describes one city by its fee code, its name and the code of its province. All three are
 * strings that stay null until set.
 */
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.NationProv.City
{
	/// <summary>
	/// 全国省营-城市
	/// </summary>
	public class ANPCity
	{
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ANPCity()
		{
		}
		#endregion

		#region 属性-城市编码
		private string _feeCode;
		/// <summary>
		/// 城市编码
		/// </summary>
		public string FeeCode { get { return _feeCode; } set { _feeCode = value; } }
		#endregion

		#region 属性-城市名称
		private string _cityName;
		/// <summary>
		/// 城市名称
		/// </summary>
		public string CityName { get { return _cityName; } set { _cityName = value; } }
		#endregion

		#region 属性-省份编码
		/// <summary>
		/// Links the city to a province by code rather than by object reference.
		/// </summary>
		private string _provinceCode;
		/// <summary>
		/// 省份编码
		/// </summary>
		public string ProvinceCode { get { return _provinceCode; } set { _provinceCode = value; } }
		#endregion
	}
}
