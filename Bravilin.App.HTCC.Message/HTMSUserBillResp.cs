/*
 * Holds a bill reply as a list of fee items plus a total. Each HTMSUserBillItem records its level,
 * parent fee name, account name, fee name and amount. Items are appended in call order through
 * AddUserBillItem, and ItemCount reports how many were added.
 */
namespace  Bravilin.App.HTCC.Message
{
	using System.Collections;
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserBillItem 的摘要说明。
	/// </summary>
	public class HTMSUserBillItem
	{
		/// <summary>
		/// ListLevel and ParentFeeName together place an item under another fee; nothing here
		/// checks that the named parent exists.
		/// </summary>
		private int _listLevel;
		private string _parentFeeName;
		private string _accountName;
		private string _feeName;
		private double _fee;

		#region Properties

		public int ListLevel
		{
			get
			{
				return _listLevel;
			}
			set
			{
				_listLevel = value;
			}
		}
		public string ParentFeeName
		{
			get
			{
				return _parentFeeName;
			}
			set
			{
				_parentFeeName = value;
			}
		}

		public string AccountName
		{
			get
			{
				return _accountName;
			}
			set
			{
				_accountName = value;
			}
		}

		public string FeeName
		{
			get
			{
				return _feeName;
			}
			set
			{
				_feeName = value;
			}
		}

		public double Fee
		{
			get
			{
				return _fee;
			}
			set
			{
				_fee = value;
			}
		}
		#endregion

	}

	/// <summary>
	///		HTMSUserBillResp 的摘要说明。
	/// </summary>
	public class HTMSUserBillResp : HTMResponseBase
	{
		/// <summary>
		/// Created in the constructor, so AddUserBillItem and ItemCount work on a new instance and
		/// ItemCount starts at 0.
		/// </summary>
		private ArrayList _userBillList;
		/// <summary>
		/// Set through TotalFee and never computed from the items, so it need not equal their sum.
		/// </summary>
		private double _totalFee;

		public HTMSUserBillResp()
		{
			_userBillList = new ArrayList();
		}

		public int ItemCount
		{
			get
			{
				return _userBillList.Count;
			}
		}

		public double TotalFee
		{
			get
			{
				return _totalFee;
			}
			set
			{
				_totalFee = value;
			}
		}

		public ArrayList UserBillList
		{
			get
			{
				return _userBillList;
			}
		}

		public void AddUserBillItem(HTMSUserBillItem item)
		{
			_userBillList.Add(item);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("TotalFee", _totalFee);
			foreach (HTMSUserBillItem item in _userBillList)
			{
				AddListItem("UserBillList", "ListLevel", item.ListLevel, "ParentFeeName", item.ParentFeeName, "AccountName", item.AccountName, "FeeName", item.FeeName, "Fee", item.Fee);
			}
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_totalFee = HTMConvert.ToDouble(GetValue("TotalFee"));
			foreach (Hashtable values in GetListItems("UserBillList"))
			{
				HTMSUserBillItem item = new HTMSUserBillItem();
				item.ListLevel = HTMConvert.ToInt(values["ListLevel"]);
				item.ParentFeeName = (string)values["ParentFeeName"];
				item.AccountName = (string)values["AccountName"];
				item.FeeName = (string)values["FeeName"];
				item.Fee = HTMConvert.ToDouble(values["Fee"]);
				AddUserBillItem(item);
			}
		}
	}
}
