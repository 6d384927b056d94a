/*
 * Declares the controller registered as "AskBarListView", with a root view and a table as outlets.
 * Callers can assign a write-only ShowOnlineAgent flag, and a handler with the EventHandler
 * signature is declared beside ViewDidLoad.
 */
using System;
using System.IO;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered as "AskBarListView" for creation from the interface file.
	/// </summary>
	[Register("AskBarListView")]
    public class AskBarListView : UIViewController
    {
		// 问吧问题详情所在目录（每个问题一个文件，文件名为问题编号）
		private const string ASKBAR_DETAIL_DIRECTORY = "config/customercare/askbar/detail/";

		private bool _showOnlineAgent = true;
		private string[] _questionIds = new string[0];

		public AskBarListView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			TableView = new UITableView(UIScreen.MainScreen.Bounds);
		}


		/// <summary>
		/// Write-only bool; this property has no getter. True (the default) shows the online
		/// customer service button.
		/// </summary>
		public bool ShowOnlineAgent
		{
			set
			{
				_showOnlineAgent = value;
			}
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(TableView);
			string sDirectory = Bravilin.iApp.Common.FileHelper.GetFullPath(ASKBAR_DETAIL_DIRECTORY);
			if (Directory.Exists(sDirectory))
			{
				string[] files = Directory.GetFiles(sDirectory, "*.xml");
				Array.Sort(files, StringComparer.Ordinal);
				_questionIds = new string[files.Length];
				for (int i = 0; i < files.Length; i++)
					_questionIds[i] = Path.GetFileNameWithoutExtension(files[i]);
			}
			TableView.Source = new AskBarListSource(this);
			if (_showOnlineAgent)
				NavigationItem.RightBarButtonItem = new UIBarButtonItem("在线客服", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			CustomOnlineServiceView serviceView = new CustomOnlineServiceView();
			serviceView.Title = "在线客服";
			NavigationController.PushViewController(serviceView, true);
		}
		#endregion
		#region Define
		private class AskBarListSource : UITableViewSource
		{
			private AskBarListView _controller;

			public AskBarListSource(AskBarListView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._questionIds.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Default, "askbar");
				cell.TextLabel.Text = new AskBarQADetail(_controller._questionIds[indexPath.Row]).QAQuestion;
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				AskBarDetialView detailView = new AskBarDetialView();
				detailView.Title = "问吧";
				detailView.QuestionID = _controller._questionIds[indexPath.Row];
				_controller.NavigationController.PushViewController(detailView, true);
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
		/// <summary>
		/// Unlike the other files, this outlet is named "TableView" with a capital T. The Connect
		/// string is matched against the interface file exactly, case included.
		/// </summary>
		[Connect("TableView")]
		private UITableView TableView {
			get {
				return ((UITableView)(this.GetNativeField("TableView")));
			}
			set {
				this.SetNativeField("TableView", value);
			}
		}
		#endregion
	}
}
