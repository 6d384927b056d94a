/*
 * Reply to an unsubscribe request, holding a boolean outcome and a description. Unlike the
 * subscribe reply, it uses bool and not HTMBusinessSubsResult.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSBusinessSPUnsubscribeResp 的摘要说明。
	/// </summary>
	public class HTMSBusinessSPUnsubscribeResp : HTMResponseBase
	{
		/// <summary>
		/// Stays false until ProcessResult is set.
		/// </summary>
		private bool _processResult;
		private string _processErrorDesc;

		public HTMSBusinessSPUnsubscribeResp()
		{
		}

		public bool ProcessResult
		{
			get
			{
				return _processResult;
			}
			set
			{
				_processResult = value;
			}

		}

		public string ProcessErrorDesc
		{
			get
			{
				return _processErrorDesc;
			}
			set
			{
				_processErrorDesc = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("ProcessResult", _processResult);
			SetValue("ProcessErrorDesc", _processErrorDesc);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_processResult = HTMConvert.ToBool(GetValue("ProcessResult"));
			_processErrorDesc = GetValue("ProcessErrorDesc");
		}
	}
}
