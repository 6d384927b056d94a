/*
 * Declares the controller registered as "AboutTextStyleView", with a root view and a table as
 * outlets. A private nested UITableViewSource takes the controller in its constructor.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;

namespace Application
{
	/// <summary>
	/// Registered as "AboutTextStyleView" for creation from the interface file.
	/// </summary>
	[Register("AboutTextStyleView")]
    public class AboutTextStyleView : UIViewController
    {
		#region Define
		/// <summary>
		/// Private and nested, so only this controller can create it.
		/// </summary>
		private class AboutTextStyleViewDataSource : UITableViewSource
		{
			private AboutTextStyleView _controller;

			public AboutTextStyleViewDataSource(AboutTextStyleView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._aboutLines.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Default, "about");
				cell.TextLabel.Text = _controller._aboutLines[indexPath.Row];
				cell.TextLabel.Lines = 0;
				return cell;
			}
		}
		#endregion
		// 关于说明（随应用发布的文本文件，每行一段）
		private const string ABOUT_FILE = "config/about.txt";

		private string[] _aboutLines = new string[0];

		public AboutTextStyleView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds);
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			string sFileName = Bravilin.iApp.Common.FileHelper.GetFullPath(ABOUT_FILE);
			if (System.IO.File.Exists(sFileName))
				_aboutLines = System.IO.File.ReadAllLines(sFileName);
			tableView.Source = new AboutTextStyleViewDataSource(this);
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
		/// The table outlet, bound by the name "tableView".
		/// </summary>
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
