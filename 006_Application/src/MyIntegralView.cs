/*
 * Declares the controller registered as "MyIntegralView", with a root view and a table bound as
 * outlets from the interface file. Lifecycle overrides for loading and appearing sit alongside a
 * handler shaped for a bar button click and private update and refresh methods. Only this class
 * can call the update and refresh methods, and the click handler has the EventHandler signature so
 * it can be attached to a button's Clicked event.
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
	/// <summary>
	/// Registered under the same name as the class, so the interface file can instantiate it by
	/// that name.
	/// </summary>
	[Register("MyIntegralView")]
    public class MyIntegralView : UIViewController
    {
		#region Define

		#endregion
		#region Method
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void Initialize()
		{
		}
		/// <summary>
		/// Views the did appear.
		/// </summary>
		/// <param name='animated'>
		/// Animated.
		/// </param>
		public override void ViewDidAppear(bool animated)
		{
		}
		/// <summary>
		/// Views the did load.
		/// </summary>
		public override void ViewDidLoad()
		{
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Handles the navigation item right bar button itemhandle clicked.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Updates the integral.
		/// </summary>
		private void UpdateIntegral()
		{
		}
		#endregion
		#region Outlet
		/// <summary>
		/// Reads and writes the native field "view" by name; a null field yields null, not an
		/// exception.
		/// </summary>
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
		/// The table outlet; the interface file must contain an outlet named exactly "tableView".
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
		/// <summary>
		/// Private and outside the regions, so only code in this class can call it.
		/// </summary>
		private void RefreshIntegralView()
		{
		}
	}
}
