/*
 * Declares the map controller registered as "ValteRenHallMapView". Its map outlet is cast to
 * GARRITROMapView, and callers can assign a CCHall through SelectHall and a DetailMode flag, both
 * write-only. Its handlers have the shapes of map region changes, added annotation views, a swipe
 * gesture and plain events. UpdateHallInfo has two overloads, one taking a CLLocationCoordinate2D
 * and one without parameters.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using SeltaRio;
using Bravilin.iApp.welmedor.ViewDefine;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.MobileBusiness;
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using MonoTouch.MapKit;
using Bravilin.iApp.welmedor.Common;
using MonoTouch.CoreLocation;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using PublicAnimation;
using MonoTouch.CoreGraphics;


namespace Application
{
	/// <summary>
	/// Registered as "ValteRenHallMapView" for creation from the interface file.
	/// </summary>
	[Register("ValteRenHallMapView")]
    public class ValteRenHallMapView : UIViewController
    {
		#region Define
		// 附近营业厅的范围（米）
		private const double NEARBY_DISTANCE = 5000;

		/// <summary>
		/// 地图上的一个营业厅
		/// </summary>
		private class HallAnnotation : MKAnnotation
		{
			public CCHall Hall;

			public HallAnnotation(CCHall hall)
			{
				Hall = hall;
			}

			public override CLLocationCoordinate2D Coordinate
			{
				get { return new CLLocationCoordinate2D(Hall.Latitude, Hall.Longitude); }
			}

			public override string Title
			{
				get { return Hall.HallName; }
			}

			public override string Subtitle
			{
				get { return Hall.HallAddress; }
			}
		}

		private CCHall _selectHall;
		private bool _detailMode;
		// 要显示的营业厅（搜索结果）；没有时显示地图中心附近的营业厅
		private CCHallList _hallList;
        #endregion

		#region Method
		public ValteRenHallMapView()
		{
			Initialize();
		}

		private void Initialize()
		{
			mapView = new GARRITROMapView();
			mapView.Frame = UIScreen.MainScreen.Bounds;
		}
		/// <summary>
		/// A static constructor runs once per application run, before the first instance is created
		/// or any static member is used.
		/// </summary>
		static ValteRenHallMapView()
		{
		}
		/// <summary>
		/// Sets the select hall.
		/// </summary>
		/// <value>
		/// The select hall.
		/// </value>
		public CCHall SelectHall
		{
			// Write-only: takes a CCHall, but this property has no getter.
			set
			{
				_selectHall = value;
			}
		}
		/// <summary>
		/// 要在地图上显示的营业厅
		/// </summary>
		public CCHallList HallList
		{
			set
			{
				_hallList = value;
			}
		}
		/// <summary>
		/// Write-only bool; this property has no getter.
		/// </summary>
		public bool DetailMode
		{
			set
			{
				_detailMode = value;
			}
		}
		/// <summary>
		/// Runs after the view has left the screen, each time it does.
		/// </summary>
		public override void ViewDidDisappear(bool animated)
		{
			base.ViewDidDisappear(animated);
			mapView.ShowsUserLocation = false;
		}
		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);
			mapView.ShowsUserLocation = true;
			if (_detailMode && _selectHall != null)
			{
				// 只显示选中的营业厅
				_hallList = new CCHallList();
				_hallList.AddHall(_selectHall);
			}
			if (_hallList == null)
			{
				mapView.SetRegion(MKCoordinateRegion.FromDistance(mapView.UserLocation.Coordinate, NEARBY_DISTANCE * 2, NEARBY_DISTANCE * 2), true);
			}
			else if (_hallList.HallCount > 0)
			{
				// 包含所有营业厅的区域
				CLLocationCoordinate2D[] points = new CLLocationCoordinate2D[_hallList.HallCount];
				for (int i = 0; i < points.Length; i++)
					points[i] = new CLLocationCoordinate2D(_hallList[i].Latitude, _hallList[i].Longitude);
				mapView.SetRegion(MapUtil.RegionOf(points), true);
			}
			UpdateHallInfo();
		}
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(mapView);
			mapView.GetViewForAnnotation = delegate(MKMapView map, NSObject annotation) {
				if (!(annotation is HallAnnotation))
					return null;
				MKPinAnnotationView pinView = new MKPinAnnotationView(annotation, "HallPin");
				pinView.CanShowCallout = true;
				if (!_detailMode)
					pinView.RightCalloutAccessoryView = UIButton.FromType(UIButtonType.DetailDisclosure);
				return pinView;
			};
			mapView.RegionChanged += HandleMapViewRegionChanged;
			mapView.DidAddAnnotationViews += HandleMapViewDidAddAnnotationViews;
			// 点击营业厅的详情按钮打开营业厅
			mapView.CalloutAccessoryControlTapped += delegate(object sender, MKMapViewAccessoryTappedEventArgs e) {
				HallAnnotation annotation = e.View.Annotation as HallAnnotation;
				if (_detailMode || annotation == null)
					return;
				MeltaToHallQueueView queueView = new MeltaToHallQueueView();
				queueView.HallInfo = annotation.Hall;
				queueView.Title = annotation.Hall.HallName;
				NavigationController.PushViewController(queueView, true);
			};
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("我的位置", UIBarButtonItemStyle.Bordered, GotoMyLocationClick);
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// MKMapViewChangeEventArgs carries an Animated flag telling whether the region change was
		/// animated.
		/// </summary>
		private void HandleMapViewRegionChanged(object sender, MKMapViewChangeEventArgs e)
		{
			// 显示附近营业厅时随地图中心更新
			if (_hallList == null)
				UpdateHallInfo(mapView.CenterCoordinate);
		}
		/// <summary>
		/// The signature fits EventHandler, so it can be attached to a control's event.
		/// </summary>
		private void GotoMyLocationClick(object sender, EventArgs e)
		{
			mapView.SetCenterCoordinate(mapView.UserLocation.Coordinate, true);
		}
		/// <summary>
		/// MKMapViewAnnotationEventArgs carries the annotation views the map has just added.
		/// </summary>
		private void HandleMapViewDidAddAnnotationViews(object sender, MKMapViewAnnotationEventArgs e)
		{
			// 详情模式下直接显示营业厅的名称和地址
			if (_detailMode && e.Views.Length > 0)
				mapView.SelectAnnotation(e.Views[0].Annotation, true);
		}
		/// <summary>
		/// Handles the swipe.
		/// </summary>
		/// <param name='recognizer'>
		/// Recognizer.
		/// </param>
		[Export("HandleSwipe")]
		public void HandleSwipe(UISwipeGestureRecognizer recognizer)
		{
		}
		/// <summary>
		/// Updates the hall I.
		/// </summary>
		/// <param name='Coordinate'>
		/// Coordinate.
		/// </param>
		private void UpdateHallInfo(CLLocationCoordinate2D Coordinate)
		{
			// Coordinate附近的营业厅，由近及远
			CLLocation center = new CLLocation(Coordinate.Latitude, Coordinate.Longitude);
			CCHallNearbyList nearbyList = new CCHallNearbyList();
			for (int i = 0; i < CCHallList.Instance.HallCount; i++)
			{
				CCHallNearbyListItem item = new CCHallNearbyListItem();
				item.Hall = CCHallList.Instance[i];
				item.Distance = center.Distancefrom(new CLLocation(item.Hall.Latitude, item.Hall.Longitude));
				if (item.Distance <= NEARBY_DISTANCE)
					nearbyList.AddItem(item);
			}
			nearbyList.SortByDistance();

			mapView.RemoveAnnotations(mapView.Annotations);
			foreach (CCHallNearbyListItem item in nearbyList)
				mapView.AddAnnotation(new HallAnnotation(item.Hall));
		}
		/// <summary>
		/// The overload without parameters; the other overload takes a CLLocationCoordinate2D.
		/// </summary>
		private void UpdateHallInfo()
		{
			if (_hallList == null)
			{
				UpdateHallInfo(mapView.CenterCoordinate);
				return;
			}
			mapView.RemoveAnnotations(mapView.Annotations);
			for (int i = 0; i < _hallList.HallCount; i++)
				mapView.AddAnnotation(new HallAnnotation(_hallList[i]));
		}
		
		/// <summary>
		/// The signature fits EventHandler, so it can be attached to a control event.
		/// </summary>
		private void LongTouchSearchNearbyHall(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The signature fits EventHandler, matching UIControl's TouchDragInside event.
		/// </summary>
		private void HandleRigntButtonTouchDragInside(object sender, EventArgs e)
		{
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
		/// The native field is cast to GARRITROMapView.
		/// </summary>
		[Connect("mapView")]
		private GARRITROMapView mapView {
			get {
				return ((GARRITROMapView)(this.GetNativeField("mapView")));
			}
			set {
				this.SetNativeField("mapView", value);
			}
		}
		#endregion

	}
}
