/*
 * Declares the controller registered as "MeltaToHallMenuView", with a root view and a table as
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
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.NationProv.Province;
using Bravilin.iApp.welmedor.NationProv.City;

namespace Application
{
	/// <summary>
	/// Registered under its own name for creation from the interface file.
	/// </summary>
	[Register("MeltaToHallMenuView")]
    public class MeltaToHallMenuView : UIViewController
    {
		// 随应用发布的营业厅、省份、城市列表文件
		private const string HALL_LIST_FILE = "config/customercare/hall/hall_list.xml";
		/// <summary>
		/// Both nationwide list files are read only by LoadProvinceCityList, and only while the
		/// province list is still empty.
		/// </summary>
		private const string PROVINCE_LIST_FILE = "config/nationprov/province_list.xml";
		private const string CITY_LIST_FILE = "config/nationprov/city_list.xml";

		public MeltaToHallMenuView()
		{
			Initialize();
		}

		#region Define
		/// <summary>
		/// 每个省份一组，行为该省的城市；最后一组为附近营业厅和营业厅搜索
		/// </summary>
		private class MeltaToHallMenuViewDataSource : UITableViewSource
		{
			/// <summary>
			/// These are the rows of the last section, in this order; RowSelected tells them apart
			/// only by row 0 versus any other row.
			/// </summary>
			private static readonly string[] OTHER_ITEMS = { "附近营业厅", "营业厅搜索" };
			private MeltaToHallMenuView _controller;

			/// <summary>
			/// Takes the owning controller in its constructor.
			/// </summary>
			public MeltaToHallMenuViewDataSource(MeltaToHallMenuView controller)
			{
				_controller = controller;
			}

			/// <summary>
			/// Maps a section number to that province's city list, so section must be below
			/// ProvinceCount; the list is looked up again on every call.
			/// </summary>
			private static ANPCityList Cities(int section)
			{
				return ANPCityListOfProvince.Instance.CityListOfProvince(ANPProvinceList.Instance[section].ProvinceCode);
			}

			public override int NumberOfSections(UITableView tableView)
			{
				// There is one section per province plus a final "其他" section: with 3 provinces,
				// sections 0 to 2 list cities and section 3 lists OTHER_ITEMS. With none loaded,
				// only that last section is shown.
				return ANPProvinceList.Instance.ProvinceCount + 1;
			}

			public override string TitleForHeader(UITableView tableView, int section)
			{
				return section < ANPProvinceList.Instance.ProvinceCount ? ANPProvinceList.Instance[section].ProvinceName : "其他";
			}

			public override int RowsInSection(UITableView tableView, int section)
			{
				// The same test, section < ProvinceCount, picks cities or OTHER_ITEMS in the
				// header, row count, cell and selection methods; they must stay in step.
				return section < ANPProvinceList.Instance.ProvinceCount ? Cities(section).CityCount : OTHER_ITEMS.Length;
			}

			public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
			{
				// All cells share one identifier, and the text and accessory are set on every
				// call, so a reused cell is fully overwritten.
				UITableViewCell cell = tableView.DequeueReusableCell("HallMenuCell") ?? new UITableViewCell(UITableViewCellStyle.Default, "HallMenuCell");
				cell.TextLabel.Text = indexPath.Section < ANPProvinceList.Instance.ProvinceCount ? Cities(indexPath.Section)[indexPath.Row].CityName : OTHER_ITEMS[indexPath.Row];
				cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
				return cell;
			}

			/// <summary>
			/// UITableView calls this on a tap, giving the section and row in indexPath.
			/// </summary>
			public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
			{
				// The row is deselected first, so it is not left highlighted when the user comes
				// back from the pushed screen.
				tableView.DeselectRow(indexPath, true);
				UIViewController controller;
				if (indexPath.Section < ANPProvinceList.Instance.ProvinceCount)
				{
					// 该城市的营业厅
					ANPCity city = Cities(indexPath.Section)[indexPath.Row];
					// A new list is filled in CCHallList.Instance order. A hall counts as the
					// city's when its CityArea starts with the city name, a prefix test rather
					// than equality.
					CCHallList hallList = new CCHallList();
					for (int i = 0; i < CCHallList.Instance.HallCount; i++)
					{
						if (CCHallList.Instance[i].CityArea.StartsWith(city.CityName))
							hallList.AddHall(CCHallList.Instance[i]);
					}
					MeltaToHallSearchView searchView = new MeltaToHallSearchView();
					searchView.HallList = hallList;
					searchView.Title = city.CityName + "营业厅";
					controller = searchView;
				}
				else if (indexPath.Row == 0)
				{
					// This map gets no HallList, so it shows the halls near its centre.
					controller = new ValteRenHallMapView();
					controller.Title = OTHER_ITEMS[0];
				}
				else
				{
					MeltaToHallSearchView searchView = new MeltaToHallSearchView();
					// The shared CCHallList.Instance object itself is passed, not a filtered list.
					searchView.HallList = CCHallList.Instance;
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

		/// <summary>
		/// 省份、城市列表没有装载时装载（营业厅和WLAN热点共用）
		/// </summary>
		public static void LoadProvinceCityList()
		{
			// Only the province count decides; the city list is loaded alongside it and is not
			// checked on its own.
			if (ANPProvinceList.Instance.ProvinceCount == 0)
			{
				ANPProvinceList.Instance.LoadFromFile(FileHelper.GetFullPath(PROVINCE_LIST_FILE));
				ANPCityListOfProvince.Instance.LoadFromFile(FileHelper.GetFullPath(CITY_LIST_FILE));
			}
		}
		
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			// This runs before the table source is set, so the first query for sections and rows
			// sees the loaded lists. The method is public and static so other menus can share the
			// same lists.
			LoadProvinceCityList();
			// The hall list stays loaded for the run; later loads find a non-zero count and skip
			// the file.
			if (CCHallList.Instance.HallCount == 0)
				CCHallList.Instance.LoadFromFile(FileHelper.GetFullPath(HALL_LIST_FILE));
			View.AddSubview(tableView);
			tableView.Source = new MeltaToHallMenuViewDataSource(this);
		}
		/// <summary>
		/// Runs before every appearance of the menu.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			// Reloading on each appearance makes the table reflect the shared lists again on
			// return from a pushed screen.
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
