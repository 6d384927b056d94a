/*
 * Declares the controller registered as "MeltaToHallDateListView", with a root view and a table
 * as outlets. A private nested UITableViewSource takes the owning controller in its constructor.
 */
using System;
using System.Collections.Generic;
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
using SeltaRio;


namespace Application
{
	/// <summary>
	/// Registered as "MeltaToHallDateListView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToHallDateListView")]
    public class MeltaToHallDateListView : UIViewController
    {
		// 可选的日期：今天到本月最后一天
		private List<string> _dateList = new List<string>();

		public MeltaToHallDateListView()
		{
			Initialize();
		}

		#region Define		
		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class MeltaToHallDateListViewDataSource : UITableViewSource
		{
			private MeltaToHallDateListView _controller;

			/// <summary>
			/// Receives the owning controller, the same pattern other data sources in these files
			/// use to reach their controller.
			/// </summary>
			public MeltaToHallDateListViewDataSource(MeltaToHallDateListView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._dateList.Count;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = tableView.DequeueReusableCell("DateCell") ?? new UITableViewCell(UITableViewCellStyle.Default, "DateCell");
				cell.TextLabel.Text = _controller._dateList[indexPath.Row];
				return cell;
			}
		}
		#endregion
		#region Method
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Plain);
		}
		/// <summary>
		/// Runs once for each load of the view from the interface file.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			DateTime lastDate = DateTime.Parse(DateTimeUtil.ThisMonthLastDate);
			for (DateTime date = DateTime.Parse(DateTimeUtil.Today); date <= lastDate; date = date.AddDays(1))
				_dateList.Add(date.ToString("yyyy-MM-dd"));
			View.AddSubview(tableView);
			tableView.Source = new MeltaToHallDateListViewDataSource(this);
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
		/// The table outlet; the cast requires a UITableView in the native field.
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
