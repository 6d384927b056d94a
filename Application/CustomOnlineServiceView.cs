/*
 * Declares the controller registered as "CustomOnlineServiceView", with a root view and a
 * multi-line question text view as outlets. Its handlers have the shapes of the text view's begin
 * and end editing events and of a bar button click.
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
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("CustomOnlineServiceView")]
    public class CustomOnlineServiceView : UIViewController
    {
		private const string QUESTION_HINT = "请输入您要咨询的问题";

		public CustomOnlineServiceView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			memQuestion = new UITextView(new System.Drawing.RectangleF(10, 10, 300, 200));
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(memQuestion);
			memQuestion.Text = QUESTION_HINT;
			memQuestion.Started += HandleMemQuestionStarted;
			memQuestion.Ended += HandleMemQuestionEnded;
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("提交", UIBarButtonItemStyle.Done, HandleNavigationItemRightBarButtonItemhandleClicked);
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event. The question
		/// goes to the service staff as a feedback message marked as online service.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			memQuestion.ResignFirstResponder();
			string question = memQuestion.Text == null ? "" : memQuestion.Text.Trim();
			if (question.Length == 0 || question == QUESTION_HINT)
			{
				ViewHelper.ShowMessage(QUESTION_HINT);
				return;
			}
			HTMSOpinionFeedbackReq request = new HTMSOpinionFeedbackReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.OpinionFeedback;
			request.Content = question;
			request.ContactMethod = "在线客服";
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;
			memQuestion.Text = QUESTION_HINT;
			ViewHelper.ShowMessage("您的问题已提交，客服人员会尽快答复您");
		}
		/// <summary>
		/// The signature fits UITextView's Started event, raised when editing begins.
		/// </summary>
		private void HandleMemQuestionStarted(object sender, EventArgs e)
		{
			if (memQuestion.Text == QUESTION_HINT)
				memQuestion.Text = "";
		}
		/// <summary>
		/// The signature fits UITextView's Ended event, raised when editing ends.
		/// </summary>
		private void HandleMemQuestionEnded(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(memQuestion.Text))
				memQuestion.Text = QUESTION_HINT;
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
		/// A UITextView outlet bound by the name "memQuestion"; the cast throws if the field holds
		/// another type.
		/// </summary>
		[Connect("memQuestion")]
		private UITextView memQuestion {
			get {
				return ((UITextView)(this.GetNativeField("memQuestion")));
			}
			set {
				this.SetNativeField("memQuestion", value);
			}
		}
		#endregion
	}
}
