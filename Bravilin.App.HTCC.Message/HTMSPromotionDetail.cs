/*
 * Holds the request and reply for one promotion's details. The request carries a promotion id, and
 * the reply carries a title and content; the pair mirrors the notice detail types.
 */
namespace  Bravilin.App.HTCC.Message
{

	using Bravilin.Net.XmlPacket;
	/// <summary>
	///		HTMSPromotionDetail 的摘要说明。
	/// </summary>
	public class HTMSPromotionDetailReq : HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Id of the promotion to fetch, as an unchecked string.
		/// </summary>
		private string _promotionId;
		#endregion

		#region Properties


		public string PromotionId
		{
			get
			{
				return _promotionId;
			}
			set
			{
				_promotionId = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("PromotionId", _promotionId);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_promotionId = GetValue("PromotionId");
		}
		#endregion

	}

	/// <summary>
	///		HTMSPromotionDetailResp 的摘要说明。
	/// </summary>
	public class HTMSPromotionDetailResp : HTMResponseBase
	{
		/// <summary>
		/// Title and content are stored as given, with no length or format rule.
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
