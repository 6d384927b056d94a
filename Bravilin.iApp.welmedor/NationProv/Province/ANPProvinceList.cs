/*
 * Single shared list of provinces, built once by the static constructor and reached through
 * Instance. AddProvince appends in call order without checking for null or duplicates, and
 * ProvinceCount reports the total. The public LoadFromFile takes an XML file name.
 */
using System.Collections;
using System.Xml;

using Bravilin.Data;

namespace Bravilin.iApp.welmedor.NationProv.Province
{
	/// <summary>
	/// 全国省营-省份列表
	/// </summary>
	public class ANPProvinceList
	{
		/// <summary>
		/// Created in the instance constructor, so the shared instance starts with an empty list
		/// and ProvinceCount returns 0.
		/// </summary>
		private ArrayList _arrProvinceList;

		/// <summary>
		/// 全局唯一实例
		/// </summary>
		private static ANPProvinceList _thisInstance;

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ANPProvinceList()
		{
			// 初始化列表
			this._arrProvinceList = new ArrayList();
		}

		/// <summary>
		/// 构造实例
		/// </summary>
		static ANPProvinceList()
		{
			// 构造数据池
			_thisInstance = new ANPProvinceList();
		}
		#endregion

		#region 获取实例
		/// <summary>
		/// 获取全局唯一实例
		/// </summary>
		public static ANPProvinceList Instance
		{
			get
			{
				return _thisInstance;
			}
		}
		#endregion

		#region 添加省份
		/// <summary>
		/// 添加省份
		/// </summary>
		/// <param name="province">省列表的项目</param>
		public void AddProvince(ANPProvince province)
		{
			// 添加到列表
			this._arrProvinceList.Add(province);
		}
		#endregion

		#region 省份数量
		/// <summary>
		/// 省份数量
		/// </summary>
		public int ProvinceCount
		{
			get
			{
				// Counts every added entry, null ones included.
				return this._arrProvinceList.Count;
			}
		}

		/// <summary>
		/// 第index个省份
		/// </summary>
		public ANPProvince this[int index]
		{
			get
			{
				return (ANPProvince)this._arrProvinceList[index];
			}
		}
		#endregion

		#region 从文件中读取
		/// <summary>
		/// 从xml中加载省份列表
		/// </summary>
		/// <param name="sProvinceListFileName">Xml文件名</param>
		public void LoadFromFile(string sProvinceListFileName)
		{
			// 重新装载，先清空
			this._arrProvinceList.Clear();

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(sProvinceListFileName);

			// 每个Province节点为一个省份
			foreach (XmlNode provinceNode in xmlDoc.DocumentElement.SelectNodes("Province"))
			{
				ANPProvince province = new ANPProvince();
				province.ProvinceCode = provinceNode["ProvinceCode"].InnerText;
				province.ProvinceName = provinceNode["ProvinceName"].InnerText;
				this.AddProvince(province);
			}
		}
		#endregion
	}
}
