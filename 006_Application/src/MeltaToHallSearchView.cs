/*
 * Declares the controller registered as "MeltaToHallSearchView", with outlets for a table, a
 * search bar and a search display controller. Callers can assign a write-only CCHallList. The
 * handlers have the shapes of the search bar's text-changed and search-button events, and a
 * private nested UITableViewSource is built with the controller and overrides row selection.
 */
using System;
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
		#region Sub-Class

		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class MeltaToHallSearchViewDataSource : UITableViewSource
		{
			/// <summary>
			/// Receives the owning controller in its constructor.
			/// </summary>
			public MeltaToHallSearchViewDataSource(MeltaToHallSearchView controller)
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
		/// <summary>
		/// Write-only: takes a CCHallList, but this property has no getter.
		/// </summary>
		public CCHallList HallList {
			set {
			}
		}
		#endregion

		/// <summary>
		/// Searchs the hall.
		/// </summary>
		private void SearchHall()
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
		/// The search display controller, bound like a view outlet; the interface file must supply
		/// one under this name.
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
