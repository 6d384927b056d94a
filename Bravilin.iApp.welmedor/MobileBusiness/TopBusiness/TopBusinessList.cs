/*
 * Keeps the app-wide list of popular voice-call services. Each entry carries a code, a name and an
 * array of star ratings, one per plan version. The static constructor builds a single instance,
 * reached through Instance, and loads config/top_busi.xml into it. AddItem appends to an ArrayList, and SortByTopPoint reorders that list
 * in place with a comparer bound to one star index. ReleaseMemory clears the list and the
 * hashtable and sets both to null, so it must come last: afterwards AddItem and ItemCount on the
 * shared instance raise NullReferenceException.
 */
using System;
using System.Collections;
using System.Xml;
using Bravilin.Data;
using Bravilin.iApp.welmedor.StatusTrack;

using Bravilin.iApp.welmedor.MobileBusiness.Search;

using Bravilin.iApp.welmedor.NationProv.TopBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.NewBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.NationProv.City;

namespace Bravilin.iApp.welmedor.MobileBusiness.TopBusiness
{
	/// <summary>
	/// 语音电话热门业务列表项目
	/// </summary>
	public class TopBusinessListItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public TopBusinessListItem()
		{
		}

		private string _businessCode;
		/// <summary>
		/// 业务编码
		/// </summary>
		public string BusinessCode { set { _businessCode = value; } }

		private string _businessName;
		/// <summary>
		/// 业务名称
		/// </summary>
		public string BusinessName { set { _businessName = value; } }

		/// <summary>
		/// Holds one star value per plan version, by position; the summary allows up to five.
		/// </summary>
		private int[] _topStars;
		/// <summary>
		/// 套餐的排序星星
		/// 
		/// 可同时支持最多5个版本的套餐
		/// </summary>
		public int[] TopStars { get { return _topStars; } set { _topStars = value; } }

		/// <summary>
		/// 获取最大的排序星级
		/// </summary>
		/// <remarks>
		/// 最大的排序星级就是用于加载的版本
		/// </remarks>
		public int MaxTopStar
		{
			// Returns 0 for a null or empty array. Otherwise it starts from the first element and
			// keeps the larger value, so {2, 5, 3} gives 5 and {-1, -4} gives -1. Negative stars
			// come back unchanged, not as 0.
			get
			{
				// 检查排序星级是否为空，若是则返回0
				if ((null == this._topStars) || (0 == this._topStars.Length)) { return 0; }

				// 返回排序星级中最大的一个
				int nMaxTopStar = this._topStars[0];
				foreach (int nTopStar in this._topStars)
				{
					if (nTopStar > nMaxTopStar) { nMaxTopStar = nTopStar; }
				}
				return nMaxTopStar;
			}
		}
	}

	/// <summary>
	/// 语音电话热门业务列表
	/// </summary>
	public partial class TopBusinessList
	{
		/// <summary>
		/// Created in the instance constructor and set to null by ReleaseMemory.
		/// </summary>
		private ArrayList _arrBusinessItems;
		
		/// <summary>
		/// Only ReleaseMemory touches this hashtable, clearing it and then setting it to null.
		/// </summary>
		private Hashtable _htBusinessItems;

		/// <summary>
		/// Created once by the static constructor; ReleaseMemory empties this same shared instance,
		/// not a copy.
		/// </summary>
		private static TopBusinessList _thisIntance;

		/// <summary>
		/// 热门业务列表文件
		/// </summary>
		private const string TOP_BUSINESS_LIST_FILE = "config/top_busi.xml";

		/// <summary>
		/// 构造函数
		/// </summary>
		public TopBusinessList()
		{
			// 初始化列表
			_arrBusinessItems = new ArrayList();
			_htBusinessItems = new Hashtable();
		}

		/// <summary>
		/// 构造实例
		/// </summary>
		static TopBusinessList()
		{
			// 构造数据池
			_thisIntance = new TopBusinessList();

			// 装入随应用发布的热门业务列表
			if (Bravilin.iPhoneUtil.IPhoneUtility.IsFileExist(TOP_BUSINESS_LIST_FILE))
			{
				_thisIntance.LoadFromFile(TOP_BUSINESS_LIST_FILE);
			}
		}

		/// <summary>
		/// 获取全局唯一实例
		/// </summary>
		public static TopBusinessList Instance
		{
			get
			{
				return _thisIntance;
			}
		}

		/// <summary>
		/// 释放内存数据
		/// </summary>
		/// <remarks>
		/// 为了尽可能的释放内存空间，在热门业务办理的时候，将不需要再使用的列表数据释放内存
		/// </remarks>
		public void ReleaseMemory()
		{
			// 清空列表内存
			if (null != this._arrBusinessItems)
			{
				// Clearing first empties the collection even for any other holder of the same
				// reference; the field is then set to null.
				this._arrBusinessItems.Clear();
				this._arrBusinessItems = null;
			}

			// 清空哈希表
			if (null != this._htBusinessItems)
			{
				// The null checks make a second call to ReleaseMemory do nothing.
				this._htBusinessItems.Clear();
				this._htBusinessItems = null;
			}
		}

		/// <summary>
		/// 添加项目
		/// </summary>
		/// <param name="item">项目实例</param>
		public void AddItem(TopBusinessListItem item)
		{
			// 添加到数组
			_arrBusinessItems.Add(item);
		}

		/// <summary>
		/// 获取项目数量
		/// </summary>
		public int ItemCount
		{
			get
			{
				return _arrBusinessItems.Count;
			}
		}

		/// <summary>
		/// 从XML中加载新增业务列表
		/// </summary>
		/// <param name="sBusinessListFileName">Xml文件名</param>
		private void LoadFromFile(string sBusinessListFileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(Bravilin.iApp.Common.FileHelper.GetFullPath(sBusinessListFileName));

			// 每个BusinessItem有业务编码、名称和各版本套餐的TopStar
			foreach (XmlNode businessNode in xmlDoc.DocumentElement.SelectNodes("BusinessItem"))
			{
				TopBusinessListItem item = new TopBusinessListItem();
				item.BusinessCode = businessNode["BusinessCode"].InnerText;
				item.BusinessName = businessNode["BusinessName"].InnerText;

				XmlNodeList starNodes = businessNode.SelectNodes("TopStar");
				int[] topStars = new int[starNodes.Count];
				for (int i = 0; i < starNodes.Count; i++)
				{
					topStars[i] = int.Parse(starNodes[i].InnerText);
				}
				item.TopStars = topStars;

				this.AddItem(item);
			}
		}

		/// <summary>
		/// 按照排序字段排序
		/// </summary>
		/// <param name="nTopSeq">使用第几个套餐排序字段</param>
		protected void SortByTopPoint(int nTopSeq)
		{
			// 构造排序比较类
			IComparer comparer = new CompareTopPointClass(nTopSeq);

			// 对当前的业务列表按照排序字段进行排序
			_arrBusinessItems.Sort(comparer);
		}

		/// <summary>
		/// 根据排序字段比较大小
		/// </summary>
		private partial class CompareTopPointClass : IComparer
		{
			/// <summary>
			/// The star index is fixed when the comparer is built; each SortByTopPoint call builds
			/// a new one.
			/// </summary>
			private int _topSeq;

			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="nTopSeq">使用第几个套餐排序字段</param>
			public CompareTopPointClass(int nTopSeq)
			{
				// 保存参数
				this._topSeq = nTopSeq;
			}

			/// <summary>
			/// 星星多的在前
			/// </summary>
			public int Compare(object x, object y)
			{
				return ((TopBusinessListItem)y).TopStars[_topSeq].CompareTo(((TopBusinessListItem)x).TopStars[_topSeq]);
			}
		}
	}
}
