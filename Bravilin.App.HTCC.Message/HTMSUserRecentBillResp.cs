/*
 * Holds recent monthly bill totals as HTMSUserRecentBillItem entries, each a month string and a
 * total, appended in call order through AddBillItem. The response also keeps a data update time.
 */
namespace  Bravilin.App.HTCC.Message
{
	using System.Collections;
	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSUserRecentBillItem 的摘要说明。
	/// </summary>
	public class HTMSUserRecentBillItem
	{
		private string			_month;
		private double			_totalFee;

		#region Properties

		public string Month
		{
			get
			{
				return _month;
			}
			set
			{
				_month = value;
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
		#endregion

	}

	/// <summary>
	///		HTMSUserRecentBillResp 的摘要说明。
	/// </summary>
	public class HTMSUserRecentBillResp : HTMResponseBase
	{
		/// <summary>
		/// Created in the constructor, so ItemCount starts at 0 and rises by one with each
		/// AddBillItem call.
		/// </summary>
		private ArrayList _billItemList;
		/// <summary>
		/// Set on its own and never derived from the items.
		/// </summary>
		private string _dataUpdateTime;

		public HTMSUserRecentBillResp()
		{
			_billItemList = new ArrayList();
		}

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
				return _billItemList.Count;
			}
		}
		public ArrayList BillItemList
		{
			get
			{
				return _billItemList;
			}
		}
		public void AddBillItem(HTMSUserRecentBillItem item)
		{
			_billItemList.Add(item);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("DataUpdateTime", _dataUpdateTime);
			foreach (HTMSUserRecentBillItem item in _billItemList)
			{
				AddListItem("BillItemList", "Month", item.Month, "TotalFee", item.TotalFee);
			}
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_dataUpdateTime = GetValue("DataUpdateTime");
			foreach (Hashtable values in GetListItems("BillItemList"))
			{
				HTMSUserRecentBillItem item = new HTMSUserRecentBillItem();
				item.Month = (string)values["Month"];
				item.TotalFee = HTMConvert.ToDouble(values["TotalFee"]);
				AddBillItem(item);
			}
		}
	}
}
