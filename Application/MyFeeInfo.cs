/*
 * Declares the controller registered as "MyFeeInfo", with a root view and a table as outlets. It
 * overrides the load, will-appear, did-appear and will-disappear lifecycle steps, and has private
 * update and refresh methods.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.Net;
using SeltaRio;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Registered as "MyFeeInfo" for creation from the interface file.
	/// </summary>
	[Register("MyFeeInfo")]
    public class MyFeeInfo : UIViewController
    {
		#region Define
		/// <summary>
		/// 话费信息，取自 UserStatus 的 UserFeeInfo（只显示当前用户的）
		/// </summary>
		private class MyFeeInfoDataSource : UITableViewSource
		{
			private static readonly string[] TITLES = { "手机号码", "品牌", "本月话费", "账户余额", "统计日期", "更新时间" };

			public MyFeeInfoDataSource()
			{
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return UserStatus.Instance.UserFeeInfo.Msisdn == UserStatus.Instance.Msisdn ? TITLES.Length : 0;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserFeeInfor feeInfo = UserStatus.Instance.UserFeeInfo;
				string[] values = { feeInfo.Msisdn, BrandName(feeInfo.Brand), feeInfo.CurrentFee + "元", feeInfo.LeftFee + "元", feeInfo.CountDate, feeInfo.DateUpdateTime };
				UITableViewCell cell = tableView.DequeueReusableCell("FeeInfoCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "FeeInfoCell");
				cell.TextLabel.Text = TITLES[indexPath.Row];
				cell.DetailTextLabel.Text = values[indexPath.Row];
				return cell;
			}

			private static string BrandName(AcceptBusinessBrand brand)
			{
				switch (brand)
				{
				case AcceptBusinessBrand.QQTong:
					return "全球通";
				case AcceptBusinessBrand.DGDDai:
					return "动感地带";
				case AcceptBusinessBrand.SZXing:
					return "神州行";
				default:
					return "";
				}
			}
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
		#region Method
		public MyFeeInfo()
		{
			Initialize();
		}
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new MyFeeInfoDataSource();
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("刷新", UIBarButtonItemStyle.Bordered, ForceUpdate);
		}
		/// <summary>
		/// Runs before the view leaves the screen, each time it does.
		/// </summary>
		public override void ViewWillDisappear(bool animated)
		{
		}
		/// <summary>
		/// Runs before each appearance, ahead of ViewDidAppear.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			RefreshFeeInfoView();
		}
		/// <summary>
		/// Runs after the view is on screen, following ViewWillAppear.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			// 没有当前用户的话费信息时才向服务器查询
			UserFeeInfor feeInfo = UserStatus.Instance.UserFeeInfo;
			if (feeInfo.Msisdn != UserStatus.Instance.Msisdn || feeInfo.DateUpdateTime == "")
			{
				UpdateUserFeeInfo();
				RefreshFeeInfoView();
			}
		}
		#endregion
		#region PrivateMethod
		/// <summary>
		/// Forces the update.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void ForceUpdate(object sender, EventArgs e)
		{
			UpdateUserFeeInfo();
			RefreshFeeInfoView();
		}
		/// <summary>
		/// Updates the fee I.
		/// </summary>
		private void UpdateUserFeeInfo()
		{
			HTMSUserInfoReq request = new HTMSUserInfoReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserInfo;
			request.Msisdn = UserStatus.Instance.Msisdn;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSUserInfoResp userInfo = (HTMSUserInfoResp)response;
			UserFeeInfor feeInfo = UserStatus.Instance.UserFeeInfo;
			feeInfo.Msisdn = request.Msisdn;
			feeInfo.Brand = (AcceptBusinessBrand)userInfo.Brand;
			feeInfo.CurrentFee = userInfo.CurrentFee;
			feeInfo.LeftFee = userInfo.LeftFee;
			feeInfo.CountDate = userInfo.CountDate;
			feeInfo.DateUpdateTime = userInfo.DataUpdateTime;
		}
		/// <summary>
		/// Private, so only this controller can call it.
		/// </summary>
		private void RefreshFeeInfoView()
		{
			tableView.ReloadData();
		}
		#endregion
	}
}
