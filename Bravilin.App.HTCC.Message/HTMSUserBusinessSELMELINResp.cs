/*
 * Holds one list of subscribed businesses as HTMSUserBusinessSELMELINItem entries, appended with
 * AddBusinessItem. Each entry keeps a code, name, intro, subscription date, fee string and an
 * unsubscribe flag. The response also keeps a data update time.
 */
namespace  Bravilin.App.HTCC.Message
{
	using System.Collections;
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserBusinessSELMELINItem 的摘要说明。
	/// </summary>
	public class HTMSUserBusinessSELMELINItem
	{
		private string _businessCode;
		private string _businessName;
		private string _businessIntro;
		private string _subsDate;
		/// <summary>
		/// The fee is a string, so no numeric parsing happens here.
		/// </summary>
		private string _businessFee;
		/// <summary>
		/// Stays false until CanUnsubs is set.
		/// </summary>
		private bool canUnsubs;

		// 属性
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
	///		HTMSUserBusinessSELMELINResp 的摘要说明。
	/// </summary>
	public class HTMSUserBusinessSELMELINResp : HTMResponseBase
	{
		/// <summary>
		/// Created in the constructor, so ItemCount starts at 0 and AddBusinessItem works at once.
		/// </summary>
		private ArrayList _busiItemList;
		private string _dataUpdateTime;

		public HTMSUserBusinessSELMELINResp()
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
		/// <summary>
		/// Counts the entries added so far; one AddBusinessItem call raises it by one.
		/// </summary>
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

		public void AddBusinessItem(HTMSUserBusinessSELMELINItem item)
		{
			_busiItemList.Add(item);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("DataUpdateTime", _dataUpdateTime);
			foreach (HTMSUserBusinessSELMELINItem item in _busiItemList)
			{
				AddListItem("BusiItemList", "BusinessCode", item.BusinessCode, "BusinessName", item.BusinessName, "BusinessIntro", item.BusinessIntro, "SubsDate", item.SubsDate, "BusinessFee", item.BusinessFee, "CanUnsubs", item.CanUnsubs);
			}
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_dataUpdateTime = GetValue("DataUpdateTime");
			foreach (Hashtable values in GetListItems("BusiItemList"))
			{
				HTMSUserBusinessSELMELINItem item = new HTMSUserBusinessSELMELINItem();
				item.BusinessCode = (string)values["BusinessCode"];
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
