/*
 * Declares the controller registered as "MyBillDetailView", with a root view and a table bound as
 * outlets. Callers can assign a write-only SelectMonth string, and private methods fetch and
 * refresh the detail.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;

namespace Application
{
	/// <summary>
	/// Register makes the class available to the Objective-C runtime as "MyBillDetailView".
	/// </summary>
	[Register("MyBillDetailView")]
	public class MyBillDetailView : UIViewController
	{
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
		/// The getter casts the stored native object to UITableView, so the interface file must
		/// connect a table here.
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
		#region Method
		private void Initialize()
		{
		}
		/// <summary>
		/// Write-only month string; nothing can read it back through this property.
		/// </summary>
		public string SelectMonth
		{
			set
			{
			}
		}
		/// <summary>
		/// Runs after each appearance, unlike ViewDidLoad, which runs once for each load of the
		/// view.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
		public override void ViewDidLoad()
		{
		}
		#endregion
		#region PrivateMethod
		/// <summary>
		/// Gets the bill detail.
		/// </summary>
		private void GetBillDetail()
		{
		}
		/// <summary>
		/// Private, so only this controller can call it.
		/// </summary>
		private void RefreshBillDetailView()
		{
		}
		#endregion
	}
}
