/*
 * Keeps the app-wide list of popular services. Each entry carries a code, a name, a star ranking,
 * an SMS command and a destination number. The static constructor builds a single list instance,
 * reached through Instance, and loads config/anp/top_list.xml into it. AddItem appends to an ArrayList, and ItemCount reports its size. Each
 * entry exposes its large image path, icon path and store link only through getters, so only code
 * inside the item class can set those three.
 */
using System.Collections;
using System.Xml;

using Bravilin.Data;

namespace Bravilin.iApp.welmedor.NationProv.TopBusiness
{
	/// <summary>
	/// 全国省营-热门业务列表项目
	/// </summary>
	public class TNPTopListItem
	{
		/// <summary>
		/// There is no setter, so this stays null unless code in this class assigns it.
		/// </summary>
		private string _iconLargeFilePathName;
		/// <summary>
		/// 图片文件 + 路径 + 文件名
		/// </summary>
		public string IconLargeFilePathName
		{
			get
			{
				return _iconLargeFilePathName;
			}
		}

		private string _iconFilePathName;
		/// <summary>
		/// 图标
		/// </summary>
		public string IconFilePathName
		{
			get
			{
				return _iconFilePathName;
			}
		}

		private string _appStoreLink;
		/// <summary>
		/// 应用在我要订XX？对应的AppStore链接
		/// </summary>
		public string AppStoreLink
		{
			get
			{
				return _appStoreLink;
			}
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
		/// The star value used to rank entries; it defaults to 0.
		/// </summary>
		private int _topStar;
		/// <summary>
		/// 排序星星
		/// </summary>
		public int TopStar { set { _topStar = value; } }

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
		/// 构造函数
		/// </summary>
		public TNPTopListItem()
		{
		}
	}

	/// <summary>
	/// 全国省营-热门业务列表
	/// </summary>
	public class TNPTopList
	{
		/// <summary>
		/// Created in the constructor; AddItem appends here in call order.
		/// </summary>
		private ArrayList _arrBusinessItems;
		
		/// <summary>
		/// Created empty next to the list; AddItem and ItemCount use only the ArrayList.
		/// </summary>
		private Hashtable _htBusinessItems;

		/// <summary>
		/// Assigned once by the static constructor, so every Instance read returns the same list.
		/// </summary>
		private static TNPTopList _thisIntance;

		/// <summary>
		/// 全国省营热门业务列表文件
		/// </summary>
		private const string TOP_LIST_FILE = "config/anp/top_list.xml";

		/// <summary>
		/// 构造函数
		/// </summary>
		public TNPTopList()
		{
			// 初始化列表
			_arrBusinessItems = new ArrayList();
			_htBusinessItems = new Hashtable();
		}

		/// <summary>
		/// 构造实例
		/// </summary>
		static TNPTopList()
		{
			// 构造数据池
			_thisIntance = new TNPTopList();

			// 装入随应用发布的热门业务列表
			if (Bravilin.iPhoneUtil.IPhoneUtility.IsFileExist(TOP_LIST_FILE))
			{
				_thisIntance.LoadFromFile(TOP_LIST_FILE);
			}
		}

		/// <summary>
		/// 获取全局唯一实例
		/// </summary>
		public static TNPTopList Instance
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
		public void AddItem(TNPTopListItem item)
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
		/// 从XML中加载热门业务列表
		/// </summary>
		/// <param name="sBusinessListFileName">Xml文件名</param>
		private void LoadFromFile(string sBusinessListFileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(Bravilin.iApp.Common.FileHelper.GetFullPath(sBusinessListFileName));

			foreach (XmlNode businessNode in xmlDoc.DocumentElement.SelectNodes("BusinessItem"))
			{
				TNPTopListItem item = new TNPTopListItem();
				item.BusinessCode = businessNode["BusinessCode"].InnerText;
				item.BusinessName = businessNode["BusinessName"].InnerText;
				item.TopStar = int.Parse(businessNode["TopStar"].InnerText);
				item.SmsCommand = businessNode["SmsCommand"].InnerText;
				item.SmsDestDN = businessNode["SmsDestDN"].InnerText;
				this.AddItem(item);
			}
		}
	}
}
