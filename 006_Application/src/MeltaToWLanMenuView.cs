/*
 * Declares the controller registered as "MeltaToWLanMenuView", with a root view and a table as
 * outlets. A private nested UITableViewSource is built with the controller and overrides row
 * selection.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MeltaToWLanMenuView")]
    public class MeltaToWLanMenuView : UIViewController
    {
		#region Define
		private class MeltaToWLanMenuViewDataSource : UITableViewSource
		{
			/// <summary>
			/// Takes the owning controller in its constructor.
			/// </summary>
			public MeltaToWLanMenuViewDataSource(MeltaToWLanMenuView controller)
			{
			}
			/// <summary>
			/// UITableView calls this on a tap, with the section and row in indexPath.
			/// </summary>
			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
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
		/// <summary>
		/// Runs before every appearance of the menu.
		/// </summary>
		public override void ViewWillAppear(bool animated)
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
