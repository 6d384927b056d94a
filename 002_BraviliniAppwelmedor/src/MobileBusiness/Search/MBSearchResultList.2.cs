using System.Security;

using Bravilin.iApp.welmedor.MobileBusiness.NewBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.NationProv.City;
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.MobileBusiness.Search
{
	/// <summary>
	/// 业务检索-可接口类型
	/// </summary>
	public interface IMBTransToSearchResultItem
	{
		/// <summary>
		/// 转换为检索结果对象
		/// </summary>
		/// <returns>检索结果对象实例</returns>
		MBSearchResultItem ToMBSearchResultItem();
	}

	/// <summary>
	/// 业务检索-可检索接口
	/// 需要开放检索功能的类需要实现这个接口
	/// </summary>
	public interface IMBSearch
	{
		/// <summary>
		/// 检索业务
		/// </summary>
		/// <param name="sTextForSearch">检索文本</param>
		/// <returns>检索结果</returns>
		MBSearchResultList MBSearchText(string sTextForSearch);
	}

	/// <summary>
	/// 业务检索-结果类型
	/// </summary>
	public enum MBSearchResultType
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 业务办理
		/// </summary>
		AcceptBusiness = 1,
		/// <summary>
		/// 新增业务
		/// </summary>
		NewBusiness,
		/// <summary>
		/// 纯短信业务
		/// </summary>
		PureSMSBusiness,
	}
}
