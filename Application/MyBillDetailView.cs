/*
 * Declares the controller registered as "MyBillDetailView", with a root view and a table bound as
 * outlets. Callers can assign a write-only SelectMonth string, and private methods fetch and
 * refresh the detail.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.App.HTCC.Message;

namespace Application
{
	/// <summary>
	/// Register makes the class available to the Objective-C runtime as "MyBillDetailView".
	/// </summary>
	[Register("MyBillDetailView")]
	public class MyBillDetailView : UIViewController
	{
		#region Define
		/// <summary>
		/// 一个月的账单明细和合计，取自 UserStatus 的 UserBillMonthList（只显示当前用户的）
		/// </summary>
		private class MyBillDetailViewDataSource : UITableViewSource
		{
			private string _month = "";

			public MyBillDetailViewDataSource(string sMonth)
			{
				_month = sMonth;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				UserMonthBill monthBill = UserStatus.Instance.UserBillMonthList.GetBill(_month);
				if (monthBill == null || monthBill.UserBillList.Msisdn != UserStatus.Instance.Msisdn)
					return 0;
				// 明细之后一行合计
				return monthBill.UserBillList.BillCount + 1;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UserBillList billList = UserStatus.Instance.UserBillMonthList.GetBill(_month).UserBillList;
				UITableViewCell cell = tableView.DequeueReusableCell("BillDetailCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "BillDetailCell");
				if (indexPath.Row < billList.BillCount)
				{
					UserBillInfoItem item = (UserBillInfoItem)billList[indexPath.Row];
					cell.TextLabel.Text = item.FeeName;
					cell.DetailTextLabel.Text = item.Fee.ToString("0.00") + "元";
				}
				else
				{
					cell.TextLabel.Text = "合计";
					cell.DetailTextLabel.Text = billList.TotalFee.ToString("0.00") + "元";
				}
				return cell;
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
		/// <summary>
		/// The getter casts the stored native object to UITableView.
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
		#region Method
		private string _selectMonth = "";

		public MyBillDetailView()
		{
			Initialize();
		}
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Plain);
		}
		/// <summary>
		/// Write-only month string; nothing can read it back through this property.
		/// </summary>
		public string SelectMonth
		{
			set
			{
				_selectMonth = value;
			}
		}
		/// <summary>
		/// Runs after each appearance, unlike ViewDidLoad, which runs once for each load of the
		/// view.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			// 没有当前用户该月的账单时才向服务器查询
			UserMonthBill monthBill = UserStatus.Instance.UserBillMonthList.GetBill(_selectMonth);
			if (monthBill == null || monthBill.UserBillList.Msisdn != UserStatus.Instance.Msisdn)
			{
				GetBillDetail();
			}
			RefreshBillDetailView();
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new MyBillDetailViewDataSource(_selectMonth);
		}
		#endregion
		#region PrivateMethod
		/// <summary>
		/// Gets the bill detail.
		/// </summary>
		private void GetBillDetail()
		{
			HTMSUserBillReq request = new HTMSUserBillReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserBill;
			request.Msisdn = UserStatus.Instance.Msisdn;
			request.Month = _selectMonth;
			HTMResponseBase response = new BusinessPacketBase().SendRequest(request);
			if (!ViewHelper.CheckResponse(response))
				return;

			HTMSUserBillResp billResp = (HTMSUserBillResp)response;
			UserBillList billList = new UserBillList();
			billList.Msisdn = request.Msisdn;
			billList.Month = _selectMonth;
			billList.TotalFee = billResp.TotalFee;
			foreach (HTMSUserBillItem billItem in billResp.UserBillList)
			{
				billList.AddBillInfo(billItem.AccountName, billItem.FeeName, billItem.Fee, billItem.ParentFeeName);
			}
			UserMonthBill monthBill = new UserMonthBill(_selectMonth);
			monthBill.BillMonth = _selectMonth;
			monthBill.UserBillList = billList;
			UserStatus.Instance.UserBillMonthList.AddBill(_selectMonth, monthBill);
		}
		/// <summary>
		/// Private, so only this controller can call it.
		/// </summary>
		private void RefreshBillDetailView()
		{
			tableView.ReloadData();
		}
		#endregion
	}
}
