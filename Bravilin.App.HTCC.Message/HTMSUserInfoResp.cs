/*
 * Account-information reply holding brand, current fee, remaining fee, a count date and a data
 * update time.
 */
using Bravilin.Net.XmlPacket;

namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		HTMSUserInfoResp 的摘要说明。
	/// </summary>
	public class HTMSUserInfoResp:HTMResponseBase
	{

		#region 成员变量
		/// <summary>
		/// Stays HTMBrand.UnDefine (0) until Brand is set.
		/// </summary>
		private HTMBrand	_brand;
		/// <summary>
		/// Fees are strings, so no parsing occurs here and nothing checks the remaining fee against
		/// the current fee.
		/// </summary>
		private string			_currentFee;
		private string			_leftFee;
		/// <summary>
		/// Dates are plain strings with no format checked.
		/// </summary>
		private string			_countDate;
		private string			_dataUpdateTime;
		#endregion

		#region Constructors

		public HTMSUserInfoResp()
		{
		}
		#endregion

		#region Properties


		public HTMBrand Brand
		{
			get
			{
				return _brand;
			}
			set
			{
				_brand = value;
			}
		}


		public string CurrentFee
		{
			get
			{
				return _currentFee;
			}
			set
			{
				_currentFee = value;
			}
		}


		public string LeftFee
		{
			get
			{
				return _leftFee;
			}
			set
			{
				_leftFee = value;
			}
		}


		public string CountDate
		{
			get
			{
				return _countDate;
			}
			set
			{
				_countDate = value;
			}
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
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Brand", _brand);
			SetValue("CurrentFee", _currentFee);
			SetValue("LeftFee", _leftFee);
			SetValue("CountDate", _countDate);
			SetValue("DataUpdateTime", _dataUpdateTime);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_brand = (HTMBrand)HTMConvert.ToInt(GetValue("Brand"));
			_currentFee = GetValue("CurrentFee");
			_leftFee = GetValue("LeftFee");
			_countDate = GetValue("CountDate");
			_dataUpdateTime = GetValue("DataUpdateTime");
		}
		#endregion

	}
}
