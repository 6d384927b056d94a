/*
 * Declares the controller registered as "AskBarListView", with a root view and a table as outlets.
 * Callers can assign a write-only ShowOnlineAgent flag, and a handler with the EventHandler
 * signature is declared beside ViewDidLoad.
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
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered as "AskBarListView" for creation from the interface file.
	/// </summary>
	[Register("AskBarListView")]
    public class AskBarListView : UIViewController
    {
		#region Method
		private void Initialize()
		{
		}


		/// <summary>
		/// Write-only bool; this property has no getter.
		/// </summary>
		public bool ShowOnlineAgent
		{
			set
			{
			}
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
		/// Unlike the other files, this outlet is named "TableView" with a capital T. The Connect
		/// string is matched against the interface file exactly, case included.
		/// </summary>
		[Connect("TableView")]
		private UITableView TableView {
			get {
				return ((UITableView)(this.GetNativeField("TableView")));
			}
			set {
				this.SetNativeField("TableView", value);
			}
		}
		#endregion
	}
}
