/*
 * Declares the controller registered as "ClientSettingView", with a root view and a table as
 * outlets. Callers can assign a write-only SettingChanged flag, and the class overrides load,
 * will-appear and will-disappear.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.Common;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("ClientSettingView")]
	public class ClientSettingView : UIViewController
	{
		private bool _settingChanged;

		public ClientSettingView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		
		/// <summary>
		/// Write-only bool; this property offers no getter for it. A changed setting is saved
		/// when the screen is left.
		/// </summary>
		public bool SettingChanged {
			set {
				_settingChanged = value;
			}
		}
		
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new ClientSettingSource(this);
		}
		
		/// <summary>
		/// Runs before every appearance, so it also runs on return from a pushed screen.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			tableView.ReloadData();
		}
		
		/// <summary>
		/// Runs before every departure from the screen.
		/// </summary>
		public override void ViewWillDisappear(bool animated)
		{
			base.ViewWillDisappear(animated);
			if (_settingChanged)
			{
				ClientSetting.Instance.SaveToFile();
				_settingChanged = false;
			}
		}
		#endregion
		#region Define
		/// <summary>
		/// 第 0 组为搜索范围，第 1 组为自动更新；点一行切换其开关
		/// </summary>
		private class ClientSettingSource : UITableViewSource
		{
			private static readonly string[][] SETTING_NAMES = {
				new string[] { "搜索业务详情", "搜索随心玩", "搜索套餐", "搜索短信指令" },
				new string[] { "自动更新业务", "自动更新用户信息" } };

			private ClientSettingView _controller;

			public ClientSettingSource(ClientSettingView controller)
			{
				_controller = controller;
			}

			private static bool GetValue(int section, int row)
			{
				ClientSetting setting = ClientSetting.Instance;
				if (section == 0)
				{
					switch (row)
					{
					case 0: return setting.SearchDetail;
					case 1: return setting.SearchFavorplay;
					case 2: return setting.SearchPacket;
					default: return setting.SearchSmsCommand;
					}
				}
				return row == 0 ? setting.AutoUpdateBusiness : setting.AutoUpdateUserInfo;
			}

			private static void SetValue(int section, int row, bool value)
			{
				ClientSetting setting = ClientSetting.Instance;
				if (section == 0)
				{
					switch (row)
					{
					case 0: setting.SearchDetail = value; break;
					case 1: setting.SearchFavorplay = value; break;
					case 2: setting.SearchPacket = value; break;
					default: setting.SearchSmsCommand = value; break;
					}
				}
				else if (row == 0)
					setting.AutoUpdateBusiness = value;
				else
					setting.AutoUpdateUserInfo = value;
			}

			public override int NumberOfSections(UITableView tableView)
			{
				return SETTING_NAMES.Length;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				return section == 0 ? "搜索范围" : "自动更新";
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return SETTING_NAMES[section].Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Value1, "setting");
				cell.TextLabel.Text = SETTING_NAMES[indexPath.Section][indexPath.Row];
				cell.DetailTextLabel.Text = GetValue(indexPath.Section, indexPath.Row) ? "开" : "关";
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				SetValue(indexPath.Section, indexPath.Row, !GetValue(indexPath.Section, indexPath.Row));
				_controller.SettingChanged = true;
				tableView.ReloadData();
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
