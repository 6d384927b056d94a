/*
 * Declares the controller registered as "MyMobileBusiness", with a root view and a table as
 * outlets. It has the load and did-appear overrides, a handler with the EventHandler signature,
 * and private update and refresh methods that only this class can call.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.Net;
using SeltaRio;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MyMobileBusiness")]
	public class MyMobileBusiness : UIViewController
	{
		#region Define
		/// <summary>
		/// 已订购的业务，取自 UserStatus 的 UserMobileBusinessInfo（只显示当前用户的）
		/// </summary>
		private class MyMobileBusinessDataSource : UITableViewSource
		{
			public MyMobileBusinessDataSource()
			{
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				UserMobileBusinessInfo businessInfo = UserStatus.Instance.UserMobileBusinessInfo;
				return businessInfo.Msisdn == UserStatus.Instance.Msisdn ? businessInfo.UserBusinessMobileList.ItemCount : 0;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserBusinessMobileItem item = (UserBusinessMobileItem)UserStatus.Instance.UserMobileBusinessInfo.UserBusinessMobileList[indexPath.Row];
				UITableViewCell cell = tableView.DequeueReusableCell("MobileBusinessCell") ?? new UITableViewCell(UITableViewCellStyle.Subtitle, "MobileBusinessCell");
				cell.TextLabel.Text = item.BusinessName;
				cell.DetailTextLabel.Text = (item.BusinessFee + " " + item.SubsDate).Trim();
				return cell;
			}
		}
		#endregion
		#region Method
		public MyMobileBusiness()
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
			if (UserStatus.Instance.UserMobileBusinessInfo.Msisdn != UserStatus.Instance.Msisdn)
			{
				UpdateMobileBusinessInfo();
			}
			RefreshMobileBusinessView();
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new MyMobileBusinessDataSource();
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("刷新", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			UpdateMobileBusinessInfo();
			RefreshMobileBusinessView();
		}
		#endregion
		#region PrivateMethod
		private void UpdateMobileBusinessInfo()
		{
			HTMSUserBusinessSELMELINReq request = new HTMSUserBusinessSELMELINReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserBusinessSelmelin;
			request.Msisdn = UserStatus.Instance.Msisdn;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSUserBusinessSELMELINResp businessResp = (HTMSUserBusinessSELMELINResp)response;
			UserBusinessMobile businessList = new UserBusinessMobile();
			businessList.DataUpdateTime = businessResp.DataUpdateTime;
			foreach (HTMSUserBusinessSELMELINItem busiItem in businessResp.BusiItemList)
			{
				UserBusinessMobileItem item = new UserBusinessMobileItem();
				item.BusinessCode = busiItem.BusinessCode;
				item.BusinessName = busiItem.BusinessName;
				item.BusinessIntro = busiItem.BusinessIntro;
				item.SubsDate = busiItem.SubsDate;
				item.BusinessFee = busiItem.BusinessFee;
				item.CanUnsubs = busiItem.CanUnsubs;
				businessList.Add(item);
			}
			UserStatus.Instance.UserMobileBusinessInfo.UserBusinessMobileList = businessList;
			UserStatus.Instance.UserMobileBusinessInfo.Msisdn = request.Msisdn;
		}
		private void RefreshMobileBusinessView()
		{
			tableView.ReloadData();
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
		/// The table outlet, bound by the name "tableView".
		/// </summary>
		[Connect("tableView")]
		private UITableView tableView {
			get {
				return ((UITableView)(this.GetNativeField("tableView")));
			}
			set {
				this.SetNativeField("tableView", value);
			}
		}
		#endregion
	}
}
