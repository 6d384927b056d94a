/*
 * Declares the controller registered as "AboutView", whose only outlet is its root view.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Bravilin.Net;
using SeltaRio;
using Bravilin.iApp.welmedor.Common;

namespace Application
{
	/// <summary>
	/// Register exposes the class to the Objective-C runtime as "AboutView", the name the interface
	/// file uses to create it.
	/// </summary>
	[Register("AboutView")]
    public class AboutView : UIViewController
    {
		public AboutView()
		{
			// The whole screen is built here in the constructor, so the labels and the button
			// exist as soon as the controller is created.
			Initialize();
		}

		#region Method
		/// <summary>
		/// 应用名称、版本，及打开关于说明的按钮
		/// </summary>
		private void Initialize()
		{
			// Assigning the native "view" field gives the controller its root view; the three
			// subviews below stack at y 40, 80 and 130, each 280 points wide.
			view = new UIView(UIScreen.MainScreen.Bounds);
			UILabel lblName = new UILabel(new System.Drawing.RectangleF(20, 40, 280, 30));
			lblName.Text = ClientSetting.Instance.ApplicationName;
			UILabel lblVersion = new UILabel(new System.Drawing.RectangleF(20, 80, 280, 30));
			lblVersion.Text = "版本：" + ClientSetting.Instance.ClientVersion;
			UIButton btnAbout = UIButton.FromType(UIButtonType.RoundedRect);
			btnAbout.Frame = new System.Drawing.RectangleF(20, 130, 280, 37);
			btnAbout.SetTitle("关于本软件", UIControlState.Normal);
			// Each tap creates and pushes a new AboutTextStyleView; NavigationController is read
			// at tap time, so this screen must be on a navigation stack by then.
			btnAbout.TouchUpInside += delegate {
				AboutTextStyleView textView = new AboutTextStyleView();
				textView.Title = "关于本软件";
				NavigationController.PushViewController(textView, true);
			};
			view.AddSubview(lblName);
			view.AddSubview(lblVersion);
			view.AddSubview(btnAbout);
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
