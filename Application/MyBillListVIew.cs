/*
 * Declares the controller registered as "MyBillListVIew". Its root view and a table are bound as
 * outlets, and callers can assign a write-only SelectMonth string.
 */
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
	[Register("MyBillListVIew")]
    public class MyBillListVIew : UIViewController
    {
		#region Define
		/// <summary>
		/// 最近几个月的账单合计，取自 UserStatus 的 UserRecentBillTotalInfo（只显示当前用户的）；
		/// 点一个月看该月账单
		/// </summary>
		private class MyBillListViewDataSource : UITableViewSource
		{
			private MyBillListVIew _controller = null;

			public MyBillListViewDataSource(MyBillListVIew controller)
			{
				this._controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				UserRecentBillTotalInfo billTotalInfo = UserStatus.Instance.UserRecentBillTotalInfo;
				return billTotalInfo.Msisdn == UserStatus.Instance.Msisdn ? billTotalInfo.UserRecentBillTotalList.ItemCount : 0;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserRecentBillTotalItem item = (UserRecentBillTotalItem)UserStatus.Instance.UserRecentBillTotalInfo.UserRecentBillTotalList[indexPath.Row];
				UITableViewCell cell = tableView.DequeueReusableCell("BillTotalCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "BillTotalCell");
				cell.TextLabel.Text = item.Month;
				cell.DetailTextLabel.Text = item.TotalFee.ToString("0.00") + "元";
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				tableView.DeselectRow(indexPath, true);
				this._controller.SelectMonth = ((UserRecentBillTotalItem)UserStatus.Instance.UserRecentBillTotalInfo.UserRecentBillTotalList[indexPath.Row]).Month;
			}
		}
		#endregion
		#region Method
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		public MyBillListVIew()
		{
			Initialize();
		}
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Plain);
		}
		/// <summary>
		/// Views the did load.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new MyBillListViewDataSource(this);

			// 没有当前用户的账单合计时才向服务器查询
			UserRecentBillTotalInfo billTotalInfo = UserStatus.Instance.UserRecentBillTotalInfo;
			if (billTotalInfo.Msisdn != UserStatus.Instance.Msisdn)
			{
				HTMSUserRecentBillReq request = new HTMSUserRecentBillReq();
				request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserRecentBillTotal;
				request.Msisdn = UserStatus.Instance.Msisdn;
				HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
				if (ViewHelper.CheckResponse(response))
				{
					billTotalInfo.UserRecentBillTotalList = new UserRecentBillTotal();
					foreach (HTMSUserRecentBillItem billItem in ((HTMSUserRecentBillResp)response).BillItemList)
					{
						UserRecentBillTotalItem item = new UserRecentBillTotalItem();
						item.Month = billItem.Month;
						item.TotalFee = billItem.TotalFee;
						billTotalInfo.AddItem(item);
					}
					billTotalInfo.Msisdn = request.Msisdn;
				}
			}
			tableView.ReloadData();
		}
		/// <summary>
		/// Write-only: callers can assign a month string, but this property offers no way to read
		/// it back. Assigning a month opens that month's bill detail.
		/// </summary>
		public string SelectMonth
		{
			set
			{
				MyBillDetailView billDetailView = new MyBillDetailView();
				billDetailView.SelectMonth = value;
				billDetailView.Title = value + "账单";
				this.NavigationController.PushViewController(billDetailView, true);
			}
		}
		#endregion
		#region Outlet
		/// <summary>
		/// Bound to the native "view" field rather than to the inherited View property; the getter
		/// casts whatever is stored there to UIView.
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
		/// Binds the table by the name "tableView". Changing the string on either side of the
		/// Connect breaks the binding.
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
