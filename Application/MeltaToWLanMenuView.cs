/*
 * Declares the controller registered as "MeltaToWLanMenuView", with a root view and a table as
 * outlets. A private nested UITableViewSource is built with the controller and overrides row
 * selection.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using PublicAnimation;
using MonoTouch.CoreGraphics;
using Bravilin.iApp.Common;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.NationProv.Province;
using Bravilin.iApp.welmedor.NationProv.City;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MeltaToWLanMenuView")]
    public class MeltaToWLanMenuView : UIViewController
    {
		// 随应用发布的WLAN热点列表文件
		private const string WLAN_LIST_FILE = "config/customercare/wlan/wlan_list.xml";

		/// <summary>
		/// The constructor only builds the table; the lists are loaded later, in ViewDidLoad.
		/// </summary>
		public MeltaToWLanMenuView()
		{
			Initialize();
		}

		#region Define
		/// <summary>
		/// 每个省份一组，行为该省的城市；最后一组为附近热点和热点搜索
		/// </summary>
		private class MeltaToWLanMenuViewDataSource : UITableViewSource
		{
			/// <summary>
			/// These are the rows of the last section, in this order; RowSelected tells them apart
			/// only by row 0 versus any other row.
			/// </summary>
			private static readonly string[] OTHER_ITEMS = { "附近热点", "热点搜索" };
			private MeltaToWLanMenuView _controller;

			/// <summary>
			/// Takes the owning controller in its constructor.
			/// </summary>
			public MeltaToWLanMenuViewDataSource(MeltaToWLanMenuView controller)
			{
				_controller = controller;
			}

			/// <summary>
			/// Maps a section number to that province's city list, so section must be below
			/// ProvinceCount; the lookup is repeated on every call.
			/// </summary>
			private static ANPCityList Cities(int section)
			{
				return ANPCityListOfProvince.Instance.CityListOfProvince(ANPProvinceList.Instance[section].ProvinceCode);
			}

			public override int NumberOfSections(UITableView tableView)
			{
				// There is one section per province plus a final "其他" section: 4 provinces give
				// city sections 0 to 3 and the OTHER_ITEMS section 4.
				return ANPProvinceList.Instance.ProvinceCount + 1;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				return section < ANPProvinceList.Instance.ProvinceCount ? ANPProvinceList.Instance[section].ProvinceName : "其他";
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				// The same section < ProvinceCount test is used in the header, row, cell and
				// selection methods, so they agree on which section is the last.
				return section < ANPProvinceList.Instance.ProvinceCount ? Cities(section).CityCount : OTHER_ITEMS.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				// Text and accessory are set on every call, so a reused cell keeps nothing from
				// its earlier row.
				UITableViewCell cell = tableView.DequeueReusableCell("WLanMenuCell") ?? new UITableViewCell(UITableViewCellStyle.Default, "WLanMenuCell");
				cell.TextLabel.Text = indexPath.Section < ANPProvinceList.Instance.ProvinceCount ? Cities(indexPath.Section)[indexPath.Row].CityName : OTHER_ITEMS[indexPath.Row];
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			/// <summary>
			/// UITableView calls this on a tap, with the section and row in indexPath.
			/// </summary>
			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				// Deselecting first keeps the row from staying highlighted after the pushed screen
				// is popped.
				tableView.DeselectRow(indexPath, true);
				UIViewController controller;
				if (indexPath.Section < ANPProvinceList.Instance.ProvinceCount)
				{
					// 该城市的热点
					ANPCity city = Cities(indexPath.Section)[indexPath.Row];
					// Unlike the hall menu's prefix match, a hotspot belongs to the city only when
					// its City equals the city name exactly; matches keep WLanHotList.Instance
					// order.
					WLanHotList hotList = new WLanHotList();
					for (int i = 0; i < WLanHotList.Instance.HotCount; i++)
					{
						if (WLanHotList.Instance[i].City == city.CityName)
							hotList.AddHot(WLanHotList.Instance[i]);
					}
					MeltaToWLanSearchView searchView = new MeltaToWLanSearchView();
					searchView.HotList = hotList;
					searchView.Title = city.CityName + "WLAN热点";
					controller = searchView;
				}
				else if (indexPath.Row == 0)
				{
					// This map gets no HotList, so it shows the hotspots near its centre.
					controller = new MeltaToWlanView();
					controller.Title = OTHER_ITEMS[0];
				}
				else
				{
					MeltaToWLanSearchView searchView = new MeltaToWLanSearchView();
					// The shared WLanHotList.Instance object itself is handed over, unfiltered.
					searchView.HotList = WLanHotList.Instance;
					searchView.Title = OTHER_ITEMS[1];
					controller = searchView;
				}
				// Every branch assigns controller, so this single push serves all three cases.
				_controller.NavigationController.PushViewController(controller, true);
			}
		}
		#endregion
		#region Method
		private void Initialize()
		{
			tableView = new UITableView(UIScreen.MainScreen.Bounds, UITableViewStyle.Grouped);
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			// The province and city lists are shared with the hall menu, so whichever menu opens
			// first loads them and the other skips the files.
			MeltaToHallMenuView.LoadProvinceCityList();
			// The hotspot list is loaded once; a non-zero count means it is already in memory and
			// the file is not read again.
			if (WLanHotList.Instance.HotCount == 0)
				WLanHotList.Instance.LoadFromFile(FileHelper.GetFullPath(WLAN_LIST_FILE));
			View.AddSubview(tableView);
			// The source is set only after the lists are loaded, so the first table query sees
			// them.
			tableView.Source = new MeltaToWLanMenuViewDataSource(this);
		}
		/// <summary>
		/// Runs before every appearance of the menu.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			// Reloading on every appearance shows the shared lists' current contents when the user
			// returns.
			tableView.ReloadData();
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
				// The getter casts the native field to UITableView, which throws if the field
				// holds another type.
				return ((UITableView)(this.GetNativeField("tableView")));
			}
			set {
				this.SetNativeField("tableView", value);
			}
		}
		#endregion
	}
}
