/*
 * Declares the controller registered as "MeltaToHallDateListView", with a root view and a table
 * as outlets. A private nested UITableViewSource takes the owning controller in its constructor.
 */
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
	/// Registered as "MeltaToHallDateListView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToHallDateListView")]
    public class MeltaToHallDateListView : UIViewController
    {
		#region Define		
		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class MeltaToHallDateListViewDataSource : UITableViewSource
		{
			/// <summary>
			/// Receives the owning controller, the same pattern other data sources in these files
			/// use to reach their controller.
			/// </summary>
			public MeltaToHallDateListViewDataSource(MeltaToHallDateListView controller)
			{
			}
		}
		#endregion
		#region Method
		private void Initialize()
		{
		}
		/// <summary>
		/// Runs once for each load of the view from the interface file.
		/// </summary>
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
		/// The table outlet; the cast requires a UITableView in the native field.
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
