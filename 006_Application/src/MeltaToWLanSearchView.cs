/*
 * Declares the controller registered as "MeltaToWLanSearchView", with outlets for a search bar, a
 * table and a search display controller. Callers can assign a write-only WLanHotList. The handlers
 * have the shapes of the search bar's text-changed and search-button events, and a private nested
 * UITableViewSource is built with the controller and overrides row selection. A private SearchWlan
 * method sits beside them.
 */
using System;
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
		#region Sub-Class
		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class MeltaToWLanSearchViewDataSource : UITableViewSource
		{
			/// <summary>
			/// Receives the owning controller in its constructor.
			/// </summary>
			public MeltaToWLanSearchViewDataSource(MeltaToWLanSearchView controller)
			{
			}
			/// <summary>
			/// UITableView calls this when a row is tapped; indexPath gives its section and row.
			/// </summary>
			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
			}
		}
		#endregion
		#region Method
		private void Initialize()
		{
		}
		public override void ViewDidLoad()
		{
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// UISearchBarTextChangedEventArgs carries the new text in SearchText.
		/// </summary>
		private void HandleSearchBarTextChanged(object sender, UISearchBarTextChangedEventArgs e)
		{
		}

		#endregion
		#region Property

		/// <summary>
		/// Runs before every appearance of the search screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
		}
		#region Property
		/// <summary>
		/// Write-only: takes a WLanHotList, but this property has no getter.
		/// </summary>
		public WLanHotList HotList
		{
			set
			{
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
		}
		/// <summary>
		/// The signature fits EventHandler, matching UISearchBar's SearchButtonClicked event.
		/// </summary>
		private void HandleSearchBarSearchButtonClicked(object sender, EventArgs e)
		{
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
