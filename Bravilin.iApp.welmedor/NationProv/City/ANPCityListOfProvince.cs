/*
 * Single shared holder for cities grouped by province. The static constructor creates it once, and
 * it is reached through Instance. It owns a Hashtable and an ArrayList, both empty after
 * construction. The public LoadFromFile takes an XML file name.
 */
using System.Collections;
using System.Xml;

using Bravilin.Data;


namespace Bravilin.iApp.welmedor.NationProv.City
{
	/// <summary>
	/// 全国省营-各省的城市列表
	/// </summary>
	public class ANPCityListOfProvince
	{
		/// <summary>
		/// Both collections are created in the instance constructor, so they are empty but not null
		/// before any load.
		/// </summary>
		private Hashtable _htProvince;
		private ArrayList _alProvince;

		/// <summary>
		/// 全局唯一实例
		/// </summary>
		private static ANPCityListOfProvince _thisInstance;

		#region 构造符
		/// <summary>
		/// 构造函数
		/// </summary>
		public ANPCityListOfProvince()
		{
			// 初始化列表
			this._htProvince = new Hashtable();
			// The list keeps entries in insertion order, which the Hashtable does not.
			this._alProvince = new ArrayList();
		}

		/// <summary>
		/// 构造实例
		/// </summary>
		static ANPCityListOfProvince()
		{
			// 构造数据池
			_thisInstance = new ANPCityListOfProvince();
		}
		#endregion

		#region 获取实例
		/// <summary>
		/// 获取全局唯一实例
		/// </summary>
		public static ANPCityListOfProvince Instance
		{
			get
			{
				return _thisInstance;
			}
		}
		#endregion

		#region 从文件装载省份城市列表
		/// <summary>
		/// 从Xml中加载省份城市列表
		/// </summary>
		/// <param name="sCityListFileName">Xml文件名</param>
		public void LoadFromFile(string sCityListFileName)
		{
			// 重新装载，先清空
			this._htProvince.Clear();
			this._alProvince.Clear();

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(sCityListFileName);

			// 每个City节点为一个城市，按省份编码归入该省的城市列表
			foreach (XmlNode cityNode in xmlDoc.DocumentElement.SelectNodes("City"))
			{
				ANPCity city = new ANPCity();
				city.FeeCode = cityNode["FeeCode"].InnerText;
				city.CityName = cityNode["CityName"].InnerText;
				string sProvinceCode = cityNode["ProvinceCode"].InnerText;
				city.ProvinceCode = sProvinceCode;

				ANPCityList cityList = (ANPCityList)this._htProvince[sProvinceCode];
				if (cityList == null)
				{
					cityList = new ANPCityList();
					this._htProvince[sProvinceCode] = cityList;
					this._alProvince.Add(sProvinceCode);
				}
				cityList.AddCity(city);
			}
		}
		#endregion

		#region 获取省份的城市列表
		/// <summary>
		/// 省份的城市列表，没有该省份时为空列表
		/// </summary>
		/// <param name="sProvinceCode">省份编码</param>
		public ANPCityList CityListOfProvince(string sProvinceCode)
		{
			ANPCityList cityList = (ANPCityList)this._htProvince[sProvinceCode];
			return cityList == null ? new ANPCityList() : cityList;
		}
		#endregion
	}
}
