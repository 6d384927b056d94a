/*
 * Declares the controller registered as "FriendRecommendView", with outlets for a table, a search
 * bar and a search display controller. It has a handler for search text changes and one shaped for
 * a bar button click.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Bravilin.Net;
using SeltaRio;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("FriendRecommendView")]
    public class FriendRecommendView : UIViewController
    {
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
		private void HandleSearchBarhandleTextChanged(object sender, UISearchBarTextChangedEventArgs e)
		{
		}
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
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
		/// The search bar outlet, read and written through the native field "searchBar".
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
		/// <summary>
		/// The search display controller is bound as an outlet like the views; the interface file
		/// must contain one under this name.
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
