/*
 * Declares the controller registered as "AskBarDetialView", with a root view and a table as
 * outlets. Callers can assign several write-only values: a question ID string, a UITextView, an
 * AskBarQADetail and a SizeF.
 */
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("AskBarDetialView")]
    public class AskBarDetialView : UIViewController
    {
		#region Method
		private void Initialize()
		{
		}

		/// <summary>
		/// Write-only question ID string; this property has no getter.
		/// </summary>
		public string QuestionID
		{
			set
			{
			}
		}
		
		/// <summary>
		/// A public, write-only UITextView property with no Connect attribute, so it is not bound
		/// from the interface file.
		/// </summary>
		public UITextView memDetail
		{
			set
			{
			}
		}
		
		/// <summary>
		/// Write-only: takes an AskBarQADetail, but this property has no getter.
		/// </summary>
		public AskBarQADetail QaDetail
		{
			set
			{
			}
		}
		
		public override void ViewDidLoad()
		{
		}
		
		/// <summary>
		/// Write-only SizeF, holding a width and a height as floats.
		/// </summary>
		public SizeF DetailSize
		{
			set
			{
			}
		}
		
		/// <summary>
		/// Runs before every appearance of the screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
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
