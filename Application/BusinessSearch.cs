/*
 * Searches the business menu entries and the businesses (MBSearchEngine) by text and, when a
 * result row is tapped, leaves the search screen and opens the chosen entry (a business in its
 * detail screen). BusinessSearchViewDataSource gets its rows once, when it is built, from
 * MyDefine.Instance.BusinessDefine.SearchItem and MBSearchEngine.MBSearchText. It also keeps a reference to the owning
 * BusinessSearch, which it needs to reach that controller's searchDisplayController and
 * NavigationController. On a tap it closes the search display, pops the search screen, then passes
 * the item's ViewName, Name and the item itself to ViewHelper.NavigateTo. The table, search bar and
 * search display controller are outlets, built by Initialize.
 */
using System;
using System.Collections.Generic;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.MobileBusiness.Search;
using MonoTouch.Foundation;

namespace Application
{
	/// <summary>
	/// Register exposes the class to the Objective-C runtime as "BusinessSearch", the name the
	/// interface file uses to create it.
	/// </summary>
	[Register("BusinessSearch")]
	public class BusinessSearch : UIViewController
	{
		#region Outlet
		/// <summary>
		/// The getter and setter read and write the native field "tableView" directly. The Connect
		/// string must match the outlet name in the interface file, and a field holding any other
		/// type makes the cast throw.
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
		[Connect("tableViewController")]
		private UITableViewController tableViewController {
			get {
				return ((UITableViewController)(this.GetNativeField("tableViewController")));
			}
			set {
				this.SetNativeField("tableViewController", value);
			}
		}
		/// <summary>
		/// The data source reads DisplaysSearchResults and calls SetActive through this outlet, so
		/// it must be connected before any row can be tapped.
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
		[Connect("searchBar")]
		private UISearchBar searchBar {
			get {
				return ((UISearchBar)(this.GetNativeField("searchBar")));
			}
			set {
				this.SetNativeField("searchBar", value);
			}
		}
		[Connect("view")]
		private UIView view {
			get {
				return ((UIView)(this.GetNativeField("view")));
			}
			set {
				this.SetNativeField("view", value);
			}
		}
		#endregion
		#region Define
		/// <summary>
		/// Rows are fixed when the source is constructed, so a different search text needs a new
		/// instance.
		/// </summary>
		private class BusinessSearchViewDataSource : UITableViewSource
		{
			/// <summary>
			/// The found items.
			/// </summary>
			private List<BusinessViewDefineItem> lsdItems = new List<BusinessViewDefineItem>();
			
			/// <summary>
			/// The m controller.
			/// </summary>
			private BusinessSearch _controller = null;
			
			/// <summary>
			/// Initializes a new instance of the <see cref="Application.BusinessSearch.BusinessSearchViewDataSource"/> class.
			/// </summary>
			public BusinessSearchViewDataSource()
			{
			}
			
			/// <summary>
			/// Initializes a new instance of the <see cref="Application.BusinessSearch.BusinessSearchViewDataSource"/> class.
			/// </summary>
			/// <param name='controller'>
			/// Controller.
			/// </param>
			/// <param name='sSearchText'>
			/// S search text.
			/// </param>
			public BusinessSearchViewDataSource(BusinessSearch controller, string sSearchText)
			{
				// Kept so RowSelected can reach the owning controller. The parameterless
				// constructor leaves it null.
				this._controller = controller;
				lsdItems = new List<BusinessViewDefineItem>();
				// The result of SearchItem replaces the list wholesale. List position equals table
				// row: row 0 is the first item SearchItem returned, row 1 the second, and so on.
				lsdItems = MyDefine.Instance.BusinessDefine.SearchItem(sSearchText);

				// 名称或简拼相符的业务，打开其业务详细页
				MBSearchResultList resultList = MBSearchEngine.Instance.MBSearchText(sSearchText);
				for (int i = 0; i < resultList.ItemCount; i++)
				{
					BusinessViewDefineItem item = new BusinessViewDefineItem();
					item.BusinessCode = resultList[i].ResultKey;
					item.BusinessName = resultList[i].TitleText;
					item.ViewName = BusinessSubViewName.ViewBusinessDetail;
					item.ViewDefineFile = "";
					item.ViewParam = new string[] { resultList[i].ResultKey };
					lsdItems.Add(item);
				}
			}
			
			public override int RowsInSection(UITableView tableView, int section)
			{
				return lsdItems.Count;
			}
			
			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = tableView.DequeueReusableCell("SearchCell") ?? new UITableViewCell(UITableViewCellStyle.Default, "SearchCell");
				cell.TextLabel.Text = lsdItems[indexPath.Row].Name;
				return cell;
			}
			
			private void RefreshList(string sSearchTest)
			{
			}
			
			/// <summary>
			/// UITableView calls this when a row is tapped; indexPath.Row is used directly as the
			/// index into lsdItems.
			/// </summary>
			public override void RowSelected(UITableView tableView, MonoTouch.Foundation.NSIndexPath indexPath)
			{
				// Taps are ignored unless the search results are on screen, because everything
				// below is inside this test.
				if(this._controller.searchDisplayController.DisplaysSearchResults)
				{
					// if the search controller is currently being displayed
					ViewDefineItem selectedItem = this.lsdItems[indexPath.Row];
					// Deactivation runs before the pop and the navigation, so the search overlay
					// is closed before the navigation stack changes. Passing false, false turns
					// off the animation.
					this._controller.searchDisplayController.SetActive(false, false); //deactivates the search controller
					// Removes the search screen itself from the navigation stack before the
					// selected item's screen is opened; the popped screen no longer has a
					// navigation controller, so it is kept first.
					UINavigationController navigationController = this._controller.NavigationController;
					navigationController.PopViewControllerAnimated(false);

                    // Every element of lsdItems is declared as BusinessViewDefineItem, so this
                    // test fails only for a null entry.
                    if (selectedItem is BusinessViewDefineItem)
                    {
                        // The target is chosen by the item's ViewName, and its Name is passed
                        // along with it.
                        ViewHelper.NavigateTo(navigationController,((BusinessViewDefineItem)selectedItem).ViewName, selectedItem.Name, (BusinessViewDefineItem)selectedItem);
                    }
				}
			}
		}
    	#endregion
		#region Member
		/// <summary>
		/// Registered as "LeesPlankjeDelegate" so it can be assigned as a search display delegate
		/// from the Objective-C side.
		/// </summary>
		[Register("LeesPlankjeDelegate")]
		public class LeesPlankjeDelegate : UISearchDisplayDelegate
		{
			public LeesPlankjeDelegate()
			{
			}
			
			/// <summary>
			/// UIKit calls this when the search display controller begins showing its search
			/// interface.
			/// </summary>
			public override void DidBeginSearch (UISearchDisplayController controller)
			{
			}
		}
		#endregion
		#region Method

		public BusinessSearch()
		{
			Initialize();
		}

		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Plain);
			searchBar = new UISearchBar(new System.Drawing.RectangleF(0, 0, 320, 44));
			searchBar.Placeholder = "业务名称或简拼";
			searchDisplayController = new UISearchDisplayController(searchBar, this);
			searchDisplayController.Delegate = new LeesPlankjeDelegate();
		}
		public void ChangeArea()
		{
		}
		/// <summary>
		/// UIKit calls this each time the view has finished appearing on screen.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
		/// <summary>
		/// UIKit calls this each time the view is about to leave the screen.
		/// </summary>
		public override void ViewWillDisappear(bool animated)
		{
		}
		/// <summary>
		/// On older iOS versions UIKit calls this after releasing the view under memory pressure;
		/// outlets may be stale after it runs.
		/// </summary>
		public override void ViewDidUnload()
		{
		}
		/// <summary>
		/// UIKit calls this once for each load of the view from the interface file, before it first
		/// appears.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(searchBar);
			View.AddSubview(tableView);
			searchBar.TextChanged += HandleSearchBarTextChanged;
			searchBar.SearchButtonClicked += HandleSearchBarSearchButtonClicked;
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UISearchBar's SearchButtonClicked event.
		/// </summary>
		private void HandleSearchBarSearchButtonClicked(object sender, EventArgs e)
		{
			searchBar.ResignFirstResponder();
			searchDisplayController.SearchResultsSource = new BusinessSearchViewDataSource(this, searchBar.Text);
		}
		private void HandleSearchBarCancelButtonClicked(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// UISearchBarTextChangedEventArgs carries the new text in SearchText.
		/// </summary>
		private void HandleSearchBarTextChanged(object sender, UISearchBarTextChangedEventArgs e)
		{
			searchDisplayController.SearchResultsSource = new BusinessSearchViewDataSource(this, e.SearchText);
		}
		#endregion
	}
}
