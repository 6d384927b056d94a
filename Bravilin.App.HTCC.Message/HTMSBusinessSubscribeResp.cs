/*
 * Subscribe reply. ProcessResult uses HTMBusinessSubsResult, which separates success, already
 * subscribed and failure, and ProcessErrorDesc holds a text description alongside it.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;
	
	/// <summary>
	///		HTMSBusinessSubscribeResp 的摘要说明。
	/// </summary>
	public class HTMSBusinessSubscribeResp : HTMResponseBase
	{
		/// <summary>
		/// Stays HTMBusinessSubsResult.Success (0) until ProcessResult is set.
		/// </summary>
		private HTMBusinessSubsResult _processResult;
		private string _processErrorDesc;


		public HTMBusinessSubsResult ProcessResult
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
			_processResult = (HTMBusinessSubsResult)HTMConvert.ToInt(GetValue("ProcessResult"));
			_processErrorDesc = GetValue("ProcessErrorDesc");
		}
	}
}
