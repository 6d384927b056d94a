/*
 * Declares the controller registered as "MeltaToWLanSearchView", with outlets for a search bar, a
 * table and a search display controller. Callers can assign a write-only WLanHotList. The handlers
 * have the shapes of the search bar's text-changed and search-button events, and a private nested
 * UITableViewSource is built with the controller and overrides row selection. A private SearchWlan
 * method sits beside them.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MeltaToWLanSearchView")]
    public class MeltaToWLanSearchView : UIViewController
    {
		// 要搜索的热点和搜索结果
		private WLanHotList _hotList = new WLanHotList();
		private WLanHotList _resultList = new WLanHotList();

		public MeltaToWLanSearchView()
		{
			Initialize();
		}

		#region Sub-Class
		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class MeltaToWLanSearchViewDataSource : UITableViewSource
		{
			private MeltaToWLanSearchView _controller;

			/// <summary>
			/// Receives the owning controller in its constructor.
			/// </summary>
			public MeltaToWLanSearchViewDataSource(MeltaToWLanSearchView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._resultList.HotCount;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				WLanHot hot = _controller._resultList[indexPath.Row];
				UITableViewCell cell = tableView.DequeueReusableCell("HotCell") ?? new UITableViewCell(UITableViewCellStyle.Subtitle, "HotCell");
				cell.TextLabel.Text = hot.HotName;
				cell.DetailTextLabel.Text = hot.HotAddress;
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			/// <summary>
			/// UITableView calls this when a row is tapped; indexPath gives its section and row.
			/// </summary>
			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				tableView.DeselectRow(indexPath, true);
				WLanHot hot = _controller._resultList[indexPath.Row];
				MeltaToWLanDetailView detailView = new MeltaToWLanDetailView();
				detailView.HotInfo = hot;
				detailView.Title = hot.HotName;
				_controller.NavigationController.PushViewController(detailView, true);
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
			tableView.Source = new MeltaToWLanSearchViewDataSource(this);
			searchBar.TextChanged += HandleSearchBarTextChanged;
			searchBar.SearchButtonClicked += HandleSearchBarSearchButtonClicked;
			// 在地图上显示搜索结果
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("地图", UIBarButtonItemStyle.Bordered, delegate {
				MeltaToWlanView mapView = new MeltaToWlanView();
				mapView.HotList = _resultList;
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
			SearchWlan();
		}

		#endregion
		#region Property

		/// <summary>
		/// Runs before every appearance of the search screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			SearchWlan();
		}
		#region Property
		/// <summary>
		/// Write-only: takes a WLanHotList, but this property has no getter.
		/// </summary>
		public WLanHotList HotList
		{
			set
			{
				_hotList = value;
			}
		}
		#endregion
		/// <summary>
		/// Sets the hot list.
		/// </summary>
		/// <value>
		/// The hot list.
		/// </value>
		#endregion

		/// <summary>
		/// Searchs the wlan.
		/// </summary>
		private void SearchWlan()
		{
			// 按区域或关键字（城市、名称、类型、地址、覆盖区域、简拼）搜索；没有输入时为全部热点
			string sKey = (searchBar.Text ?? "").Trim().ToLower();
			_resultList = new WLanHotList();
			for (int i = 0; i < _hotList.HotCount; i++)
			{
				WLanHot hot = _hotList[i];
				if (sKey.Length == 0 || hot.City.Contains(sKey) || hot.HotName.ToLower().Contains(sKey) || hot.HotType.Contains(sKey)
					|| hot.HotAddress.Contains(sKey) || hot.WlanArea.Contains(sKey)
					|| (hot.HotName_JianPin != null && hot.HotName_JianPin.ToLower().Contains(sKey))
					|| (hot.HotAddress_JianPin != null && hot.HotAddress_JianPin.ToLower().Contains(sKey)))
				{
					_resultList.AddHot(hot);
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
			SearchWlan();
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
		/// The search bar outlet, bound by the name "searchBar".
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
		/// The search display controller, bound like a view outlet by the name
		/// "searchDisplayController".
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
		#endregion
	}
}
