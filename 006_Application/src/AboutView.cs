/*
 * Declares the controller registered as "AboutView", whose only outlet is its root view.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Bravilin.Net;
using SeltaRio;

namespace Application
{
	[Register("AboutView")]
    public class AboutView : UIViewController
    {
		#region Method
		private void Initialize()
		{
		}
		#endregion
		#region Outlet
		/// <summary>
		/// The root view, bound to the native "view" field by name.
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
