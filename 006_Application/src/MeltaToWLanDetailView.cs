/*
 * Declares the controller registered as "MeltaToWLanDetailView", with a root view and a table as
 * outlets. Callers can assign a write-only hotspot icon image and a write-only WLanHot record. It
 * also has two write-only SizeF properties, a handler with the EventHandler signature, and the
 * load and did-appear overrides.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered as "MeltaToWLanDetailView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToWLanDetailView")]
	public class MeltaToWLanDetailView : UIViewController
	{
		#region Method
		private void Initialize()
		{
		}
		/// <summary>
		/// Write-only UIImage; this property has no getter.
		/// </summary>
		public UIImage ImageHotIcon
		{
			set
			{
			}
		}
		/// <summary>
		/// Write-only: takes a WLanHot, but this property has no getter.
		/// </summary>
		public WLanHot HotInfo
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
		/// <summary>
		/// Write-only SizeF, holding a width and a height as floats.
		/// </summary>
		public SizeF AddressCellHeight {
			set {
			}
		}
		/// <summary>
		/// Write-only SizeF, with no getter.
		/// </summary>
		public SizeF DetailCellHeight {
			set {
			}
		}
		#endregion

		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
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
		#endregion
	}
}
