/*
 * Declares the controller registered as "MyFavorplayListView", whose only outlet is its root view,
 * with Initialize and ViewDidLoad declared.
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;

namespace Application
{
	/// <summary>
	/// Register exposes the class to Objective-C under this name.
	/// </summary>
	[Register("MyFavorplayListView")]
	public class MyFavorplayListView : UIViewController
	{
		#region Method
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void Initialize()
		{
		}
		
		/// <summary>
		/// Overrides the view did load.
		/// </summary>
		public override void ViewDidLoad()
		{
		}
		#endregion
		#region Outlet
		/// <summary>
		/// The root view, bound to the native field "view".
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
		#endregion
	}
}
