/*
 * Declares the controller registered as "AboutTextStyleView", with a root view and a table as
 * outlets. A private nested UITableViewSource takes the controller in its constructor.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;

namespace Application
{
	/// <summary>
	/// Registered as "AboutTextStyleView" for creation from the interface file.
	/// </summary>
	[Register("AboutTextStyleView")]
    public class AboutTextStyleView : UIViewController
    {
		#region Define
		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class AboutTextStyleViewDataSource : UITableViewSource
		{
			public AboutTextStyleViewDataSource(AboutTextStyleView controller)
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
