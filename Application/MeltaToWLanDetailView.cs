/*
 * Declares the controller registered as "MeltaToWLanDetailView", with a root view and a table as
 * outlets. Callers can assign a write-only hotspot icon image and a write-only WLanHot record. It
 * also has two write-only SizeF properties, a handler with the EventHandler signature, and the
 * load and did-appear overrides.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered as "MeltaToWLanDetailView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToWLanDetailView")]
	public class MeltaToWLanDetailView : UIViewController
	{
		private WLanHot _hot;
		private UIImageView _imageHot = new UIImageView();

		public MeltaToWLanDetailView()
		{
			Initialize();
		}

		#region Define
		/// <summary>
		/// 热点信息；点地址在地图上显示热点
		/// </summary>
		private class MeltaToWLanDetailViewDataSource : UITableViewSource
		{
			private static readonly string[] TITLES = { "名称", "类型", "城市", "地址", "覆盖区域" };
			private MeltaToWLanDetailView _controller;

			public MeltaToWLanDetailViewDataSource(MeltaToWLanDetailView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return TITLES.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				WLanHot hot = _controller._hot;
				string[] values = { hot.HotName, hot.HotType, hot.City, hot.HotAddress, hot.WlanArea };
				UITableViewCell cell = tableView.DequeueReusableCell("HotDetailCell") ?? new UITableViewCell(UITableViewCellStyle.Value1, "HotDetailCell");
				cell.TextLabel.Text = TITLES[indexPath.Row];
				cell.DetailTextLabel.Text = values[indexPath.Row];
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				tableView.DeselectRow(indexPath, true);
				if (indexPath.Row == 3)
					_controller.HandleNavigationItemRightBarButtonItemhandleClicked(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Method
		private void Initialize()
		{
			_imageHot.Frame = new RectangleF(10, 10, 57, 57);
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		/// <summary>
		/// Write-only UIImage; this property has no getter.
		/// </summary>
		public UIImage ImageHotIcon
		{
			set
			{
				_imageHot.Image = value;
			}
		}
		/// <summary>
		/// Write-only: takes a WLanHot, but this property has no getter.
		/// </summary>
		public WLanHot HotInfo
		{
			set
			{
				_hot = value;
			}
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(_imageHot);
			View.AddSubview(tableView);
			tableView.Source = new MeltaToWLanDetailViewDataSource(this);
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("地图", UIBarButtonItemStyle.Bordered, HandleNavigationItemRightBarButtonItemhandleClicked);
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			// 在地图上显示热点
			MeltaToWlanView mapView = new MeltaToWlanView();
			mapView.SelectHot = _hot;
			mapView.DetailMode = true;
			mapView.Title = _hot.HotName;
			NavigationController.PushViewController(mapView, true);
		}
		/// <summary>
		/// Write-only SizeF, holding a width and a height as floats.
		/// </summary>
		public SizeF AddressCellHeight {
			set {
			}
		}
		/// <summary>
		/// Write-only SizeF, with no getter.
		/// </summary>
		public SizeF DetailCellHeight {
			set {
			}
		}
		#endregion

		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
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
