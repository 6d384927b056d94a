/*
 * Declares the controller registered as "MyFavorplayListView", whose only outlet is its root view,
 * with Initialize and ViewDidLoad declared.
 */
using System;
using System.IO;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.MobileBusiness.Favor;

namespace Application
{
	/// <summary>
	/// Register exposes the class to Objective-C under this name.
	/// </summary>
	[Register("MyFavorplayListView")]
	public class MyFavorplayListView : UIViewController
	{
		// 随心玩详情所在目录（每项一个文件，文件名为其编号）
		private const string FAVORPLAY_DETAIL_DIRECTORY = "config/favorplay/detail/";

		private UITableView _tableView;
		private FavorPlayDetail[] _favorList = new FavorPlayDetail[0];

		public MyFavorplayListView()
		{
			Initialize();
		}

		#region Method
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void Initialize()
		{
			_tableView = new UITableView(UIScreen.MainScreen.Bounds);
		}
		
		/// <summary>
		/// Overrides the view did load: the entries are read from their detail files.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(_tableView);
			string sDirectory = Bravilin.iApp.Common.FileHelper.GetFullPath(FAVORPLAY_DETAIL_DIRECTORY);
			if (Directory.Exists(sDirectory))
			{
				string[] files = Directory.GetFiles(sDirectory, "*.xml");
				Array.Sort(files, StringComparer.Ordinal);
				_favorList = new FavorPlayDetail[files.Length];
				for (int i = 0; i < files.Length; i++)
					_favorList[i] = new FavorPlayDetail(Path.GetFileNameWithoutExtension(files[i]));
			}
			_tableView.Source = new FavorplayListSource(this);
		}
		#endregion
		#region Define
		private class FavorplayListSource : UITableViewSource
		{
			private MyFavorplayListView _controller;

			public FavorplayListSource(MyFavorplayListView controller)
			{
				_controller = controller;
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				return _controller._favorList.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				FavorPlayDetail favor = _controller._favorList[indexPath.Row];
				UITableViewCell cell = new UITableViewCell(UITableViewCellStyle.Subtitle, "favorplay");
				cell.TextLabel.Text = favor.FavorName;
				cell.DetailTextLabel.Text = favor.FavorDetail;
				return cell;
			}

			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				FavorPlayDetail favor = _controller._favorList[indexPath.Row];
				new UIAlertView(favor.FavorName, favor.FavorDetail, null, "确定").Show();
			}
		}
		#endregion
		#region Outlet
		/// <summary>
		/// The root view, bound to the native field "view".
		/// </summary>
		[Connect("view")]
		private UIView view {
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
