/*
 * Declares the controller registered as "SuggestSubmitView", with outlets for a multi-line
 * suggestion text view, an input-count label and a contact text field. Its handlers have the
 * shapes of begin and end editing events for both inputs, a bar button click, a return event and
 * alert button taps. A private nested PendingSubmit class has an internal Execute method.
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
	/// Registered as "SuggestSubmitView" for creation from the interface file.
	/// </summary>
	[Register("SuggestSubmitView")]
    public class SuggestSubmitView : UIViewController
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
		/// The signature fits EventHandler, matching UITextView's Ended event.
		/// </summary>
		private void HandleMemSuggestEnded(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The counterpart of the Ended handler, shaped for UITextView's Started event.
		/// </summary>
		private void HandleMemSuggestStarted(object sender, EventArgs e)
		{
		}
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// UIButtonEventArgs carries the index of the tapped alert button in ButtonIndex.
		/// </summary>
		private void HandleAlertClicked(object sender, UIButtonEventArgs e)
		{
		}
		private void HandleEdtContactStarted(object sender, EventArgs e)
		{
		}
		private void HandleEdtContactEnded(object sender, EventArgs e)
		{
		}
		private void HandleEdtContactReturn(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Being static, this handler cannot reach the outlets or any other instance state.
		/// </summary>
		private static void HandleAlertDismissed(object sender, EventArgs e)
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
		/// The suggestion text view, bound by the name "memSuggest".
		/// </summary>
		[Connect("memSuggest")]
		private UITextView memSuggest {
			get {
				return ((UITextView)(this.GetNativeField("memSuggest")));
			}
			set {
				this.SetNativeField("memSuggest", value);
			}
		}
		/// <summary>
		/// A UILabel outlet bound by the name "lblInputCount".
		/// </summary>
		[Connect("lblInputCount")]
		private UILabel lblInputCount {
			get {
				return ((UILabel)(this.GetNativeField("lblInputCount")));
			}
			set {
				this.SetNativeField("lblInputCount", value);
			}
		}
		/// <summary>
		/// A single-line UITextField outlet bound by the name "edtContact".
		/// </summary>
		[Connect("edtContact")]
		private UITextField edtContact {
			get {
				return ((UITextField)(this.GetNativeField("edtContact")));
			}
			set {
				this.SetNativeField("edtContact", value);
			}
		}
		#endregion
		#region Define
		/// <summary>
		/// Sealed and private, so it can be created only inside SuggestSubmitView and cannot be
		/// subclassed.
		/// </summary>
		private sealed class PendingSubmit
		{
			public PendingSubmit()
			{
			}
			/// <summary>
			/// Internal, so only code in the same assembly can call it.
			/// </summary>
			internal void Execute()
			{
			}
		}
		#endregion
	}
}
