/*
 * Request for the SP business list of one subscriber number.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserBusinessSPReq 的摘要说明。
	/// </summary>
	public class HTMSUserBusinessSPReq : HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Subscriber number, kept as an unchecked string.
		/// </summary>
		private string _msisdn;
		#endregion

		#region Constructors

		public HTMSUserBusinessSPReq()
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
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
		}
		#endregion

	}
}
