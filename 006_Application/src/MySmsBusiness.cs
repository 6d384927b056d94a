/*
 * Declares the controller registered as "MySmsBusiness", with a root view and a table as outlets.
 * It has the load and did-appear overrides, a handler with the EventHandler signature, and private
 * update and refresh methods that only this class can call.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;


namespace Application
{
	/// <summary>
	/// Registered as "MySmsBusiness" for creation from the interface file.
	/// </summary>
	[Register("MySmsBusiness")]
	public class MySmsBusiness : UIViewController
	{
		#region Method
		private void Initialize()
		{
		}
		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
		public override void ViewDidLoad()
		{
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
		}
		#endregion
		#region PrivateMethod
		/// <summary>
		/// Updates the mobile business info.
		/// </summary>
		private void UpdateMobileBusinessInfo()
		{
		}
		private void RefreshSmsBusinessView()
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
		#endregion
	}
}
