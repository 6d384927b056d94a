/*
 * The business detail screen, registered under the sub-menu view name "view_busi_detail": the
 * business's detail text (AcceptBusinessDetail), its store link if it has one, and a button that
 * subscribes the logged-in user to the business (BUSI_SUBSCRIBE) and shows the server's answer.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Registered under the sub-menu view name, so BaseViewController.CreateViewController can
	/// build it by that name. ViewHelper.NavigateTo then sets BusinessCode from the chosen define
	/// item before it pushes the screen.
	/// </summary>
	[Register(BusinessSubViewName.ViewBusinessDetail)]
	public class BusinessDetailView : UIViewController
	{
		/// <summary>
		/// Written only through BusinessCode, before the view loads. Both the detail lookup in
		/// ViewDidLoad and the subscribe request read it.
		/// </summary>
		private string _businessCode;
		private UITextView txtDetail;
		private UILabel lblLink;
		private UIButton btnAccept;

		public BusinessDetailView()
		{
			Initialize();
		}

		/// <summary>
		/// 业务代码，显示前设置
		/// </summary>
		public string BusinessCode
		{
			set { _businessCode = value; }
		}

		#region Method
		/// <summary>
		/// Runs from the constructor and only builds the controls with fixed frames; they are added
		/// to View later, in ViewDidLoad.
		/// </summary>
		private void Initialize()
		{
			txtDetail = new UITextView();
			txtDetail.Frame = new System.Drawing.RectangleF(20, 20, 280, 200);
			txtDetail.Editable = false;
			lblLink = new UILabel(new System.Drawing.RectangleF(20, 230, 280, 30));
			btnAccept = UIButton.FromType(UIButtonType.RoundedRect);
			btnAccept.Frame = new System.Drawing.RectangleF(20, 270, 280, 37);
			btnAccept.SetTitle("办理", UIControlState.Normal);
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			// When the detail lookup for this code returns null, the placeholder text is shown
			// instead.
			txtDetail.Text = new AcceptBusinessDetail(_businessCode).BusinessDetail ?? "暂无业务介绍";
			AcceptBusinessAppStoreLinkPoolItem link = AcceptBusinessAppStoreLinkPool.Instance[_businessCode];
			// When the link pool has no entry for this business code, the label is left empty.
			if (link != null)
				lblLink.Text = "客户端下载：" + link.AppStoreLink;
			View.AddSubview(txtDetail);
			View.AddSubview(lblLink);
			View.AddSubview(btnAccept);
			btnAccept.TouchUpInside += HandleAcceptClicked;
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// 办理：向服务器订购该业务，显示服务器的结果
		/// </summary>
		private void HandleAcceptClicked(object sender, EventArgs e)
		{
			// Without a logged-in user no request is sent; the user only gets an alert.
			if (!UserStatus.Instance.IsLogin)
			{
				ViewHelper.ShowMessage("请先登录后再办理业务");
				return;
			}
			HTMSBusinessSubscribeReq request = new HTMSBusinessSubscribeReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.BusinessSubscribe;
			request.Msisdn = UserStatus.Instance.Msisdn;
			request.BusinessCode = _businessCode;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			// CheckResponse has already alerted on a missing answer or an error code, so the
			// handler only returns.
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSBusinessSubscribeResp subscribeResp = (HTMSBusinessSubscribeResp)response;
			if (subscribeResp.ProcessResult == HTMBusinessSubsResult.Success)
			{
				// 我的业务列表下次打开时重新向服务器查询
				UserStatus.Instance.UserMobileBusinessInfo.Msisdn = null;
			}
			// The server's description is shown whether or not the subscription succeeded.
			ViewHelper.ShowMessage(subscribeResp.ProcessErrorDesc);
		}
		#endregion
	}
}
