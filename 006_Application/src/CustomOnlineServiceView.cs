/*
 * Declares the controller registered as "CustomOnlineServiceView", with a root view and a
 * multi-line question text view as outlets. Its handlers have the shapes of the text view's begin
 * and end editing events and of a bar button click.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("CustomOnlineServiceView")]
    public class CustomOnlineServiceView : UIViewController
    {
		#region Method
		private void Initialize()
		{
		}
		public override void ViewDidLoad()
		{
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The signature fits UITextView's Started event, raised when editing begins.
		/// </summary>
		private void HandleMemQuestionStarted(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The signature fits UITextView's Ended event, raised when editing ends.
		/// </summary>
		private void HandleMemQuestionEnded(object sender, EventArgs e)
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
		/// A UITextView outlet bound by the name "memQuestion"; the cast throws if the field holds
		/// another type.
		/// </summary>
		[Connect("memQuestion")]
		private UITextView memQuestion {
			get {
				return ((UITextView)(this.GetNativeField("memQuestion")));
			}
			set {
				this.SetNativeField("memQuestion", value);
			}
		}
		#endregion
	}
}
