/*
 * Declares the controller registered as "NoticeListView", with a root view and a table as outlets.
 * It also has a static UpdateNotice that can be called without any instance of the view.
 */
using System.IO;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness.Notice;
using Bravilin.iApp.welmedor.GUI.TVMenu;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.Common;
using Bravilin.iPhoneUtil;

namespace Application
{
	/// <summary>
	/// Registered as "NoticeListView" for creation from the interface file.
	/// </summary>
	[Register("NoticeListView")]
    public class NoticeListView : UIViewController
    {
		// 最新公告、优惠活动列表文件（服务器取回后保存在文档目录，没有时用随应用发布的）
		private const string NOTICE_MENU_FILE = "notice_list.xml";
		private const string PROMOTION_MENU_FILE = "promotion_list.xml";

		private TVMenuDefine _noticeMenu = new TVMenuDefine();
		private TVMenuDefine _promotionMenu = new TVMenuDefine();

		public NoticeListView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new NoticeListSource(this);
		}
		
		/// <summary>
		/// Called before each appearance, so it runs again every time the screen comes back into
		/// view.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			UpdateNotice();
			LoadMenu(_noticeMenu, NOTICE_MENU_FILE);
			LoadMenu(_promotionMenu, PROMOTION_MENU_FILE);
			tableView.ReloadData();
		}
		
		private static void LoadMenu(TVMenuDefine menu, string sMenuFile)
		{
			string sFileName = IPhoneUtility.DocumentPath(sMenuFile);
			if (!File.Exists(sFileName))
				sFileName = FileHelper.GetFullPath("config/newestnotice/" + sMenuFile);
			menu.LoadFromConfigFile(sFileName);
		}
		
		/// <summary>
		/// Because it is static, it cannot reach the outlets or any other instance state of a
		/// NoticeListView. It fetches the notice and promotion lists from the server and saves
		/// them to the menu files; when the server does not answer the saved lists stay.
		/// </summary>
		public static void UpdateNotice()
		{
			HTMSNoticeAndPromotionReq request = new HTMSNoticeAndPromotionReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.NoticeAndPromotionList;
			HTMSNoticeAndPromotionResp response = new BusinessPacketBase().SendRequest(request) as HTMSNoticeAndPromotionResp;
			if (response == null || response.ErrorCode != HTMErrorCode.Success)
				return;
			response.SaveNoticeListToTVMenu(IPhoneUtility.DocumentPath(NOTICE_MENU_FILE));
			response.SavePromotionListToTVMenu(IPhoneUtility.DocumentPath(PROMOTION_MENU_FILE));
		}
		#endregion
		#region Define
		/// <summary>
		/// 第 0 组为最新公告，第 1 组为优惠活动
		/// </summary>
		private class NoticeListSource : UITableViewSource
		{
			private NoticeListView _controller;

			public NoticeListSource(NoticeListView controller)
			{
				_controller = controller;
			}

			private TVMenuDefine Menu(int section)
			{
				return section == 0 ? _controller._noticeMenu : _controller._promotionMenu;
			}

			public override int NumberOfSections(UITableView tableView)
			{
				return 2;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				return section == 0 ? "最新公告" : "优惠活动";
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return Menu(section).Count;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				TVMenuItem item = Menu(indexPath.Section)[indexPath.Row];
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Subtitle, "notice");
				cell.TextLabel.Text = item.Title;
				cell.DetailTextLabel.Text = item.Desc;
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				TVMenuItem item = Menu(indexPath.Section)[indexPath.Row];
				NoticeDetailView detailView = new NoticeDetailView();
				detailView.IsPromotion = indexPath.Section == 1;
				detailView.NoticeId = item.ActionParameter;
				detailView.Title = item.Title;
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
		/// The table outlet is bound by the name "tableView" through the native field accessors.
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
