/*
 * Declares the controller registered as "FriendRecommendView", with outlets for a table, a search
 * bar and a search display controller. It has a handler for search text changes and one shaped for
 * a bar button click.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Bravilin.Net;
using SeltaRio;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.ViewDefine.DataRoleCheck;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("FriendRecommendView")]
    public class FriendRecommendView : UIViewController
    {
		private const string RECOMMEND_TEXT = "我在用手机客户服务软件，查话费、办业务都很方便，推荐你也试试：";

		// 好友号码
		private string _friendMsisdn = "";

		public FriendRecommendView()
		{
			Initialize();
		}

		#region Method
		private void Initialize()
		{
			searchBar = new UISearchBar(new System.Drawing.RectangleF(0, 0, 320, 44));
			searchBar.Placeholder = "好友手机号码";
			tableView = new UITableView(new System.Drawing.RectangleF(0, 44, 320, 436));
			searchDisplayController = new UISearchDisplayController(searchBar, this);
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(searchBar);
			View.AddSubview(tableView);
			searchBar.TextChanged += HandleSearchBarhandleTextChanged;
			tableView.Source = new FriendRecommendSource(this);
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("发送", UIBarButtonItemStyle.Done, HandleNavigationItemRightBarButtonItemhandleClicked);
		}

		#endregion
		#region Event Handler
		/// <summary>
		/// UISearchBarTextChangedEventArgs carries the new text in SearchText: the friend's
		/// number.
		/// </summary>
		private void HandleSearchBarhandleTextChanged(object sender, UISearchBarTextChangedEventArgs e)
		{
			_friendMsisdn = e.SearchText == null ? "" : e.SearchText.Trim();
			tableView.ReloadData();
		}
		/// <summary>
		/// The signature fits EventHandler, matching UIBarButtonItem's Clicked event. Opens the
		/// SMS composer for the friend's number with the recommendation.
		/// </summary>
		private void HandleNavigationItemRightBarButtonItemhandleClicked(object sender, EventArgs e)
		{
			searchBar.ResignFirstResponder();
			if (_friendMsisdn.Length == 0)
			{
				ViewHelper.ShowMessage("请输入好友的手机号码");
				return;
			}
			if (!new DataDefineRoleSelmelinMsisdn().IsValid(_friendMsisdn))
			{
				ViewHelper.ShowMessage("请输入正确的手机号码");
				return;
			}
			UIApplication.SharedApplication.OpenUrl(new NSUrl("sms:" + _friendMsisdn + "?body=" + Uri.EscapeDataString(RECOMMEND_TEXT + ClientSetting.ClientAppStoreUrl)));
		}
		#endregion
		#region Define
		/// <summary>
		/// 第 0 行为推荐内容，第 1 行为好友号码
		/// </summary>
		private class FriendRecommendSource : UITableViewSource
		{
			private FriendRecommendView _controller;

			public FriendRecommendSource(FriendRecommendView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return 2;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Value1, "recommend");
				if (indexPath.Row == 0)
				{
					cell.TextLabel.Text = "推荐内容";
					cell.DetailTextLabel.Text = RECOMMEND_TEXT + ClientSetting.ClientAppStoreUrl;
				}
				else
				{
					cell.TextLabel.Text = "好友号码";
					cell.DetailTextLabel.Text = _controller._friendMsisdn;
				}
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
		/// <summary>
		/// The search bar outlet, read and written through the native field "searchBar".
		/// </summary>
		[Connect("searchBar")]
		private UISearchBar searchBar {
			get {
				return ((UISearchBar)(this.GetNativeField("searchBar")));
			}
			set {
				this.SetNativeField("searchBar", value);
			}
		}
		/// <summary>
		/// The search display controller is bound as an outlet like the views.
		/// </summary>
		[Connect("searchDisplayController")]
		private UISearchDisplayController searchDisplayController {
			get {
				return ((UISearchDisplayController)(this.GetNativeField("searchDisplayController")));
			}
			set {
				this.SetNativeField("searchDisplayController", value);
			}
		}
		#endregion
	}
}
