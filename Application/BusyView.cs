/*
 * Declares a UIView subclass registered as "BusyView", which holds an activity indicator and a
 * message label as outlets. Its public methods start, stop, show with a message string, and hide.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;

namespace Application
{
	/// <summary>
	/// Register works for views as well as controllers, so the interface file can create this view
	/// by name.
	/// </summary>
	[Register("BusyView")]
    public class BusyView : UIView
    {
		#region Outlet
		/// <summary>
		/// The spinner outlet; the cast requires a UIActivityIndicatorView in the native field.
		/// </summary>
		[Connect("activityIndicator")]
		private UIActivityIndicatorView activityIndicator {
			get {
				return ((UIActivityIndicatorView)(this.GetNativeField("activityIndicator")));
			}
			set {
				this.SetNativeField("activityIndicator", value);
			}
		}
		/// <summary>
		/// The message label, bound by the name "lblMsg".
		/// </summary>
		[Connect("lblMsg")]
		private UILabel lblMsg {
			get {
				return ((UILabel)(this.GetNativeField("lblMsg")));
			}
			set {
				this.SetNativeField("lblMsg", value);
			}
		}
		#endregion
		#region Method
		public BusyView()
		{
			activityIndicator = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.WhiteLarge);
			lblMsg = new UILabel();
			AddSubview(activityIndicator);
			AddSubview(lblMsg);
		}
		public void Start()
		{
			activityIndicator.StartAnimating();
		}
		public void Stop()
		{
			activityIndicator.StopAnimating();
		}
		public void Show(string message)
		{
			lblMsg.Text = message;
			UIWindow window = UIApplication.SharedApplication.KeyWindow;
			if (window != null)
			{
				Frame = window.Bounds;
				window.AddSubview(this);
			}
			UpdateLayout();
			Hidden = false;
			Start();
		}
		public void Hide()
		{
			Stop();
			Hidden = true;
			RemoveFromSuperview();
		}
		private void UpdateLayout()
		{
			activityIndicator.Frame = new System.Drawing.RectangleF(Frame.Width / 2 - 20, Frame.Height / 2 - 40, 40, 40);
			lblMsg.Frame = new System.Drawing.RectangleF(0, Frame.Height / 2 + 10, Frame.Width, 30);
		}
		#endregion
	}
}
