/*
 * The start: the host creates the AppDelegate, which shows the main menu, then asks the server for
 * the interface addresses (INTERFACE_URL), reports the start (APP_STARTUP, with the new-version
 * prompt) and the user's province (USER_BELONG_TO); APP_EXIT is sent when the app ends.
 */
using System;
using System.Collections.Generic;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.iApp.welmedor.ViewDefine;

namespace Application
{
	public class Application
	{
		static void Main(string[] args)
		{
			// "AppDelegate" matches the Register name below, so UIKit creates that class as the
			// application delegate; the null argument keeps the default application class.
			UIApplication.Main(args, null, "AppDelegate");
		}
	}

	[Register("AppDelegate")]
	public class AppDelegate : UIApplicationDelegate
	{
		/// <summary>
		/// Held in fields so the window and its navigation stack stay referenced for the life of
		/// the app.
		/// </summary>
		private UIWindow window;
		private UINavigationController navigationController;

		public override bool FinishedLaunching(UIApplication app, NSDictionary options)
		{
			window = new UIWindow(UIScreen.MainScreen.Bounds);
			navigationController = new UINavigationController(new MainMenuView());
			window.RootViewController = navigationController;
			// Makes the delegate available to other code through ClientSetting.
			ClientSetting.Instance.MainAppDelegate = this;
			// 客户端设置文件在首次保存设置后才有
			if (System.IO.File.Exists(Bravilin.iPhoneUtil.IPhoneUtility.DocumentPath("setting.xml")))
				ClientSetting.Instance.LoadFromFile();
			// 首次启动时还没有用户状态文件
			if (System.IO.File.Exists(Bravilin.iPhoneUtil.IPhoneUtility.DocumentPath("userstatus.xml")))
				UserStatus.Instance.LoadFromFile();
			// The window is shown before the startup requests, so the menu appears first.
			window.MakeKeyAndVisible();
			// 服务器不可用时不再发送其余的启动请求
			if (GetInterfaceUrl())
			{
				// These two requests run only when GetInterfaceUrl got an answer from the server.
				CheckNewVersion();
				ReportUserBelongTo();
			}
			return true;
		}

		public override void WillTerminate(UIApplication application)
		{
			// Reports the exit with the same device identifier as the startup requests; the answer
			// is ignored.
			HTMSAppExitReq request = new HTMSAppExitReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.AppExit;
			request.DeviceID = UIDevice.CurrentDevice.UniqueIdentifier;
			new BusinessPacketBase().SendRequest(request);
		}

		/// <summary>
		/// 取当前使用的客户端接口地址及数据更新FTP地址；服务器无应答时返回 false
		/// </summary>
		private bool GetInterfaceUrl()
		{
			HTMSIntefaceUrlReq request = new HTMSIntefaceUrlReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.InterfaceUrl;
			request.DeviceID = UIDevice.CurrentDevice.UniqueIdentifier;
			request.AppName = ClientSetting.Instance.ApplicationName;
			request.AppVersion = ClientSetting.Instance.ClientVersion;
			request.DevicePlatform = "iPhone OS";
			request.DevicePlatformVersion = UIDevice.CurrentDevice.SystemVersion;
			HTMSInterfaceUrlResp response = new BusinessPacketBase().SendRequest(request) as HTMSInterfaceUrlResp;
			// No answer at all means the server is unreachable, so the method returns false.
			if (response == null)
				return false;
			// An answer that carries an error code keeps the old addresses but still returns true,
			// so the remaining startup requests are still sent.
			if (response.ErrorCode == HTMErrorCode.Success)
			{
				ClientSetting.Instance.InterfaceUrl = response.InterfaceUrlMain;
				ClientSetting.Instance.InterfaceUrlSpare = response.InterfaceUrlSpare;
				ClientSetting.Instance.DataUpdateFTPUrl = response.UpdateFTPUrl;
				// Stored as 14 digits of local time, from year down to second.
				ClientSetting.Instance.LastUpdateInterfaceUrlTime = DateTime.Now.ToString("yyyyMMddHHmmss");
			}
			return true;
		}

		/// <summary>
		/// 报告客户端启动；服务器端有新版本时提示到应用商店更新
		/// </summary>
		private void CheckNewVersion()
		{
			HTMSAppStartupReq request = new HTMSAppStartupReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.AppStartup;
			request.DeviceID = UIDevice.CurrentDevice.UniqueIdentifier;
			request.AppVersion = ClientSetting.Instance.ClientVersion;
			request.DevicePlatform = "iPhone OS";
			request.DevicePlatformVersion = UIDevice.CurrentDevice.SystemVersion;
			request.DeviceBrand = "Apple";
			request.DeviceModel = UIDevice.CurrentDevice.Model;
			HTMSAppStartupResp response = new BusinessPacketBase().SendRequest(request) as HTMSAppStartupResp;
			// A missing answer, an error code or HasUpdate being false all count as no new
			// version, and that result also overwrites HasNewVersion.
			bool hasNewVersion = response != null && response.ErrorCode == HTMErrorCode.Success && response.HasUpdate;
			ClientSetting.Instance.HasNewVersion = hasNewVersion;
			if (!hasNewVersion)
				return;
			// The cancel button "以后再说" has index 0 and "立即更新" has index 1.
			UIAlertView alert = new UIAlertView("版本更新", "发现新版本" + response.CurrentVersion + "，是否现在更新？", null, "以后再说", "立即更新");
			alert.Clicked += delegate(object sender, UIButtonEventArgs e) {
				if (e.ButtonIndex == 1)
					UIApplication.SharedApplication.OpenUrl(new NSUrl(ClientSetting.ClientAppStoreUrl));
			};
			alert.Show();
		}

		/// <summary>
		/// 报告用户归属省份
		/// </summary>
		private void ReportUserBelongTo()
		{
			HTMSUserBelongToReq request = new HTMSUserBelongToReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserBelongTo;
			request.DeviceID = UIDevice.CurrentDevice.UniqueIdentifier;
			// The province comes from the user status loaded at start; the answer is ignored.
			request.Province = UserStatus.Instance.ProvinceCode;
			new BusinessPacketBase().SendRequest(request);
		}
	}

	/// <summary>
	/// 主菜单：业务定义列表中的各项
	/// </summary>
	public class MainMenuView : UITableViewController
	{
		public MainMenuView()
		{
			Title = "HTCC";
			// The source holds this controller so that a row selection can reach its
			// NavigationController.
			TableView.Source = new MainMenuSource(this);
		}

		private class MainMenuSource : UITableViewSource
		{
			private MainMenuView _controller;

			public MainMenuSource(MainMenuView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				// The first access to MyDefine loads business_list.xml, so the number of rows
				// follows that file.
				return MyDefine.Instance.BusinessDefine.ItemCount;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Default, "menu");
				cell.TextLabel.Text = MyDefine.Instance.BusinessDefine[indexPath.Row].BusinessName;
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				BusinessViewDefineItem item = MyDefine.Instance.BusinessDefine[indexPath.Row];
				// The define item is passed on so that a sub-menu or business detail screen
				// receives its data.
				ViewHelper.NavigateTo(_controller.NavigationController, item.ViewName, item.BusinessName, item);
			}
		}
	}
}
