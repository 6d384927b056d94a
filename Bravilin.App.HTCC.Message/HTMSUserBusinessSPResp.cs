/*
 * Holds a subscriber's SP business list as HTMSUserBusinessSPItem entries appended through
 * AddBusinessItem, plus a data update time. Each entry adds an ID, a type code and corporation
 * code and name to the fields of the SELMELIN item. BusinessCode, BusinessTypeCode and
 * CorporationCode carry the same names as the fields of HTMSBusinessSPUnsubscribeReq.
 */
namespace  Bravilin.App.HTCC.Message
{
	using System.Collections;
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserBusinessSPItem 的摘要说明。
	/// </summary>
	public class HTMSUserBusinessSPItem
	{
		/// <summary>
		/// BusinessID is separate from BusinessCode; both are stored as given.
		/// </summary>
		private string _businessID;
		private string _businessCode;
		private string _businessTypeCode;
		private string _corporationCode;
		private string _corporationName;
		private string _businessName;
		private string _businessIntro;
		private string _subsDate;
		/// <summary>
		/// The fee is a string, with no numeric parsing here.
		/// </summary>
		private string _businessFee;
		/// <summary>
		/// Stays false until CanUnsubs is set.
		/// </summary>
		private bool canUnsubs;

		// 属性
		public string BusinessID
		{
			get
			{
				return _businessID;
			}
			set 
			{
				_businessID = value;
			}
		}
		public string BusinessCode
		{
			get
			{
				return _businessCode;
			}
			set 
			{
				_businessCode = value;
			}
		}

		public string BusinessTypeCode
		{
			get
			{
				return _businessTypeCode;
			}
			set 
			{
				_businessTypeCode = value;
			}
		}

		public string CorporationCode
		{
			get
			{
				return _corporationCode;
			}
			set 
			{
				_corporationCode = value;
			}
		}

		public string CorporationName
		{
			get
			{
				return _corporationName;
			}
			set 
			{
				_corporationName = value;
			}
		}

		public string BusinessName
		{
			get
			{
				return _businessName;
			}
			set 
			{
				_businessName = value;
			}
		}
		public string BusinessIntro
		{
			get
			{
				return _businessIntro;
			}
			set 
			{
				_businessIntro = value;
			}
		}
		public string SubsDate
		{
			get
			{
				return _subsDate;
			}
			set 
			{
				_subsDate = value;
			}
		}
		public string BusinessFee
		{
			get
			{
				return _businessFee;
			}
			set 
			{
				_businessFee = value;
			}
		}
		public bool CanUnsubs
		{
			get
			{
				return canUnsubs;
			}
			set 
			{
				canUnsubs = value;
			}
		}
	}

	/// <summary>
	///		HTMSUserBusinessSPResp 的摘要说明。
	/// </summary>
	public class HTMSUserBusinessSPResp : HTMResponseBase
	{
		/// <summary>
		/// Created in the constructor, so ItemCount starts at 0 and each AddBusinessItem call
		/// raises it by one.
		/// </summary>
		private ArrayList _busiItemList;
		/// <summary>
		/// Set independently of the items; nothing here checks it against them.
		/// </summary>
		private string _dataUpdateTime;

		public HTMSUserBusinessSPResp()
		{
			_busiItemList = new ArrayList();
		}

		// 属性
		public string DataUpdateTime
		{
			get
			{
				return _dataUpdateTime;
			}
			set 
			{
				_dataUpdateTime = value;
			}
			
		}
		public int ItemCount
		{
			get 
			{
				return _busiItemList.Count;
			}
		}
		public ArrayList BusiItemList
		{
			get 
			{
				return _busiItemList;
			}
		}

		public void AddBusinessItem(HTMSUserBusinessSPItem item)
		{
			_busiItemList.Add(item);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("DataUpdateTime", _dataUpdateTime);
			foreach (HTMSUserBusinessSPItem item in _busiItemList)
			{
				AddListItem("BusiItemList", "BusinessID", item.BusinessID, "BusinessCode", item.BusinessCode, "BusinessTypeCode", item.BusinessTypeCode, "CorporationCode", item.CorporationCode, "CorporationName", item.CorporationName, "BusinessName", item.BusinessName, "BusinessIntro", item.BusinessIntro, "SubsDate", item.SubsDate, "BusinessFee", item.BusinessFee, "CanUnsubs", item.CanUnsubs);
			}
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_dataUpdateTime = GetValue("DataUpdateTime");
			foreach (Hashtable values in GetListItems("BusiItemList"))
			{
				HTMSUserBusinessSPItem item = new HTMSUserBusinessSPItem();
				item.BusinessID = (string)values["BusinessID"];
				item.BusinessCode = (string)values["BusinessCode"];
				item.BusinessTypeCode = (string)values["BusinessTypeCode"];
				item.CorporationCode = (string)values["CorporationCode"];
				item.CorporationName = (string)values["CorporationName"];
				item.BusinessName = (string)values["BusinessName"];
				item.BusinessIntro = (string)values["BusinessIntro"];
				item.SubsDate = (string)values["SubsDate"];
				item.BusinessFee = (string)values["BusinessFee"];
				item.CanUnsubs = HTMConvert.ToBool(values["CanUnsubs"]);
				AddBusinessItem(item);
			}
		}
	}
}
