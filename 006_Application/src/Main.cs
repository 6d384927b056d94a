/*
 * The start: the host creates the AppDelegate, which shows the main menu.
 */
using System.Collections.Generic;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.iApp.welmedor.ViewDefine;

namespace Application
{
	public class Application
	{
		static void Main(string[] args)
		{
			UIApplication.Main(args, null, "AppDelegate");
		}
	}

	[Register("AppDelegate")]
	public class AppDelegate : UIApplicationDelegate
	{
		private UIWindow window;
		private UINavigationController navigationController;

		public override bool FinishedLaunching(UIApplication app, NSDictionary options)
		{
			window = new UIWindow(UIScreen.MainScreen.Bounds);
			navigationController = new UINavigationController(new MainMenuView());
			window.RootViewController = navigationController;
			ClientSetting.Instance.MainAppDelegate = this;
			// 客户端设置文件在首次保存设置后才有
			if (System.IO.File.Exists(Bravilin.iPhoneUtil.IPhoneUtility.DocumentPath("setting.xml")))
				ClientSetting.Instance.LoadFromFile();
			// 首次启动时还没有用户状态文件
			if (System.IO.File.Exists(Bravilin.iPhoneUtil.IPhoneUtility.DocumentPath("userstatus.xml")))
				UserStatus.Instance.LoadFromFile();
			window.MakeKeyAndVisible();
			return true;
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
			TableView.Source = new MainMenuSource();
		}

		private class MainMenuSource : UITableViewSource
		{
			public override int RowsInSection(UITableView tableView, int section)
			{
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
				ViewHelper.NavigateTo(HostConsole.TopController.NavigationController, item.ViewName, item.BusinessName, item);
			}
		}
	}
}
