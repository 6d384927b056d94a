/*
 * Request for the notice and promotion lists. It has no fields or overrides of its own.
 */
namespace  Bravilin.App.HTCC.Message
{


	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSNoticeAndPromotionReq 的摘要说明。
	/// </summary>
	public class HTMSNoticeAndPromotionReq : HTMRequestBase
	{
		public HTMSNoticeAndPromotionReq()
		{
		}
	}
}
