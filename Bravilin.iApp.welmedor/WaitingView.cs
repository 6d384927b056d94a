/*
 * Styles the view of the controller registered as WaitingView as a rounded panel with a faint
 * dark-gray shadow and a thin white border. The styling runs in ViewDidLoad after the base call,
 * so the view exists by then.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;

namespace Bravilin.iApp.welmedor
{
	/// <summary>
	/// 等待提示条
	/// </summary>
	[Register("WaitingView")]
	public class WaitingView : UIViewController
	{
		/// <summary>
		/// Display Connection
		/// </summary>
		[Connect("view")]
		private UIView view { set; get; }

		private void Initialize()
		{
			// A corner radius of 5 rounds the panel. Shadow opacity 0.5 and radius 2 keep the
			// shadow light, and a 1-point white border outlines the edge.
			this.View.Layer.CornerRadius = 5;
			this.View.Layer.ShadowColor = UIColor.DarkGray.CGColor;
			this.View.Layer.ShadowOpacity = 0.5f;
			this.View.Layer.ShadowRadius = 2;
			this.View.Layer.BorderColor = UIColor.White.CGColor;
			this.View.Layer.BorderWidth = 1.0f;
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			this.Initialize();
		}
	}
}
