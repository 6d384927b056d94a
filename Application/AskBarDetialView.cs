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
		private AskBarQADetail _qaDetail;
		private UITextView _memDetail;
		private SizeF _detailSize = new SizeF(300, 200);

		public AskBarDetialView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}

		/// <summary>
		/// Write-only question ID string; this property has no getter. The question and its
		/// answer are loaded from the bundled detail file.
		/// </summary>
		public string QuestionID
		{
			set
			{
				_qaDetail = new AskBarQADetail(value);
			}
		}
		
		/// <summary>
		/// A public, write-only UITextView property with no Connect attribute, so it is not bound
		/// from the interface file. It shows the answer.
		/// </summary>
		public UITextView memDetail
		{
			set
			{
				_memDetail = value;
			}
		}
		
		/// <summary>
		/// Write-only: takes an AskBarQADetail, but this property has no getter.
		/// </summary>
		public AskBarQADetail QaDetail
		{
			set
			{
				_qaDetail = value;
			}
		}
		
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			if (_memDetail == null)
			{
				_memDetail = new UITextView(new RectangleF(new PointF(10, 0), _detailSize));
				_memDetail.Editable = false;
			}
			tableView.Source = new AskBarDetailSource(this);
		}
		
		/// <summary>
		/// Write-only SizeF, holding a width and a height as floats: the answer's size.
		/// </summary>
		public SizeF DetailSize
		{
			set
			{
				_detailSize = value;
			}
		}
		
		/// <summary>
		/// Runs before every appearance of the screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			_memDetail.Text = _qaDetail == null ? null : _qaDetail.QAAnswer;
			_memDetail.Frame = new RectangleF(_memDetail.Frame.Location, _detailSize);
			tableView.ReloadData();
		}
		#endregion
		#region Define
		/// <summary>
		/// 第 0 组为问题，第 1 组为解答
		/// </summary>
		private class AskBarDetailSource : UITableViewSource
		{
			private AskBarDetialView _controller;

			public AskBarDetailSource(AskBarDetialView controller)
			{
				_controller = controller;
			}

			public override int NumberOfSections(UITableView tableView)
			{
				return 2;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				return section == 0 ? "问题" : "解答";
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._qaDetail == null ? 0 : 1;
			}

			public override float GetHeightForRow(UITableView tableView, NSIndexPath indexPath)
			{
				return indexPath.Section == 0 ? 44 : _controller._detailSize.Height;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Default, "askbar");
				if (indexPath.Section == 0)
					cell.TextLabel.Text = _controller._qaDetail.QAQuestion;
				else
					cell.TextLabel.Text = _controller._memDetail.Text;
				return cell;
			}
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
