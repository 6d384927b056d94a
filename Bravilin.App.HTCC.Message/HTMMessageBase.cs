/*
 * Root of the message hierarchy: it derives from XmlPacketLight and declares GetMessageDescription
 * for subclasses.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMMessageBase 的摘要说明。
	/// </summary>
	public abstract class HTMMessageBase : XmlPacketLight
	{
		public abstract string GetMessageDescription();
	}
}
