/*
 * The controller registered as "DataUpdateView": asks the server for the updatable data modules
 * (BusinessUpdate), lists them and downloads them all on "更新" (UpdateModuleFile).
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.DataUpdate;

namespace Application
{
	/// <summary>
	/// Registered as "DataUpdateView", so it can be created from that name.
	/// </summary>
	[Register("DataUpdateView")]
	public class DataUpdateView : UIViewController
	{
		/// <summary>
		/// The table fills the screen. Its Source is set only when the server reports new data;
		/// otherwise it shows no rows.
		/// </summary>
		private UITableView _tableView;

		public DataUpdateView()
		{
			Initialize();
		}

		#region Method
		/// <summary>
		/// 模块列表及更新按钮
		/// </summary>
		private void Initialize()
		{
			_tableView = new UITableView(UIScreen.MainScreen.Bounds);
			// The update button is created in the constructor, so it is on the navigation bar
			// before the module list has loaded.
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("更新", UIBarButtonItemStyle.Done, HandleNavigationItemRightBarButtonItemhandleClicked);
		}

		/// <summary>
		/// 从服务器端获取可更新模块列表
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(_tableView);
			// Fills BusinessUpdate.Instance.UpdateFileList, which the next lines check. A null
			// list is reported as a network failure.
			BusinessUpdate.Instance.GetUpdateModuleFromServer();
			if (!ViewHelper.CheckResponse(BusinessUpdate.Instance.UpdateFileList))
				return;
			// When nothing is new, the table keeps no source and the user gets an alert.
			if (!BusinessUpdate.Instance.HasNewData)
			{
				ViewHelper.ShowMessage("当前数据已是最新，没有需要更新的数据");
				return;
			}
			_tableView.Source = new UpdateModuleSource();
		}

		/// <summary>
		/// 下载全部可更新模块
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			// Guards a tap after ViewDidLoad returned early, either because the list failed to
			// load or because nothing was new.
			if (BusinessUpdate.Instance.UpdateFileList == null || !BusinessUpdate.Instance.HasNewData)
			{
				ViewHelper.ShowMessage("没有需要更新的数据");
				return;
			}
			// Selects every module by index. For example, a ModuleCount of 3 gives {0, 1, 2},
			// which is passed to UpdateModuleFile together with this controller.
			int[] selectModuleIndex = new int[BusinessUpdate.Instance.UpdateFileList.ModuleCount];
			for (int i = 0; i < selectModuleIndex.Length; i++)
				selectModuleIndex[i] = i;
			new UpdateModuleFile().UpdateModule(selectModuleIndex, this);
		}
		#endregion
		#region Define
		/// <summary>
		/// Reads the shared BusinessUpdate list on every call, so the rows follow whatever that
		/// list holds at the time.
		/// </summary>
		private class UpdateModuleSource : UITableViewSource
		{
			public override int RowsInSection(UITableView tableView, int section)
			{
				// When the list is null, the table has 0 rows.
				return BusinessUpdate.Instance.UpdateFileList == null ? 0 : BusinessUpdate.Instance.UpdateFileList.ModuleCount;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				// The row number is used directly as the index into UpdateModuleList, and that
				// element is read as an HTMSUpdateModule.
				HTMSUpdateModule module = (HTMSUpdateModule)BusinessUpdate.Instance.UpdateFileList.UpdateModuleList[indexPath.Row];
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Subtitle, "module");
				cell.TextLabel.Text = module.ModuleName;
				// For example, 3 files of 1024 bytes show as "3个文件，1024字节".
				cell.DetailTextLabel.Text = module.FileCount + "个文件，" + module.UpdateSize + "字节";
				return cell;
			}
		}
		#endregion
		#region Outlet
		/// <summary>
		/// The root view, bound to the native field "view".
		/// </summary>
		[Connect("view")]
		private UIView view {
			// The outlet goes through the native field, not through a managed backing field.
			get {
				return ((UIView)(this.GetNativeField("view")));
			}
			set {
				this.SetNativeField("view", value);
			}
		}
		#endregion
	}
}
