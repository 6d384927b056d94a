/*
 * Request for the exit command. It adds no fields to the command and device identifiers it
 * inherits.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSAppExitReq 的摘要说明。
	/// </summary>
	public class HTMSAppExitReq:HTMRequestBase
	{

		#region 成员变量
		#endregion

		#region Constructors

		public HTMSAppExitReq()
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
