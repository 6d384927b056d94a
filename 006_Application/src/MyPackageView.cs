/*
 * Declares the controller registered as "MyPackageView", with a root view and a table as outlets.
 * A private nested UITableViewSource is declared for the table, beside private update and refresh
 * methods and a handler with the EventHandler signature.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	[Register("MyPackageView")]
    public class MyPackageView : UIViewController
    {
		#region Define
		/// <summary>
		/// Private and nested, so only MyPackageView can create it. The parameterless constructor
		/// takes no reference to the controller.
		/// </summary>
		private class MyPackageViewDataSource : UITableViewSource
		{
			public MyPackageViewDataSource()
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
		/// Its signature fits EventHandler, the shape of UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
		}
		#endregion
		#region PrivateMethod
		private void UpdatePackageInfo()
		{
		}
		/// <summary>
		/// Private, so only this controller can call it.
		/// </summary>
		private void RefreshPackageView()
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
		/// The table outlet, read and written by name through the native field.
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
