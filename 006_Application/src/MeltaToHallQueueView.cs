/*
 * Declares the controller registered as "MeltaToHallQueueView", with outlets for a table and an
 * image view. Callers can assign a hall icon image and a CCHall record, both write-only. Two
 * write-only SizeF properties are declared beside a handler with the EventHandler signature and
 * the load and did-appear overrides.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered as "MeltaToHallQueueView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToHallQueueView")]
    public class MeltaToHallQueueView : UIViewController
    {
		#region Method
		private void Initialize()
		{
		}
		/// <summary>
		/// Write-only UIImage; there is no getter.
		/// </summary>
		public UIImage ImageHallIcon
		{
			set
			{
			}
		}
		/// <summary>
		/// Sets the hall info.
		/// </summary>
		/// <value>
		/// The hall info.
		/// </value>
		public CCHall HallInfo
		{
			// Write-only: takes a CCHall, but this property has no getter.
			set
			{
			}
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
		#endregion
		#region Property
			/// <summary>
			/// Write-only SizeF; the type holds a width and a height as floats.
			/// </summary>
			public SizeF AddressCellHeight {
			set {
			}
		}
		/// <summary>
		/// Also a write-only SizeF, with no getter.
		/// </summary>
		public SizeF BusinessHoursSize {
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
		/// <summary>
		/// A UIImageView outlet named "imageHall"; the cast throws if the native field holds
		/// another type.
		/// </summary>
		[Connect("imageHall")]
		private UIImageView imageHall {
			get {
				return ((UIImageView)(this.GetNativeField("imageHall")));
			}
			set {
				this.SetNativeField("imageHall", value);
			}
		}
		#endregion
	}
}
