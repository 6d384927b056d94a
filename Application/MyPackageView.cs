/*
 * Declares the controller registered as "MyPackageView", with a root view and a table as outlets.
 * A private nested UITableViewSource is declared for the table, beside private update and refresh
 * methods and a handler with the EventHandler signature.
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
	[Register("MyPackageView")]
    public class MyPackageView : UIViewController
    {
		#region Define
		/// <summary>
		/// Private and nested, so only MyPackageView can create it. The parameterless constructor
		/// takes no reference to the controller.
		/// </summary>
		private class MyPackageViewDataSource : UITableViewSource
		{
			public MyPackageViewDataSource()
			{
			}

			/// <summary>
			/// 语音、短信、GPRS 各一节，只显示当前用户的套餐
			/// </summary>
			public override int NumberOfSections(UITableView tableView)
			{
				return UserStatus.Instance.UserPackageInfo.Msisdn == UserStatus.Instance.Msisdn ? 3 : 0;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				UserPackageInfo packageInfo = UserStatus.Instance.UserPackageInfo;
				string[] headers = { "语音：" + packageInfo.VoicePackageType, "短信：" + packageInfo.SmsPackageType, "GPRS：" + packageInfo.GprsPackageType };
				return headers[section];
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return 2;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserPackageInfo packageInfo = UserStatus.Instance.UserPackageInfo;
				string[,] values = {
					{ packageInfo.VoicePackageTotal + "分钟", packageInfo.VoicePackageLeft + "分钟" },
					{ packageInfo.SmsPackageTotal + "条", packageInfo.SmsPackageLeft + "条" },
					{ packageInfo.GprsPackageTotal + "M", packageInfo.GprsPackageLeft + "M" } };
				UITableViewCell cell = tableView.DequeueReusableCell("PackageCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "PackageCell");
				cell.TextLabel.Text = indexPath.Row == 0 ? "总量" : "剩余";
				cell.DetailTextLabel.Text = values[indexPath.Section, indexPath.Row];
				return cell;
			}
		}
		#endregion
		#region Method
		public MyPackageView()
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
			tableView.Source = new MyPackageViewDataSource();
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("刷新", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
			// 没有当前用户的套餐信息时才向服务器查询
			if (UserStatus.Instance.UserPackageInfo.Msisdn != UserStatus.Instance.Msisdn)
			{
				UpdatePackageInfo();
			}
			RefreshPackageView();
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// Its signature fits EventHandler, the shape of UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			UpdatePackageInfo();
			RefreshPackageView();
		}
		#endregion
		#region PrivateMethod
		private void UpdatePackageInfo()
		{
			HTMSUserPackageReq request = new HTMSUserPackageReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserPackage;
			request.Msisdn = UserStatus.Instance.Msisdn;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSUserPackageResp packageResp = (HTMSUserPackageResp)response;
			UserPackageInfo packageInfo = UserStatus.Instance.UserPackageInfo;
			packageInfo.Msisdn = request.Msisdn;
			packageInfo.VoicePackageType = packageResp.VoicePackageType;
			packageInfo.VoicePackageTotal = packageResp.VoicePackageTotal;
			packageInfo.VoicePackageLeft = packageResp.VoicePackageLeft;
			packageInfo.SmsPackageType = packageResp.SmsPackageType;
			packageInfo.SmsPackageTotal = packageResp.SmsPackageTotal;
			packageInfo.SmsPackageLeft = packageResp.SmsPackageLeft;
			packageInfo.GprsPackageType = packageResp.GprsPackageType;
			packageInfo.GprsPackageTotal = packageResp.GprsPackageTotal;
			packageInfo.GprsPackageLeft = packageResp.GprsPackageLeft;
		}
		/// <summary>
		/// Private, so only this controller can call it.
		/// </summary>
		private void RefreshPackageView()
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
		/// The table outlet, read and written by name through the native field.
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
