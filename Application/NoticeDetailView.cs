/*
 * Declares the controller registered as "NoticeDetailView", with outlets for a title label, a
 * detail text view and a scroll view. Callers can assign a write-only NoticeId string, and a
 * handler shaped for scroll events is declared alongside ShowNoticeDetail and the lifecycle
 * overrides.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness.Notice;
using Bravilin.App.HTCC.Message;
using Bravilin.iPhoneUtil;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("NoticeDetailView")]
	public class NoticeDetailView : UIViewController
	{
		private string _noticeId;
		private bool _isPromotion;
		private bool _detailShown;

		public NoticeDetailView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			scrollView = new UIScrollView(UIScreen.MainScreen.Bounds);
			lblTitle = new UILabel(new System.Drawing.RectangleF(10, 10, 300, 30));
			memDetail = new UITextView(new System.Drawing.RectangleF(10, 50, 300, 360));
			memDetail.Editable = false;
			scrollView.AddSubview(lblTitle);
			scrollView.AddSubview(memDetail);
		}
		
		/// <summary>
		/// Write-only notice identifier string; this property offers no getter.
		/// </summary>
		public string NoticeId {
			set {
				_noticeId = value;
			}
		}
		
		/// <summary>
		/// 为真时 NoticeId 是优惠活动的 Id
		/// </summary>
		public bool IsPromotion {
			set {
				_isPromotion = value;
			}
		}
		
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(scrollView);
			scrollView.ContentSize = scrollView.Frame.Size;
		}
			
		/// <summary>
		/// 从服务器取公告（或优惠活动）详情；服务器没有应答时用随应用发布的详情文件
		/// </summary>
		private void ShowNoticeDetail()
		{
			HTMResponseBase response;
			if (_isPromotion)
			{
				HTMSPromotionDetailReq request = new HTMSPromotionDetailReq();
				request.CommandID = SERVICE_REQUEST_COMMAND_ID.PromotionDetail;
				request.PromotionId = _noticeId;
				response = new BusinessPacketBase().SendRequest(request);
				if (response is HTMSPromotionDetailResp && response.ErrorCode == HTMErrorCode.Success)
				{
					lblTitle.Text = ((HTMSPromotionDetailResp)response).Title;
					memDetail.Text = ((HTMSPromotionDetailResp)response).Content;
					return;
				}
			}
			else
			{
				HTMSNoticeDetailReq request = new HTMSNoticeDetailReq();
				request.CommandID = SERVICE_REQUEST_COMMAND_ID.NoticeDetail;
				request.NoticeId = _noticeId;
				response = new BusinessPacketBase().SendRequest(request);
				if (response is HTMSNoticeDetailResp && response.ErrorCode == HTMErrorCode.Success)
				{
					lblTitle.Text = ((HTMSNoticeDetailResp)response).Title;
					memDetail.Text = ((HTMSNoticeDetailResp)response).Content;
					return;
				}
			}

			if (IPhoneUtility.IsFileExist("config/newestnotice/detail/" + _noticeId + ".xml"))
			{
				NewestNoticeDetail detail = new NewestNoticeDetail(_noticeId);
				lblTitle.Text = detail.NoticeTitle;
				memDetail.Text = detail.NoticeDetail;
			}
			else
			{
				ViewHelper.CheckResponse(response);
			}
		}
		
		/// <summary>
		/// Runs after each appearance, which is later than ViewDidLoad and may happen more than
		/// once; the detail is fetched on the first.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);
			if (!_detailShown)
			{
				_detailShown = true;
				ShowNoticeDetail();
			}
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIScrollView's Scrolled event.
		/// </summary>
		private void HandleScrollViewScrolled(object sender, EventArgs e)
		{
		}
		#endregion
		#region Outlet
		[Connect("view")]
		private UIView view {
			get {
				return ((UIView)(this.GetNativeField("view")));
			}
			set {
				this.SetNativeField("view", value);
			}
		}
		/// <summary>
		/// The label outlet; the cast throws if the interface file connects anything but a UILabel.
		/// </summary>
		[Connect("lblTitle")]
		private UILabel lblTitle {
			get {
				return ((UILabel)(this.GetNativeField("lblTitle")));
			}
			set {
				this.SetNativeField("lblTitle", value);
			}
		}
		/// <summary>
		/// A UITextView outlet bound by the name "memDetail".
		/// </summary>
		[Connect("memDetail")]
		private UITextView memDetail {
			get {
				return ((UITextView)(this.GetNativeField("memDetail")));
			}
			set {
				this.SetNativeField("memDetail", value);
			}
		}
		/// <summary>
		/// The scroll view outlet named "scrollView".
		/// </summary>
		[Connect("scrollView")]
		private UIScrollView scrollView {
			get {
				return ((UIScrollView)(this.GetNativeField("scrollView")));
			}
			set {
				this.SetNativeField("scrollView", value);
			}
		}
		#endregion
	}
}
