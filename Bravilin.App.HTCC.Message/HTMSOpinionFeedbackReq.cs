/*
 * Feedback request carrying the feedback text and a contact method, both as unchecked strings.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSOpinionFeedbackReq 的摘要说明。
	/// </summary>
	public class HTMSOpinionFeedbackReq : HTMRequestBase
	{
		private string _content;
		private string _contactMethod;

		public string Content
		{
			get
			{
				return _content;
			}
			set
			{
				_content = value;
			}
		}

		public string ContactMethod
		{
			get
			{
				return _contactMethod;
			}
			set
			{
				_contactMethod = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Content", _content);
			SetValue("ContactMethod", _contactMethod);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_content = GetValue("Content");
			_contactMethod = GetValue("ContactMethod");
		}
	}
}
