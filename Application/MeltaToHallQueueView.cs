/*
 * Declares the controller registered as "MeltaToHallQueueView", with outlets for a table and an
 * image view. Callers can assign a hall icon image and a CCHall record, both write-only. Two
 * write-only SizeF properties are declared beside a handler with the EventHandler signature and
 * the load and did-appear overrides.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using PublicAnimation;
using MonoTouch.CoreGraphics;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Application
{
	/// <summary>
	/// Registered as "MeltaToHallQueueView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToHallQueueView")]
    public class MeltaToHallQueueView : UIViewController
    {
		private CCHall _hall;
		// 排队情况：排队号码、前面等候人数、取号时间、叫号窗口（没有取号时为空）
		private string[] _queueValues = new string[4];

		public MeltaToHallQueueView()
		{
			Initialize();
		}

		#region Define
		/// <summary>
		/// 第 0 组为营业厅信息（点地址看地图，点电话拨号），第 1 组为排队情况和可预约日期
		/// </summary>
		private class MeltaToHallQueueViewDataSource : UITableViewSource
		{
			private static readonly string[] HALL_TITLES = { "地址", "营业时间", "客服电话", "联系人", "联系电话" };
			private static readonly string[] QUEUE_TITLES = { "排队号码", "前面等候", "取号时间", "叫号窗口", "可预约日期" };
			private MeltaToHallQueueView _controller;

			public MeltaToHallQueueViewDataSource(MeltaToHallQueueView controller)
			{
				_controller = controller;
			}

			public override int NumberOfSections(UITableView tableView)
			{
				return 2;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				return section == 0 ? _controller._hall.HallName : "排队取号";
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return section == 0 ? HALL_TITLES.Length : QUEUE_TITLES.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				CCHall hall = _controller._hall;
				UITableViewCell cell = tableView.DequeueReusableCell("HallQueueCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "HallQueueCell");
				if (indexPath.Section == 0)
				{
					string[] values = { hall.HallAddress, hall.BusinessHours, hall.HotlineDN, hall.ContactPerson, hall.ContactPhone };
					cell.TextLabel.Text = HALL_TITLES[indexPath.Row];
					cell.DetailTextLabel.Text = values[indexPath.Row];
				}
				else
				{
					cell.TextLabel.Text = QUEUE_TITLES[indexPath.Row];
					cell.DetailTextLabel.Text = indexPath.Row < _controller._queueValues.Length ? _controller._queueValues[indexPath.Row] : null;
				}
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				tableView.DeselectRow(indexPath, true);
				CCHall hall = _controller._hall;
				if (indexPath.Section == 0 && indexPath.Row == 0)
				{
					// 在地图上显示营业厅
					ValteRenHallMapView mapView = new ValteRenHallMapView();
					mapView.SelectHall = hall;
					mapView.DetailMode = true;
					mapView.Title = hall.HallName;
					_controller.NavigationController.PushViewController(mapView, true);
				}
				else if (indexPath.Section == 0 && (indexPath.Row == 2 || indexPath.Row == 4))
				{
					UIApplication.SharedApplication.OpenUrl(new NSUrl("tel:" + (indexPath.Row == 2 ? hall.HotlineDN : hall.ContactPhone)));
				}
				else if (indexPath.Section == 1 && indexPath.Row == QUEUE_TITLES.Length - 1)
				{
					MeltaToHallDateListView dateListView = new MeltaToHallDateListView();
					dateListView.Title = QUEUE_TITLES[indexPath.Row];
					_controller.NavigationController.PushViewController(dateListView, true);
				}
			}
		}
		#endregion

		#region Method
		private void Initialize()
		{
			imageHall = new UIImageView();
			imageHall.Frame = new RectangleF(10, 10, 57, 57);
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		/// <summary>
		/// Write-only UIImage; there is no getter.
		/// </summary>
		public UIImage ImageHallIcon
		{
			set
			{
				imageHall.Image = value;
			}
		}
		/// <summary>
		/// Sets the hall info.
		/// </summary>
		/// <value>
		/// The hall info.
		/// </value>
		public CCHall HallInfo
		{
			// Write-only: takes a CCHall, but this property has no getter.
			set
			{
				_hall = value;
			}
		}
		/// <summary>
		/// Views the did load.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(imageHall);
			View.AddSubview(tableView);
			tableView.Source = new MeltaToHallQueueViewDataSource(this);
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("取号", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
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
			// 取号要用登录用户的号码
			if (!UserStatus.Instance.IsLogin)
			{
				ViewHelper.ShowMessage("请先登录再取号");
				return;
			}
			HTMSServiceHallQueueReq request = new HTMSServiceHallQueueReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.SvcHallQueue;
			request.Msisdn = UserStatus.Instance.Msisdn;
			request.ServiceHallId = _hall.HallNo;
			HTMSServiceHallQueueResp response = new BusinessPacketBase().SendRequest(request) as HTMSServiceHallQueueResp;
			if (!ViewHelper.CheckResponse(response))
				return;
			if (response.QueueResult != HTMServiceHallQueueResult.Success)
			{
				ViewHelper.ShowMessage(response.QueueResultDesc);
				return;
			}
			_queueValues = new string[] { response.QueueNumber, response.FrontPeople + "人", response.QueueTime, null };
			tableView.ReloadData();
			ViewHelper.ShowMessage(response.QueueResultDesc + "，您的号码是" + response.QueueNumber);
		}
		#endregion
		#region Property
			/// <summary>
			/// Write-only SizeF; the type holds a width and a height as floats.
			/// </summary>
			public SizeF AddressCellHeight {
			set {
			}
		}
		/// <summary>
		/// Also a write-only SizeF, with no getter.
		/// </summary>
		public SizeF BusinessHoursSize {
			set {
			}
		}
		#endregion

		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);
			UpdateQueueInfo();
		}

		/// <summary>
		/// 向服务器查询登录用户在本营业厅的排队情况；没有取号时不提示
		/// </summary>
		private void UpdateQueueInfo()
		{
			if (!UserStatus.Instance.IsLogin)
				return;
			HTMSServiceHallQueueInfoReq request = new HTMSServiceHallQueueInfoReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.SvcHallQueueInfo;
			request.Msisdn = UserStatus.Instance.Msisdn;
			request.ServiceHallId = _hall.HallNo;
			HTMSServiceHallQueueInfoResp response = new BusinessPacketBase().SendRequest(request) as HTMSServiceHallQueueInfoResp;
			if (response == null || response.ErrorCode != HTMErrorCode.Success)
				return;
			string sStatus = response.QueueStatus == HTMServiceHallQueueStatus.Finish ? "已办理" : response.FrontPeople + "人";
			_queueValues = new string[] { response.QueueNumber, sStatus, response.QueueTime, response.CallWindow };
			tableView.ReloadData();
		}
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
		/// <summary>
		/// A UIImageView outlet named "imageHall"; the cast throws if the native field holds
		/// another type.
		/// </summary>
		[Connect("imageHall")]
		private UIImageView imageHall {
			get {
				return ((UIImageView)(this.GetNativeField("imageHall")));
			}
			set {
				this.SetNativeField("imageHall", value);
			}
		}
		#endregion
	}
}
