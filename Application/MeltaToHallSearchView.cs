/*
 * Declares the controller registered as "MeltaToHallSearchView", with outlets for a table, a
 * search bar and a search display controller. Callers can assign a write-only CCHallList. The
 * handlers have the shapes of the search bar's text-changed and search-button events, and a
 * private nested UITableViewSource is built with the controller and overrides row selection.
 */
using System;
using System.Drawing;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.Net;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MeltaToHallSearchView")]
    public class MeltaToHallSearchView : UIViewController
    {
		// 要搜索的营业厅和搜索结果
		private CCHallList _hallList = new CCHallList();
		private CCHallList _resultList = new CCHallList();

		public MeltaToHallSearchView()
		{
			Initialize();
		}

		#region Sub-Class

		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class MeltaToHallSearchViewDataSource : UITableViewSource
		{
			private MeltaToHallSearchView _controller;

			/// <summary>
			/// Receives the owning controller in its constructor.
			/// </summary>
			public MeltaToHallSearchViewDataSource(MeltaToHallSearchView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._resultList.HallCount;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				CCHall hall = _controller._resultList[indexPath.Row];
				UITableViewCell cell = tableView.DequeueReusableCell("HallCell") ?? new UITableViewCell(UITableViewCellStyle.Subtitle, "HallCell");
				cell.TextLabel.Text = hall.HallName;
				cell.DetailTextLabel.Text = hall.HallAddress;
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			/// <summary>
			/// UITableView calls this when a row is tapped; indexPath gives its section and row.
			/// </summary>
			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				tableView.DeselectRow(indexPath, true);
				CCHall hall = _controller._resultList[indexPath.Row];
				MeltaToHallQueueView queueView = new MeltaToHallQueueView();
				queueView.HallInfo = hall;
				queueView.Title = hall.HallName;
				_controller.NavigationController.PushViewController(queueView, true);
			}
		}
		#endregion
		#region Method
		private void Initialize()
		{
			searchBar = new UISearchBar(new RectangleF(0, 0, 320, 44));
			searchBar.Placeholder = "区域或关键字";
			searchDisplayController = new UISearchDisplayController(searchBar, this);
			tableView = new UITableView(new RectangleF(0, 44, 320, 436), UITableViewStyle.Plain);
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(searchBar);
			View.AddSubview(tableView);
			tableView.Source = new MeltaToHallSearchViewDataSource(this);
			searchBar.TextChanged += HandleSearchBarTextChanged;
			searchBar.SearchButtonClicked += HandleSearchBarSearchButtonClicked;
			// 在地图上显示搜索结果
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("地图", UIBarButtonItemStyle.Bordered, delegate {
				ValteRenHallMapView mapView = new ValteRenHallMapView();
				mapView.HallList = _resultList;
				mapView.Title = Title;
				NavigationController.PushViewController(mapView, true);
			});
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// UISearchBarTextChangedEventArgs carries the new text in SearchText.
		/// </summary>
		private void HandleSearchBarTextChanged(object sender, UISearchBarTextChangedEventArgs e)
		{
			SearchHall();
		}
		#endregion
		#region Property

		/// <summary>
		/// Runs before every appearance of the search screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			SearchHall();
		}
		/// <summary>
		/// Write-only: takes a CCHallList, but this property has no getter.
		/// </summary>
		public CCHallList HallList {
			set {
				_hallList = value;
			}
		}
		#endregion

		/// <summary>
		/// 按区域或关键字（名称、地址、简拼）搜索营业厅；没有输入时为全部营业厅
		/// </summary>
		private void SearchHall()
		{
			string sKey = (searchBar.Text ?? "").Trim().ToLower();
			_resultList = new CCHallList();
			for (int i = 0; i < _hallList.HallCount; i++)
			{
				CCHall hall = _hallList[i];
				if (sKey.Length == 0 || hall.CityArea.Contains(sKey) || hall.HallName.Contains(sKey) || hall.HallAddress.Contains(sKey)
					|| (hall.HallName_JianPin != null && hall.HallName_JianPin.ToLower().Contains(sKey))
					|| (hall.HallAddress_JianPin != null && hall.HallAddress_JianPin.ToLower().Contains(sKey)))
				{
					_resultList.AddHall(hall);
				}
			}
			tableView.ReloadData();
		}
		/// <summary>
		/// The signature fits EventHandler, matching UISearchBar's SearchButtonClicked event.
		/// </summary>
		private void HandleSearchBarSearchButtonClicked(object sender, EventArgs e)
		{
			searchBar.ResignFirstResponder();
			SearchHall();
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
		/// The search display controller, bound like a view outlet.
		/// </summary>
		[Connect("searchDisplayController")]
		private UISearchDisplayController searchDisplayController {
			get {
				return ((UISearchDisplayController)(this.GetNativeField("searchDisplayController")));
			}
			set {
				this.SetNativeField("searchDisplayController", value);
			}
		}
		/// <summary>
		/// The search bar outlet, read and written by name through the native field.
		/// </summary>
		[Connect("searchBar")]
		private UISearchBar searchBar {
			get {
				return ((UISearchBar)(this.GetNativeField("searchBar")));
			}
			set {
				this.SetNativeField("searchBar", value);
			}
		}
		#endregion
	}
}
