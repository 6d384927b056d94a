/*
 * Holds the request and reply for one notice's details. The request carries a notice id, and the
 * reply carries a title and content.
 */
namespace  Bravilin.App.HTCC.Message
{


	using Bravilin.Net.XmlPacket;
	/// <summary>
	///		HTMSNoticeDetail 的摘要说明。
	/// </summary>
	public class HTMSNoticeDetailReq : HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Id of the notice to fetch, as a string, with no check against any list.
		/// </summary>
		private string _noticeId;
		#endregion

		#region Properties


		public string NoticeId
		{
			get
			{
				return _noticeId;
			}
			set
			{
				_noticeId = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("NoticeId", _noticeId);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_noticeId = GetValue("NoticeId");
		}
		#endregion

	}

	/// <summary>
	///		HTMSNoticeDetailResp 的摘要说明。
	/// </summary>
	public class HTMSNoticeDetailResp : HTMResponseBase
	{
		/// <summary>
		/// Title and content are plain strings, stored as given.
		/// </summary>
		private string _title;
		private string _content;

		#region Properties

		public string Title
		{
			get
			{
				return _title;
			}
			set 
			{
				_title = value;
			}
			
		}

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
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Title", _title);
			SetValue("Content", _content);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_title = GetValue("Title");
			_content = GetValue("Content");
		}
		#endregion

	}
}
