/*
 * Declares the controller registered as "BusinessSubMenuView", with a root view and a table as
 * outlets. Callers can assign a write-only BusinessViewDefineItem through SubMenuViewDefineItem.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;

namespace Application
{
	/// <summary>
	/// Registered as "BusinessSubMenuView" for creation from the interface file.
	/// </summary>
	[Register("BusinessSubMenuView")]
	public class BusinessSubMenuView : UIViewController
	{
		#region Method
		private void Initialize()
		{
		}
		/// <summary>
		/// Write-only: takes a BusinessViewDefineItem, but this property has no getter.
		/// </summary>
		public BusinessViewDefineItem SubMenuViewDefineItem {
			set {
			}
		}
		public override void ViewDidLoad()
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
