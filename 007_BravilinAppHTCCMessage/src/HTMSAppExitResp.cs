/*
 * Reply to the exit command. It adds nothing to the base response fields and inherits the base
 * hooks unchanged.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.Xml;
	using Bravilin.Net.XmlPacket;
	using Bravilin.ITV.Common.Logger;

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
