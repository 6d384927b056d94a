/*
 * Holds the user's home province code and city fee code in one shared instance, and answers
 * whether those codes contain any of a fixed set of markers. Both codes are set through write-only
 * properties. IS_GUANG_ZHOU_MOBILE should be read only after both are set, since a null or empty
 * value in either yields false.
 */
using System;

namespace Bravilin.iApp.welmedor.NationProv.UserContext
{
	/// <summary>
	/// 全国省营-用户上下文
	/// </summary>
	public class ANPUserContext
	{
		private static ANPUserContext _thisInstance;

		private string _belongProvinceCode;

		private string _belongCityFeeCode;

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ANPUserContext()
		{
		}
		#endregion

		#region 构造实例
		/// <summary>
		/// 构造实例
		/// </summary>
		static ANPUserContext()
		{
			// 构造实例
			_thisInstance = new ANPUserContext();
		}
		#endregion

		#region 获取ANPUserContext实例
		/// <summary>
		/// 获得ANPUserContext实例
		/// </summary>
		public static ANPUserContext Instance
		{
			get
			{
				return _thisInstance;
			}
		}
		#endregion

		#region 属性-省份编码
		/// <summary>
		/// 属地省份编码
		/// </summary>
		public string BelongProvinceCode { set { _belongProvinceCode = value; } }
		#endregion

		#region 属性-城市编码
		/// <summary>
		/// 属地城市编码
		/// </summary>
		public string BelongCityFeeCode { set { _belongCityFeeCode = value; } }
		#endregion

		/// <summary>
		/// 是否是指定地市的号码
		/// </summary>
		/// <remarks>
		/// 在全国省营条件下，如果是该地市的号码则使用内置代码，否则使用全国省营后台
		/// </remarks>
		public bool IS_GUANG_ZHOU_MOBILE
		{
			get
			{
				// If either code is missing or empty, the result is false at once; this also keeps
				// IndexOf from being called on null.
				if ((null == this._belongProvinceCode) || (null == this._belongCityFeeCode) || (0 == this._belongProvinceCode.Length) || (0 == this._belongCityFeeCode.Length))
				{
					return false;
				}
				else
				{
					// This is a substring search, not an equality test: the province code is
					// searched for three markers and the city fee code for two, and any one hit is
					// enough. For example, a province code containing "020" anywhere gives true,
					// whatever the non-empty city code holds.
					if ((-1 != this._belongProvinceCode.IndexOf("020"))
						|| (-1 != this._belongProvinceCode.IndexOf("1351"))
						|| (-1 != this._belongProvinceCode.IndexOf("廣州"))
						|| (-1 != this._belongCityFeeCode.IndexOf("1095"))
						|| (-1 != this._belongCityFeeCode.IndexOf("廣州")))
					{
						return true;
					}

					return false;
				}
			}
		}
	}
}
