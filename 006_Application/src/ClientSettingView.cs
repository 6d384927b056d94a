/*
 * Declares the controller registered as "ClientSettingView", with a root view and a table as
 * outlets. Callers can assign a write-only SettingChanged flag, and the class overrides load,
 * will-appear and will-disappear.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("ClientSettingView")]
	public class ClientSettingView : UIViewController
	{
		#region Method
		private void Initialize()
		{
		}
		
		/// <summary>
		/// Write-only bool; this property offers no getter for it.
		/// </summary>
		public bool SettingChanged {
			set {
			}
		}
		
		public override void ViewDidLoad()
		{
		}
		
		/// <summary>
		/// Runs before every appearance, so it also runs on return from a pushed screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
		}
		
		/// <summary>
		/// Runs before every departure from the screen.
		/// </summary>
		public override void ViewWillDisappear(bool animated)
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
