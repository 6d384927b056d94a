/*
 * Belong-to reply that adds no fields to the base response, so the base error code and description
 * are all it carries.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserBelongToResp 的摘要说明。
	/// </summary>
	public class HTMSUserBelongToResp:HTMResponseBase
	{

		#region 成员变量
		#endregion

		#region Constructors

		public HTMSUserBelongToResp()
		{
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
		}
		#endregion

	}
}
