/*
 * Points reply holding current, last-month and this-year values.
 */
using Bravilin.Net.Xml;
using Bravilin.ITV.Common.Logger;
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

		public HTMSUserIntegralResp()
		{
		}
		#endregion

		#region Properties


		public string CurrentIntegral
		{
			set
			{
				_currentIntegral = value;
			}
		}


		public string LastMonthIntegral
		{
			set
			{
				_lastMonthIntegral = value;
			}
		}


		public string ThisYearIntegral
		{
			set
			{
				_thisYearIntegral = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
		}

		protected override void SynchronizeToProperties()
		{
		}
		#endregion
	}
}
