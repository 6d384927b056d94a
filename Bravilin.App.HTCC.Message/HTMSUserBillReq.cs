/*
 * Bill request naming the subscriber number and the month, both as unchecked strings.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSUserBillReq 的摘要说明。
	/// </summary>
	public class HTMSUserBillReq : HTMRequestBase
	{

		#region 成员变量
		private string _msisdn;
		/// <summary>
		/// Month is a free string; no format or range is enforced here.
		/// </summary>
		private string _month;
		#endregion

		#region Constructors

		public HTMSUserBillReq()
		{
		}
		#endregion

		#region Properties


		public string Msisdn
		{
			get
			{
				return _msisdn;
			}
			set
			{
				_msisdn = value;
			}
		}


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
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
			SetValue("Month", _month);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
			_month = GetValue("Month");
		}
		#endregion

	}
}
