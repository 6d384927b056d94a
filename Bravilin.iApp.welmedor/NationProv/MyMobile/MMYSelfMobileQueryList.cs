/*
 * Keeps the app-wide list of services a user can query for their own phone. Each entry holds an
 * SMS type name, a command name, the command text, a destination number and a description. The
 * static constructor builds a single instance, reached through Instance. AddItem appends with no
 * check, and ItemCount reports the total. The same instance also carries a province code field and
 * two private loading methods: each Instance read loads the list again when the user's province
 * has changed, from config/anp/self_query.<province>.xml or else config/anp/self_query.xml.
 */
using System.Collections;
using System.Xml;

using Bravilin.Data;

using Bravilin.iApp.welmedor.NationProv.UserContext;

namespace Bravilin.iApp.welmedor.NationProv.MyMobile
{
	/// <summary>
	/// 全国省营-我的手机-可查业务项目
	/// </summary>
	public class MMYSelfMobileQueryItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public MMYSelfMobileQueryItem()
		{
		}

		private string _smsTypeName;
		/// <summary>
		/// 短信类型名称
		/// </summary>
		public string SmsTypeName { set { _smsTypeName = value; } }

		private string _smsCommandName;
		/// <summary>
		/// 短信功能名称
		/// </summary>
		public string SmsCommandName { set { _smsCommandName = value; } }

		/// <summary>
		/// The command text and destination number are stored separately, each exactly as given.
		/// </summary>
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
		/// Free text, stored as given and never parsed.
		/// </summary>
		private string _description;
		/// <summary>
		/// 描述
		/// </summary>
		public string Description { set { _description = value; } }
	}

	/// <summary>
	/// 全国省营-我的手机-可查业务列表
	/// </summary>
	public class MMYSelfMobileQueryList
	{
		/// <summary>
		/// Created in the instance constructor, so AddItem never works on null. Items keep their
		/// insertion order.
		/// </summary>
		private ArrayList _arrSelfMobileItems;

		/// <summary>
		/// Province code held by the list instance; it stays null until something in this class
		/// assigns it.
		/// </summary>
		private string _thisANPProvinceCode;

		/// <summary>
		/// Assigned once in the static constructor, before Instance can be read.
		/// </summary>
		private static MMYSelfMobileQueryList _thisIntance;

		/// <summary>
		/// 构造函数
		/// </summary>
		public MMYSelfMobileQueryList()
		{
			// 初始化列表
			_arrSelfMobileItems = new ArrayList();
		}

		/// <summary>
		/// 构造实例
		/// </summary>
		static MMYSelfMobileQueryList()
		{
			// 构造数据池
			_thisIntance = new MMYSelfMobileQueryList();
		}

		/// <summary>
		/// 当前角色是否属于全国省营，若是则尝试载入对应地区列表
		/// </summary>
		private void ANPMayLoadFromListFile()
		{
			string sProvinceCode = Bravilin.iApp.welmedor.StatusTrack.UserStatus.Instance.ProvinceCode;
			if (sProvinceCode == _thisANPProvinceCode)
			{
				return;
			}
			_thisANPProvinceCode = sProvinceCode;

			// 先尝试本省的列表文件，没有时用全国的列表文件
			string sListFileName = "config/anp/self_query." + sProvinceCode + ".xml";
			if (!Bravilin.iPhoneUtil.IPhoneUtility.IsFileExist(sListFileName))
			{
				sListFileName = "config/anp/self_query.xml";
			}
			_arrSelfMobileItems = new ArrayList();
			if (Bravilin.iPhoneUtil.IPhoneUtility.IsFileExist(sListFileName))
			{
				this.LoadFromFile(sListFileName);
			}
		}

		/// <summary>
		/// 获取全局唯一实例
		/// </summary>
		public static MMYSelfMobileQueryList Instance
		{
			get
			{
				// 用户的省份改变后重新载入
				_thisIntance.ANPMayLoadFromListFile();
				return _thisIntance;
			}
		}

		/// <summary>
		/// 添加项目
		/// </summary>
		/// <param name="item">项目实例</param>
		public void AddItem(MMYSelfMobileQueryItem item)
		{
			// 添加到数组
			_arrSelfMobileItems.Add(item);
		}

		/// <summary>
		/// 获取项目数量
		/// </summary>
		public int ItemCount
		{
			// Counts every appended item, including null or duplicate ones, since AddItem does not
			// filter.
			get
			{
				return _arrSelfMobileItems.Count;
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

			foreach (XmlNode queryNode in xmlDoc.DocumentElement.SelectNodes("QueryItem"))
			{
				MMYSelfMobileQueryItem item = new MMYSelfMobileQueryItem();
				item.SmsTypeName = queryNode["SmsTypeName"].InnerText;
				item.SmsCommandName = queryNode["SmsCommandName"].InnerText;
				item.SmsCommand = queryNode["SmsCommand"].InnerText;
				item.SmsDestDN = queryNode["SmsDestDN"].InnerText;
				item.Description = queryNode["Description"].InnerText;
				this.AddItem(item);
			}
		}
	}
}
