/*
 * Declares the controller registered as "MyIntegralView", with a root view and a table bound as
 * outlets. Lifecycle overrides for loading and appearing sit alongside a
 * handler shaped for a bar button click and private update and refresh methods. Only this class
 * can call the update and refresh methods, and the click handler has the EventHandler signature so
 * it can be attached to a button's Clicked event.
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
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Registered under the same name as the class, so the interface file can instantiate it by
	/// that name.
	/// </summary>
	[Register("MyIntegralView")]
    public class MyIntegralView : UIViewController
    {
		#region Define
		/// <summary>
		/// 积分信息，取自 UserStatus 的 UserIntegral（只显示当前用户的）
		/// </summary>
		private class MyIntegralViewDataSource : UITableViewSource
		{
			private static readonly string[] TITLES = { "当前积分", "上月积分", "本年积分" };

			public MyIntegralViewDataSource()
			{
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return UserStatus.Instance.UserIntegral.Msisdn == UserStatus.Instance.Msisdn ? TITLES.Length : 0;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserIntegral integral = UserStatus.Instance.UserIntegral;
				string[] values = { integral.CurrentIntegral, integral.LastMonthIntegral, integral.ThisYearIntegral };
				UITableViewCell cell = tableView.DequeueReusableCell("IntegralCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "IntegralCell");
				cell.TextLabel.Text = TITLES[indexPath.Row];
				cell.DetailTextLabel.Text = values[indexPath.Row] + "分";
				return cell;
			}
		}
		#endregion
		#region Method
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		public MyIntegralView()
		{
			Initialize();
		}
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		/// <summary>
		/// Views the did appear.
		/// </summary>
		/// <param name='animated'>
		/// Animated.
		/// </param>
		public override void ViewDidAppear(bool animated)
		{
			// 没有当前用户的积分时才向服务器查询
			if (UserStatus.Instance.UserIntegral.Msisdn != UserStatus.Instance.Msisdn)
			{
				UpdateIntegral();
			}
			RefreshIntegralView();
		}
		/// <summary>
		/// Views the did load.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new MyIntegralViewDataSource();
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("刷新", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Handles the navigation item right bar button itemhandle clicked.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			UpdateIntegral();
			RefreshIntegralView();
		}
		/// <summary>
		/// Updates the integral.
		/// </summary>
		private void UpdateIntegral()
		{
			HTMSUserIntegralReq request = new HTMSUserIntegralReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserIntegral;
			request.Msisdn = UserStatus.Instance.Msisdn;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSUserIntegralResp integralResp = (HTMSUserIntegralResp)response;
			UserIntegral integral = UserStatus.Instance.UserIntegral;
			integral.Msisdn = request.Msisdn;
			integral.CurrentIntegral = integralResp.CurrentIntegral;
			integral.LastMonthIntegral = integralResp.LastMonthIntegral;
			integral.ThisYearIntegral = integralResp.ThisYearIntegral;
		}
		#endregion
		#region Outlet
		/// <summary>
		/// Reads and writes the native field "view" by name; a null field yields null, not an
		/// exception.
		/// </summary>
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
		/// The table outlet.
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
		/// <summary>
		/// Private and outside the regions, so only code in this class can call it.
		/// </summary>
		private void RefreshIntegralView()
		{
			tableView.ReloadData();
		}
	}
}
