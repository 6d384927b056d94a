/*
 * Keeps the app-wide list of newly added services; the list, its item type and the sort-type enum
 * are all marked Obsolete. The static constructor creates a single instance, reached through
 * Instance, and loads config/new_busi.xml into it. AddItem stores an item only when IsMatch accepts it, then appends it to the ArrayList.
 * SortByTopPoint reorders the stored items in place with a comparer that is built with one of the
 * three NewBusinessTopType values. Items also implement the interface that turns them into search
 * result items.
 */
using System;
using System.Collections;
using System.Xml;

using Bravilin.Data;

using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.iApp.welmedor.MobileBusiness.Search;
using Bravilin.iApp.welmedor.NationProv.City;

namespace Bravilin.iApp.welmedor.MobileBusiness.NewBusiness
{
	/// <summary>
	/// 新增业务页面-排序类型
	/// </summary>
	[Obsolete]
	public enum NewBusinessTopType
	{
		/// <summary>
		/// 推荐套餐
		/// </summary>
		Charge = 0,
		/// <summary>
		/// 热门应用
		/// </summary>
		Free,
		/// <summary>
		/// 推荐语音
		/// </summary>
		Suggest,
	}

	/// <summary>
	/// 新增业务项目
	/// </summary>
	[Obsolete]
	public partial class NewBusinessListItem : IMBTransToSearchResultItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public NewBusinessListItem()
		{
		}

		/// <summary>
		/// The code, name and name variant are separate strings, each stored as given.
		/// </summary>
		private string _businessCode;
		/// <summary>
		/// 业务编码
		/// </summary>
		public string BusinessCode { set { _businessCode = value; } }

		private string _businessName;
		/// <summary>
		/// 业务名称
		/// </summary>
		public string BusinessName { get { return _businessName; } set { _businessName = value; } }

		private string _businessName_JianPin;
		/// <summary>
		/// 业务名称带简拼
		/// </summary>
		public string BusinessName_JianPin { get { return _businessName_JianPin; } set { _businessName_JianPin = value; } }

		private string _smsCommand;
		/// <summary>
		/// 短信指令
		/// </summary>
		public string SmsCommand { set { _smsCommand = value; } }

		private string _smsDestDN;
		/// <summary>
		/// 目的号码
		/// </summary>
		public string SmsDestDN { set { _smsDestDN = value; } }

		/// <summary>
		/// Each NewBusinessTopType value has its own point field; the sort type passed to
		/// SortByTopPoint picks which kind the comparer is built for.
		/// </summary>
		private int _topChargePoint;
		/// <summary>
		/// 排序数，推荐套餐
		/// </summary>
		public int TopChargePoint { set { _topChargePoint = value; } }

		private int _topFreePoint;
		/// <summary>
		/// 排序数，热门应用
		/// </summary>
		public int TopFreePoint { set { _topFreePoint = value; } }

		private int _topSuggestPoint;
		/// <summary>
		/// 排序数，推荐语音
		/// </summary>
		public int TopSuggestPoint { set { _topSuggestPoint = value; } }

		/// <summary>
		/// A parent code together with the HasChild flag can describe a two-level layout of
		/// services; both are stored as given with no cross-check.
		/// </summary>
		private string _parentBusinessCode;
		/// <summary>
		/// 父业务编码
		/// </summary>
		public string ParentBusinessCode { set { _parentBusinessCode = value; } }

		private bool _hasChild;
		/// <summary>
		/// 是否包含子业务
		/// </summary>
		public bool HasChild { set { _hasChild = value; } }

		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		private bool _supportOnlineAccept;
		/// <summary>
		/// 支持在线受理标记
		/// </summary>
		public bool SupportOnlineAccept { set { _supportOnlineAccept = value; } }

		/// <summary>
		/// 转换为检索结果对象
		/// </summary>
		public MBSearchResultItem ToMBSearchResultItem()
		{
			MBSearchResultItem item = new MBSearchResultItem();
			item.TitleText = _businessName;
			item.SubTitleText = _smsCommand;
			item.AttachedObject = this;
			item.ResultType = MBSearchResultType.NewBusiness;
			item.ResultKey = _businessCode;
			return item;
		}

		/// <summary>
		/// 排序数
		/// </summary>
		public int GetTopPoint(NewBusinessTopType topType)
		{
			return topType == NewBusinessTopType.Charge ? _topChargePoint
				: topType == NewBusinessTopType.Free ? _topFreePoint : _topSuggestPoint;
		}
	}

	/// <summary>
	/// 新增业务数据池
	/// </summary>
	[Obsolete]
	public partial class NewBusinessList : IMBSearch
	{
		/// <summary>
		/// Holds only the items that passed IsMatch, in insertion order until SortByTopPoint
		/// reorders them. It is created in the instance constructor, so AddItem and ItemCount never
		/// see null.
		/// </summary>
		private ArrayList _arrBusinessItems;

		/// <summary>
		/// Assigned once by the static constructor before Instance can first be read. Every caller
		/// of Instance shares this one list.
		/// </summary>
		private static NewBusinessList _thisIntance;

		/// <summary>
		/// 新增业务列表文件
		/// </summary>
		private const string NEW_BUSINESS_LIST_FILE = "config/new_busi.xml";

		/// <summary>
		/// 构造函数
		/// </summary>
		public NewBusinessList()
		{
			// 初始化列表
			_arrBusinessItems = new ArrayList();
		}

		/// <summary>
		/// 构造实例
		/// </summary>
		static NewBusinessList()
		{
			// 构造新增业务的数据池
			_thisIntance = new NewBusinessList();

			// 装入随应用发布（或数据更新下载）的新增业务列表
			if (Bravilin.iPhoneUtil.IPhoneUtility.IsFileExist(NEW_BUSINESS_LIST_FILE))
			{
				_thisIntance.LoadFromFile(NEW_BUSINESS_LIST_FILE);
			}
		}

		/// <summary>
		/// 获取全局唯一实例
		/// </summary>
		public static NewBusinessList Instance
		{
			get
			{
				return _thisIntance;
			}
		}

		/// <summary>
		/// 添加项目
		/// </summary>
		/// <param name="item">项目实例</param>
		public void AddItem(NewBusinessListItem item)
		{
			// 校验数据可用性

			// No.1 检查业务运营类型
			if (!this.IsMatch(item)) { return; }

			// 添加到数组
			_arrBusinessItems.Add(item);
		}

		/// <summary>
		/// 检查业务是否可用
		/// </summary>
		private bool IsMatch(NewBusinessListItem item)
		{
			return item != null;
		}

		/// <summary>
		/// 获取项目数量
		/// </summary>
		public int ItemCount
		{
			// Counts the items accepted so far, not every item offered to AddItem.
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

			// 每个BusinessItem为一个业务，缺少的项目为空
			foreach (XmlNode businessNode in xmlDoc.DocumentElement.SelectNodes("BusinessItem"))
			{
				NewBusinessListItem item = new NewBusinessListItem();
				item.BusinessCode = NodeText(businessNode, "BusinessCode");
				item.BusinessName = NodeText(businessNode, "BusinessName");
				item.BusinessName_JianPin = NodeText(businessNode, "BusinessName_JianPin");
				item.SmsCommand = NodeText(businessNode, "SmsCommand");
				item.SmsDestDN = NodeText(businessNode, "SmsDestDN");
				item.TopChargePoint = ToInt(NodeText(businessNode, "TopChargePoint"));
				item.TopFreePoint = ToInt(NodeText(businessNode, "TopFreePoint"));
				item.TopSuggestPoint = ToInt(NodeText(businessNode, "TopSuggestPoint"));
				item.ParentBusinessCode = NodeText(businessNode, "ParentBusinessCode");
				item.HasChild = NodeText(businessNode, "HasChild") == "true";
				item.SupportOnlineAccept = NodeText(businessNode, "SupportOnlineAccept") != "false";
				this.AddItem(item);
			}
		}

		/// <summary>
		/// 子节点的文本，没有时为空串
		/// </summary>
		private static string NodeText(XmlNode node, string sName)
		{
			return node[sName] == null ? "" : node[sName].InnerText;
		}

		private static int ToInt(string sValue)
		{
			int nValue;
			return int.TryParse(sValue, out nValue) ? nValue : 0;
		}

		/// <summary>
		/// 检索业务：名称或简拼包含检索文本的业务
		/// </summary>
		public MBSearchResultList MBSearchText(string sTextForSearch)
		{
			MBSearchResultList resultList = new MBSearchResultList();
			foreach (NewBusinessListItem item in _arrBusinessItems)
			{
				if (MBSearchEngine.IsMatch(sTextForSearch, item.BusinessName, item.BusinessName_JianPin))
					resultList.AddItem(item.ToMBSearchResultItem());
			}
			return resultList;
		}

		/// <summary>
		/// 按照排序字段排序
		/// </summary>
		/// <param name="topType">排序类型</param>
		protected void SortByTopPoint(NewBusinessTopType topType)
		{
			// 构造排序比较类
			IComparer comparer = new CompareTopPointClass(topType);

			// 对当前的业务列表按照排序字段进行排序
			_arrBusinessItems.Sort(comparer);
		}

		/// <summary>
		/// 根据排序字段比较大小
		/// </summary>
		private partial class CompareTopPointClass : IComparer
		{
			/// <summary>
			/// The ranking kind is fixed when the comparer is built; each SortByTopPoint call
			/// creates a new comparer.
			/// </summary>
			private NewBusinessTopType _topType;

			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="topType">排序类型</param>
			public CompareTopPointClass(NewBusinessTopType topType)
			{
				// 保存参数
				this._topType = topType;
			}

			/// <summary>
			/// 排序数小的在前
			/// </summary>
			public int Compare(object x, object y)
			{
				return ((NewBusinessListItem)x).GetTopPoint(_topType).CompareTo(((NewBusinessListItem)y).GetTopPoint(_topType));
			}
		}
	}
}
