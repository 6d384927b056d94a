/*
 * Declares the controller registered as "MySmsBusiness", with a root view and a table as outlets.
 * It has the load and did-appear overrides, a handler with the EventHandler signature, and private
 * update and refresh methods that only this class can call.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Registered as "MySmsBusiness" for creation from the interface file.
	/// </summary>
	[Register("MySmsBusiness")]
	public class MySmsBusiness : UIViewController
	{
		#region Define
		/// <summary>
		/// 已订购的短信（SP）业务，取自 UserStatus 的 UserSmsBusinessInfo（只显示当前用户的）；
		/// 点一行退订该业务
		/// </summary>
		private class MySmsBusinessDataSource : UITableViewSource
		{
			/// <summary>
			/// This back reference is needed only so the confirmation handler can call the
			/// controller's private UnsubscribeBusiness.
			/// </summary>
			private MySmsBusiness _controller = null;

			public MySmsBusinessDataSource(MySmsBusiness controller)
			{
				this._controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				UserSmsBusinessInfo businessInfo = UserStatus.Instance.UserSmsBusinessInfo;
				// Rows appear only when the cached info belongs to the current number; a list
				// cached for another number gives 0 rows rather than showing someone else's
				// entries.
				return businessInfo.Msisdn == UserStatus.Instance.Msisdn ? businessInfo.UserBusinessSmsList.ItemCount : 0;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserBusinessSmsItem item = (UserBusinessSmsItem)UserStatus.Instance.UserSmsBusinessInfo.UserBusinessSmsList[indexPath.Row];
				UITableViewCell cell = tableView.DequeueReusableCell("SmsBusinessCell") ?? new UITableViewCell(UITableViewCellStyle.Subtitle, "SmsBusinessCell");
				cell.TextLabel.Text = item.BusinessName;
				// Fee and subscription date are joined by a space and trimmed, so an empty part
				// leaves no stray space: a fee of "5元" with an empty date shows "5元".
				cell.DetailTextLabel.Text = (item.BusinessFee + " " + item.SubsDate).Trim();
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				tableView.DeselectRow(indexPath, true);
				UserBusinessSmsItem item = (UserBusinessSmsItem)UserStatus.Instance.UserSmsBusinessInfo.UserBusinessSmsList[indexPath.Row];
				// Entries marked as not unsubscribable are refused here, before any dialog is
				// shown.
				if (!item.CanUnsubs)
				{
					ViewHelper.ShowMessage("该业务不能退订");
					return;
				}
				// "取消" is button index 0 and "退订" is index 1, which the handler below checks.
				UIAlertView confirm = new UIAlertView("退订", "确定退订" + item.BusinessName + "吗？", null, "取消", "退订");
				// The handler captures this item object, so a later confirmation acts on it even
				// if the table has been reloaded in the meantime.
				confirm.Clicked += delegate(object sender, UIButtonEventArgs e) {
					if (e.ButtonIndex == 1)
					{
						this._controller.UnsubscribeBusiness(item);
					}
				};
				confirm.Show();
			}
		}
		#endregion
		#region Method
		public MySmsBusiness()
		{
			Initialize();
		}
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Plain);
		}
		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			// 没有当前用户的业务列表时才向服务器查询
			if (UserStatus.Instance.UserSmsBusinessInfo.Msisdn != UserStatus.Instance.Msisdn)
			{
				// The server is asked only when the cache belongs to another number, so
				// reappearing for the same user reuses the cached list.
				UpdateSmsBusinessInfo();
			}
			// The table is reloaded on every appearance, whether or not a request was made.
			RefreshSmsBusinessView();
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			// The source is given this controller so row taps can reach UnsubscribeBusiness.
			tableView.Source = new MySmsBusinessDataSource(this);
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("刷新", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			// The refresh button always asks the server, ignoring whatever is cached.
			UpdateSmsBusinessInfo();
			RefreshSmsBusinessView();
		}
		#endregion
		#region PrivateMethod
		/// <summary>
		/// Updates the SMS business info.
		/// </summary>
		private void UpdateSmsBusinessInfo()
		{
			HTMSUserBusinessSPReq request = new HTMSUserBusinessSPReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserBusinessSP;
			request.Msisdn = UserStatus.Instance.Msisdn;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			// On a failed check the method returns before touching the cache, so the previous list
			// and number stay as they were.
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSUserBusinessSPResp businessResp = (HTMSUserBusinessSPResp)response;
			// A new list is built and replaces the cached one whole, so entries the server no
			// longer returns disappear.
			UserBusinessSMS businessList = new UserBusinessSMS();
			businessList.DataUpdateTime = businessResp.DataUpdateTime;
			foreach (HTMSUserBusinessSPItem busiItem in businessResp.BusiItemList)
			{
				UserBusinessSmsItem item = new UserBusinessSmsItem();
				item.BusinessID = busiItem.BusinessID;
				item.BusinessCode = busiItem.BusinessCode;
				item.BusinessTypeCode = busiItem.BusinessTypeCode;
				item.CorpCode = busiItem.CorporationCode;
				item.BusinessName = busiItem.BusinessName;
				item.BusinessIntro = busiItem.BusinessIntro;
				item.SubsDate = busiItem.SubsDate;
				item.BusinessFee = busiItem.BusinessFee;
				item.CanUnsubs = busiItem.CanUnsubs;
				businessList.Add(item);
			}
			// The list is stored before the number, so the number marks the cache as the current
			// user's only once the new list is in place.
			UserStatus.Instance.UserSmsBusinessInfo.UserBusinessSmsList = businessList;
			UserStatus.Instance.UserSmsBusinessInfo.Msisdn = request.Msisdn;
		}
		private void RefreshSmsBusinessView()
		{
			tableView.ReloadData();
		}
		/// <summary>
		/// 退订业务，成功后从列表中去掉
		/// </summary>
		private void UnsubscribeBusiness(UserBusinessSmsItem item)
		{
			HTMSBusinessSPUnsubscribeReq request = new HTMSBusinessSPUnsubscribeReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.BusinessSPUnsubscribe;
			request.Msisdn = UserStatus.Instance.Msisdn;
			request.BusinessCode = item.BusinessCode;
			request.BusinessTypeCode = item.BusinessTypeCode;
			request.CorporationCode = item.CorpCode;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSBusinessSPUnsubscribeResp unsubscribeResp = (HTMSBusinessSPUnsubscribeResp)response;
			// On success the item is removed from the cached list locally, without fetching the
			// list again.
			if (unsubscribeResp.ProcessResult)
			{
				// The item is the same object the row was read from, so this removes that exact
				// entry.
				UserStatus.Instance.UserSmsBusinessInfo.UserBusinessSmsList.Remove(item);
				RefreshSmsBusinessView();
			}
			// The server's description is shown whether the unsubscription succeeded or not.
			ViewHelper.ShowMessage(unsubscribeResp.ProcessErrorDesc);
		}
		#endregion
		#region Outlet
		[Connect("view")]
		private UIView view {
			get {
				// The getter casts the native field to UIView, which throws if the field holds
				// another type.
				return ((UIView)(this.GetNativeField("view")));
			}
			set {
				this.SetNativeField("view", value);
			}
		}
		/// <summary>
		/// The table outlet, bound by the name "tableView".
		/// </summary>
		[Connect("tableView")]
		private UITableView tableView {
			get {
				// The getter casts the native field to UITableView, which throws if the field
				// holds another type.
				return ((UITableView)(this.GetNativeField("tableView")));
			}
			set {
				this.SetNativeField("tableView", value);
			}
		}
		#endregion
	}
}
