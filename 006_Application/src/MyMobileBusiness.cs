/*
 * Declares the controller registered as "MyMobileBusiness", with a root view and a table as
 * outlets. It has the load and did-appear overrides, a handler with the EventHandler signature,
 * and private update and refresh methods that only this class can call.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.Net;
using SeltaRio;
using Bravilin.iApp.welmedor.MobileBusiness;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MyMobileBusiness")]
	public class MyMobileBusiness : UIViewController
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
		private void UpdateMobileBusinessInfo()
		{
		}
		private void RefreshMobileBusinessView()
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
