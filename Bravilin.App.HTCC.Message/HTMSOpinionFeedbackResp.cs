/*
 * Reply to a feedback request. It carries only the base error fields.
 */
namespace  Bravilin.App.HTCC.Message
{
	
	/// <summary>
	///		HTMSOpinionFeedbackResp 的摘要说明。
	/// </summary>
	public class HTMSOpinionFeedbackResp : HTMResponseBase
	{
		public HTMSOpinionFeedbackResp()
		{
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
		}
	}
}
