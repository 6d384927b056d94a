/*
 * Belong-to request carrying a province and a city. Unlike the other user requests, it has no
 * subscriber number of its own.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSUserBelongToReq 的摘要说明。
	/// </summary>
	public class HTMSUserBelongToReq : HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Both location values are free strings with no validation.
		/// </summary>
		private string _province;
		private string _city;
		#endregion

		#region Constructors

		public HTMSUserBelongToReq()
		{
		}
		#endregion

		#region Properties


		public string Province
		{
			get
			{
				return _province;
			}
			set
			{
				_province = value;
			}
		}


		public string City
		{
			get
			{
				return _city;
			}
			set
			{
				_city = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Province", _province);
			SetValue("City", _city);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_province = GetValue("Province");
			_city = GetValue("City");
		}
		#endregion
	}
}
