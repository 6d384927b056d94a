/*
 * Declares the controller registered as "BusinessSubMenuView", with a root view and a table as
 * outlets. Callers can assign a write-only BusinessViewDefineItem through SubMenuViewDefineItem;
 * its ViewDefineFile (a /Menu/Group/MenuItem file) gives the rows, and a tapped row opens the
 * item's ViewName through ViewHelper (its first ViewParam is the business code).
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;

namespace Application
{
	/// <summary>
	/// Registered as "BusinessSubMenuView" for creation from the interface file.
	/// </summary>
	[Register("BusinessSubMenuView")]
	public class BusinessSubMenuView : UIViewController
	{
		private BusinessSubViewDefineList _subViewDefineList = new BusinessSubViewDefineList();

		#region Define
		private class SubMenuDataSource : UITableViewSource
		{
			private BusinessSubMenuView _controller;

			public SubMenuDataSource(BusinessSubMenuView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._subViewDefineList.ItemCount;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				BusinessSubViewDefineItem item = _controller._subViewDefineList[indexPath.Row];
				UITableViewCell cell = tableView.DequeueReusableCell("SubMenuCell") ?? new UITableViewCell(UITableViewCellStyle.Subtitle, "SubMenuCell");
				cell.TextLabel.Text = item.Title;
				cell.DetailTextLabel.Text = item.Desc;
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				BusinessSubViewDefineItem subItem = _controller._subViewDefineList[indexPath.Row];
				BusinessViewDefineItem item = new BusinessViewDefineItem();
				item.BusinessCode = subItem.ViewParam.Length > 0 ? subItem.ViewParam[0] : "";
				item.BusinessName = subItem.Title;
				item.ViewName = subItem.ViewName;
				item.ViewDefineFile = subItem.ViewDefineFile;
				item.ViewParam = subItem.ViewParam;
				ViewHelper.NavigateTo(_controller.NavigationController, item.ViewName, item.BusinessName, item);
			}
		}
		#endregion
		#region Method
		public BusinessSubMenuView()
		{
			Initialize();
		}
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Plain);
		}
		/// <summary>
		/// Write-only: takes a BusinessViewDefineItem, but this property has no getter.
		/// </summary>
		public BusinessViewDefineItem SubMenuViewDefineItem {
			set {
				// 子菜单的菜单项来自其定义文件
				_subViewDefineList.LoadFromFile(value.ViewDefineFile);
			}
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(tableView);
			tableView.Source = new SubMenuDataSource(this);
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
