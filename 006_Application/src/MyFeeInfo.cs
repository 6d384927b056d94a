/*
 * Declares the controller registered as "MyFeeInfo", with a root view and a table as outlets. It
 * overrides the load, will-appear, did-appear and will-disappear lifecycle steps, and has private
 * update and refresh methods.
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
	/// Registered as "MyFeeInfo" for creation from the interface file.
	/// </summary>
	[Register("MyFeeInfo")]
    public class MyFeeInfo : UIViewController
    {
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
		#endregion
		#region Method
		private void Initialize()
		{
		}
		public override void ViewDidLoad()
		{
		}
		/// <summary>
		/// Runs before the view leaves the screen, each time it does.
		/// </summary>
		public override void ViewWillDisappear(bool animated)
		{
		}
		/// <summary>
		/// Runs before each appearance, ahead of ViewDidAppear.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
		}
		/// <summary>
		/// Runs after the view is on screen, following ViewWillAppear.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
		#endregion
		#region PrivateMethod
		/// <summary>
		/// Forces the update.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void ForceUpdate(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Updates the fee I.
		/// </summary>
		private void UpdateUserFeeInfo()
		{
		}
		/// <summary>
		/// Private, so only this controller can call it.
		/// </summary>
		private void RefreshFeeInfoView()
		{
		}
		#endregion
	}
}
