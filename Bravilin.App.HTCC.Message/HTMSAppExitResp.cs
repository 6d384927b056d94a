/*
 * Reply to the exit command. It adds nothing to the base response fields and inherits the base
 * hooks unchanged.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSAppExitResp 的摘要说明。
	/// </summary>
	public class HTMSAppExitResp:HTMResponseBase
	{
		public HTMSAppExitResp()
		{
		}
	}
}
