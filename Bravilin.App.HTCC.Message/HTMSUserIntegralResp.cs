/*
 * Points reply holding current, last-month and this-year values.
 */
using Bravilin.Net.XmlPacket;

namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		HTMSUserIntegralResp 的摘要说明。
	/// </summary>
	public class HTMSUserIntegralResp:HTMResponseBase
	{

		#region 成员变量
		/// <summary>
		/// All three values are strings, so no arithmetic or check links them.
		/// </summary>
		private string			_currentIntegral;
		private string			_lastMonthIntegral;
		private string			_thisYearIntegral;
		#endregion

		#region Constructors

		/// <summary>
		/// Every field starts null until a property setter or SynchronizeToProperties assigns it.
		/// </summary>
		public HTMSUserIntegralResp()
		{
		}
		#endregion

		#region Properties


		/// <summary>
		/// The getter returns null until a value is set or loaded.
		/// </summary>
		public string CurrentIntegral
		{
			get
			{
				return _currentIntegral;
			}
			set
			{
				_currentIntegral = value;
			}
		}


		public string LastMonthIntegral
		{
			get
			{
				return _lastMonthIntegral;
			}
			set
			{
				_lastMonthIntegral = value;
			}
		}


		public string ThisYearIntegral
		{
			get
			{
				return _thisYearIntegral;
			}
			set
			{
				_thisYearIntegral = value;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Calls the base first so CommandID, ErrorCode and ErrorDesc are set, then writes the
		/// three point values under keys matching their property names.
		/// </summary>
		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("CurrentIntegral", _currentIntegral);
			SetValue("LastMonthIntegral", _lastMonthIntegral);
			SetValue("ThisYearIntegral", _thisYearIntegral);
		}

		/// <summary>
		/// Reads the base fields first, then copies each point value exactly as GetValue returns
		/// it, with no HTMConvert step, so text like "1,200" stays unchanged.
		/// </summary>
		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_currentIntegral = GetValue("CurrentIntegral");
			_lastMonthIntegral = GetValue("LastMonthIntegral");
			_thisYearIntegral = GetValue("ThisYearIntegral");
		}
		#endregion
	}
}
