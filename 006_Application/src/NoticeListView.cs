/*
 * Declares the controller registered as "NoticeListView", with a root view and a table as outlets.
 * It also has a static UpdateNotice that can be called without any instance of the view.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness.Notice;

namespace Application
{
	/// <summary>
	/// Registered as "NoticeListView" for creation from the interface file.
	/// </summary>
	[Register("NoticeListView")]
    public class NoticeListView : UIViewController
    {
		#region Method
		private void Initialize()
		{
		}
		
		public override void ViewDidLoad()
		{
		}
		
		/// <summary>
		/// Called before each appearance, so it runs again every time the screen comes back into
		/// view.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
		}
		
		/// <summary>
		/// Because it is static, it cannot reach the outlets or any other instance state of a
		/// NoticeListView.
		/// </summary>
		public static void UpdateNotice()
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
		/// The table outlet is bound by the name "tableView" through the native field accessors.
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
