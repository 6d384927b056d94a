/*
 * Declares the controller registered as "MyBillListVIew". Its root view and a table are bound as
 * outlets, and callers can assign a write-only SelectMonth string.
 */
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
	[Register("MyBillListVIew")]
    public class MyBillListVIew : UIViewController
    {
		#region Method
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void Initialize()
		{
		}
		/// <summary>
		/// Views the did load.
		/// </summary>
		public override void ViewDidLoad()
		{
		}
		/// <summary>
		/// Write-only: callers can assign a month string, but this property offers no way to read
		/// it back.
		/// </summary>
		public string SelectMonth
		{
			set
			{
			}
		}
		#endregion
		#region Outlet
		/// <summary>
		/// Bound to the native "view" field rather than to the inherited View property; the getter
		/// casts whatever is stored there to UIView.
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
		/// Binds the table by the name "tableView". Changing the string on either side of the
		/// Connect breaks the binding.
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
