/*
 * Declares the controller registered as "SuggestSubmitView", with outlets for a multi-line
 * suggestion text view, an input-count label and a contact text field. Its handlers have the
 * shapes of begin and end editing events for both inputs, a bar button click, a return event and
 * alert button taps. A private nested PendingSubmit class has an internal Execute method.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using PublicAnimation;
using MonoTouch.CoreGraphics;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Registered as "SuggestSubmitView" for creation from the interface file.
	/// </summary>
	[Register("SuggestSubmitView")]
    public class SuggestSubmitView : UIViewController
    {
		// 意见最多可输入的字数
		private const int MAX_INPUT_COUNT = 200;

		public SuggestSubmitView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			memSuggest = new UITextView(new System.Drawing.RectangleF(10, 10, 300, 150));
			lblInputCount = new UILabel(new System.Drawing.RectangleF(10, 165, 300, 20));
			edtContact = new UITextField(new System.Drawing.RectangleF(10, 190, 300, 31));
			edtContact.Placeholder = "联系方式（可不填）";
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(memSuggest);
			View.AddSubview(lblInputCount);
			View.AddSubview(edtContact);
			memSuggest.Started += HandleMemSuggestStarted;
			memSuggest.Ended += HandleMemSuggestEnded;
			edtContact.EditingDidEndOnExit += HandleEdtContactReturn;
			UpdateInputCount();
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("提交", UIBarButtonItemStyle.Done, HandleNavigationItemRightBarButtonItemhandleClicked);
		}

		private void UpdateInputCount()
		{
			int count = memSuggest.Text == null ? 0 : memSuggest.Text.Length;
			lblInputCount.Text = "已输入" + count + "字，最多" + MAX_INPUT_COUNT + "字";
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UITextView's Ended event.
		/// </summary>
		private void HandleMemSuggestEnded(object sender, EventArgs e)
		{
			UpdateInputCount();
		}
		/// <summary>
		/// The counterpart of the Ended handler, shaped for UITextView's Started event.
		/// </summary>
		private void HandleMemSuggestStarted(object sender, EventArgs e)
		{
			UpdateInputCount();
		}
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			memSuggest.ResignFirstResponder();
			edtContact.ResignFirstResponder();
			UpdateInputCount();
			string suggest = memSuggest.Text == null ? "" : memSuggest.Text.Trim();
			if (suggest.Length == 0)
			{
				ViewHelper.ShowMessage("请输入您的意见或建议");
				return;
			}
			if (suggest.Length > MAX_INPUT_COUNT)
			{
				ViewHelper.ShowMessage("意见或建议不能超过" + MAX_INPUT_COUNT + "字");
				return;
			}
			new PendingSubmit(this, suggest, edtContact.Text).Execute();
		}
		/// <summary>
		/// UIButtonEventArgs carries the index of the tapped alert button in ButtonIndex. Answers
		/// the alert that tells the feedback was sent: the screen closes.
		/// </summary>
		private void HandleAlertClicked(object sender, UIButtonEventArgs e)
		{
			if (NavigationController != null && NavigationController.TopViewController == this)
				NavigationController.PopViewControllerAnimated(true);
		}
		private void HandleEdtContactStarted(object sender, EventArgs e)
		{
		}
		private void HandleEdtContactEnded(object sender, EventArgs e)
		{
		}
		private void HandleEdtContactReturn(object sender, EventArgs e)
		{
			edtContact.ResignFirstResponder();
		}
		/// <summary>
		/// Being static, this handler cannot reach the outlets or any other instance state.
		/// </summary>
		private static void HandleAlertDismissed(object sender, EventArgs e)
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
		/// The suggestion text view, bound by the name "memSuggest".
		/// </summary>
		[Connect("memSuggest")]
		private UITextView memSuggest {
			get {
				return ((UITextView)(this.GetNativeField("memSuggest")));
			}
			set {
				this.SetNativeField("memSuggest", value);
			}
		}
		/// <summary>
		/// A UILabel outlet bound by the name "lblInputCount".
		/// </summary>
		[Connect("lblInputCount")]
		private UILabel lblInputCount {
			get {
				return ((UILabel)(this.GetNativeField("lblInputCount")));
			}
			set {
				this.SetNativeField("lblInputCount", value);
			}
		}
		/// <summary>
		/// A single-line UITextField outlet bound by the name "edtContact".
		/// </summary>
		[Connect("edtContact")]
		private UITextField edtContact {
			get {
				return ((UITextField)(this.GetNativeField("edtContact")));
			}
			set {
				this.SetNativeField("edtContact", value);
			}
		}
		#endregion
		#region Define
		/// <summary>
		/// Sealed and private, so it can be created only inside SuggestSubmitView and cannot be
		/// subclassed.
		/// </summary>
		private sealed class PendingSubmit
		{
			private SuggestSubmitView _view;
			private string _content;
			private string _contactMethod;

			public PendingSubmit(SuggestSubmitView view, string content, string contactMethod)
			{
				_view = view;
				_content = content;
				_contactMethod = contactMethod;
			}
			/// <summary>
			/// Internal, so only code in the same assembly can call it. Sends the feedback
			/// (OPINION_FEEDBACK) and tells the result.
			/// </summary>
			internal void Execute()
			{
				HTMSOpinionFeedbackReq request = new HTMSOpinionFeedbackReq();
				request.CommandID = SERVICE_REQUEST_COMMAND_ID.OpinionFeedback;
				request.Content = _content;
				request.ContactMethod = _contactMethod;
				HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
				if (!ViewHelper.CheckResponse(response))
					return;
				UIAlertView alert = new UIAlertView("提示", "提交成功，感谢您的宝贵意见", null, "确定");
				alert.Clicked += _view.HandleAlertClicked;
				alert.Show();
			}
		}
		#endregion
	}
}
