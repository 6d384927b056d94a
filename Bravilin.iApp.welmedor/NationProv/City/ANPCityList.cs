/*
 * Keeps cities in an ArrayList in the order they are added and reports how many there are. Unlike
 * the province lists, it has no shared instance: each caller builds and fills its own.
 */
using System.Collections;
using Bravilin.Data;
using Bravilin.iApp.welmedor.StatusTrack;

using Bravilin.iApp.welmedor.MobileBusiness.Search;

namespace Bravilin.iApp.welmedor.NationProv.City
{
	/// <summary>
	/// 全国市营-城市列表
	/// </summary>
	public class ANPCityList
	{
		/// <summary>
		/// Created in the constructor, so a new list starts empty and CityCount returns 0.
		/// </summary>
		private ArrayList _arrCityList;

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ANPCityList()
		{
			// 初始化列表
			this._arrCityList = new ArrayList();
		}
		#endregion

		#region 添加业务项目
		/// <summary>
		/// 添加业务项目
		/// </summary>
		/// <param name="city">市列表的项目</param>
		public void AddCity(ANPCity city)
		{
			// 添加到列表
			this._arrCityList.Add(city);
		}

		/// <summary>
		/// 城市数量
		/// </summary>
		public int CityCount
		{
			get
			{
				// 返回业务数量
				return this._arrCityList.Count;
			}
		}

		/// <summary>
		/// 第index个城市
		/// </summary>
		public ANPCity this[int index]
		{
			get
			{
				return (ANPCity)this._arrCityList[index];
			}
		}
		#endregion
	}
}
