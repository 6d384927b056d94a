/*
 * Replacement for the maker's Bravilin.iApp.Common.SBTAlertView: an alert with a progress value
 * (shown in its message by the host console).
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace Bravilin.iApp.Common
{
	public class SBTAlertView : UIAlertView
	{
		public SBTAlertView(string title, string message, string cancelButtonTitle)
			: base(title, message, null, cancelButtonTitle)
		{
		}

		/// <summary>Progress from 0 to 1.</summary>
		public float Progress { get; set; }
	}
}
