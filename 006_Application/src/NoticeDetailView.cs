/*
 * Declares the controller registered as "NoticeDetailView", with outlets for a title label, a
 * detail text view and a scroll view. Callers can assign a write-only NoticeId string, and a
 * handler shaped for scroll events is declared alongside ShowNoticeDetail and the lifecycle
 * overrides.
 */
using System;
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
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("NoticeDetailView")]
	public class NoticeDetailView : UIViewController
	{
		#region Method
		private void Initialize()
		{
		}
		
		/// <summary>
		/// Write-only notice identifier string; this property offers no getter.
		/// </summary>
		public string NoticeId {
			set {
			}
		}
		
		public override void ViewDidLoad()
		{
		}
			
		private void ShowNoticeDetail()
		{
		}
		
		/// <summary>
		/// Runs after each appearance, which is later than ViewDidLoad and may happen more than
		/// once.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIScrollView's Scrolled event.
		/// </summary>
		private void HandleScrollViewScrolled(object sender, EventArgs e)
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
		/// The label outlet; the cast throws if the interface file connects anything but a UILabel.
		/// </summary>
		[Connect("lblTitle")]
		private UILabel lblTitle {
			get {
				return ((UILabel)(this.GetNativeField("lblTitle")));
			}
			set {
				this.SetNativeField("lblTitle", value);
			}
		}
		/// <summary>
		/// A UITextView outlet bound by the name "memDetail".
		/// </summary>
		[Connect("memDetail")]
		private UITextView memDetail {
			get {
				return ((UITextView)(this.GetNativeField("memDetail")));
			}
			set {
				this.SetNativeField("memDetail", value);
			}
		}
		/// <summary>
		/// The scroll view outlet named "scrollView".
		/// </summary>
		[Connect("scrollView")]
		private UIScrollView scrollView {
			get {
				return ((UIScrollView)(this.GetNativeField("scrollView")));
			}
			set {
				this.SetNativeField("scrollView", value);
			}
		}
		#endregion
	}
}
