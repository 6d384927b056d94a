/*
 * Declares the map controller registered as "MeltaToWlanView". Its map outlet is cast to
 * GARRITROMapView, and callers can assign a WLanHot through SelectHot and a DetailMode flag, both
 * write-only. Its handlers have the shapes of map region changes, added annotation views, a swipe
 * gesture exported to Objective-C, and plain EventHandler events. UpdateHotInfo has two overloads,
 * one taking a CLLocationCoordinate2D and one without parameters.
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
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using MonoTouch.MapKit;
using Bravilin.iApp.welmedor.Common;
using MonoTouch.CoreLocation;
using PublicAnimation;
using MonoTouch.CoreGraphics;

namespace Application
{
	/// <summary>
	/// Registered as "MeltaToWlanView" for creation from the interface file.
	/// </summary>
	[Register("MeltaToWlanView")]
	public class MeltaToWlanView : UIViewController
	{
		#region Define
		// 附近热点的范围（米）
		private const double NEARBY_DISTANCE = 5000;

		/// <summary>
		/// 地图上的一个热点
		/// </summary>
		private class HotAnnotation : MKAnnotation
		{
			public WLanHot Hot;

			public HotAnnotation(WLanHot hot)
			{
				Hot = hot;
			}

			public override CLLocationCoordinate2D Coordinate
			{
				get { return new CLLocationCoordinate2D(Hot.Latitude, Hot.Longitude); }
			}

			public override string Title
			{
				get { return Hot.HotName; }
			}

			public override string Subtitle
			{
				get { return Hot.HotAddress; }
			}
		}

		private WLanHot _selectHot;
		private bool _detailMode;
		// 要显示的热点（搜索结果）；没有时显示地图中心附近的热点
		private WLanHotList _hotList;
		#endregion
		#region Method
		public MeltaToWlanView()
		{
			Initialize();
		}

		private void Initialize()
		{
			mapView = new GARRITROMapView();
			mapView.Frame = UIScreen.MainScreen.Bounds;
		}
		
		/// <summary>
		/// A static constructor runs once, before the first instance is created or any static
		/// member is used.
		/// </summary>
		static MeltaToWlanView()
		{
		}
		/// <summary>
		/// Sets the select hot.
		/// </summary>
		/// <value>
		/// The select hot.
		/// </value>
		public WLanHot SelectHot
		{
			// Write-only: takes a WLanHot, but this property has no getter.
			set
			{
				_selectHot = value;
			}
		}

		/// <summary>
		/// 要在地图上显示的热点
		/// </summary>
		public WLanHotList HotList
		{
			set
			{
				_hotList = value;
			}
		}

		/// <summary>
		/// Runs after the view has left the screen, each time it does.
		/// </summary>
		public override void ViewDidDisappear (bool animated)
		{
			base.ViewDidDisappear(animated);
			mapView.ShowsUserLocation = false;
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
		/// Runs once for each load of the view from the interface file.
		/// </summary>
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.AddSubview(mapView);
			mapView.GetViewForAnnotation = delegate(MKMapView map, NSObject annotation) {
				if (!(annotation is HotAnnotation))
					return null;
				MKPinAnnotationView pinView = new MKPinAnnotationView(annotation, "HotPin");
				pinView.CanShowCallout = true;
				if (!_detailMode)
					pinView.RightCalloutAccessoryView = UIButton.FromType(UIButtonType.DetailDisclosure);
				return pinView;
			};
			mapView.RegionChanged += HandleMapViewRegionChanged;
			mapView.DidAddAnnotationViews += HandleMapViewDidAddAnnotationViews;
			// 点击热点的详情按钮打开热点详情
			mapView.CalloutAccessoryControlTapped += delegate(object sender, MKMapViewAccessoryTappedEventArgs e) {
				HotAnnotation annotation = e.View.Annotation as HotAnnotation;
				if (_detailMode || annotation == null)
					return;
				MeltaToWLanDetailView detailView = new MeltaToWLanDetailView();
				detailView.HotInfo = annotation.Hot;
				detailView.Title = annotation.Hot.HotName;
				NavigationController.PushViewController(detailView, true);
			};
			NavigationItem.RightBarButtonItem = new UIBarButtonItem("我的位置", UIBarButtonItemStyle.Bordered, GotoMyLocationClick);
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// MKMapViewChangeEventArgs carries an Animated flag for the region change.
		/// </summary>
		private void HandleMapViewRegionChanged(object sender, MKMapViewChangeEventArgs e)
		{
			// 显示附近热点时随地图中心更新
			if (_hotList == null)
				UpdateHotInfo(mapView.CenterCoordinate);
		}
		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);
			mapView.ShowsUserLocation = true;
			if (_detailMode && _selectHot != null)
			{
				// 只显示选中的热点
				_hotList = new WLanHotList();
				_hotList.AddHot(_selectHot);
			}
			if (_hotList == null)
			{
				mapView.SetRegion(MKCoordinateRegion.FromDistance(mapView.UserLocation.Coordinate, NEARBY_DISTANCE * 2, NEARBY_DISTANCE * 2), true);
			}
			else if (_hotList.HotCount > 0)
			{
				// 包含所有热点的区域
				CLLocationCoordinate2D[] points = new CLLocationCoordinate2D[_hotList.HotCount];
				for (int i = 0; i < points.Length; i++)
					points[i] = new CLLocationCoordinate2D(_hotList[i].Latitude, _hotList[i].Longitude);
				mapView.SetRegion(MapUtil.RegionOf(points), true);
			}
			UpdateHotInfo();
		}
		/// <summary>
		/// Gotoes my location click.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void GotoMyLocationClick(object sender, EventArgs e)
		{
			mapView.SetCenterCoordinate(mapView.UserLocation.Coordinate, true);
		}
		#endregion

		/// <summary>
		/// Updates the hot info.
		/// </summary>
		private void UpdateHotInfo()
		{
			if (_hotList == null)
			{
				UpdateHotInfo(mapView.CenterCoordinate);
				return;
			}
			mapView.RemoveAnnotations(mapView.Annotations);
			for (int i = 0; i < _hotList.HotCount; i++)
				mapView.AddAnnotation(new HotAnnotation(_hotList[i]));
		}
		/// <summary>
		/// Updates the hot info.
		/// </summary>
		/// <param name='Coordinate'>
		/// Coordinate.
		/// </param>
		private void UpdateHotInfo(CLLocationCoordinate2D Coordinate)
		{
			// Coordinate附近的热点，由近及远
			CLLocation center = new CLLocation(Coordinate.Latitude, Coordinate.Longitude);
			WLanHotNearbyList nearbyList = new WLanHotNearbyList();
			for (int i = 0; i < WLanHotList.Instance.HotCount; i++)
			{
				WLanHotNearbyListItem item = new WLanHotNearbyListItem();
				item.Hot = WLanHotList.Instance[i];
				item.Distance = center.Distancefrom(new CLLocation(item.Hot.Latitude, item.Hot.Longitude));
				if (item.Distance <= NEARBY_DISTANCE)
					nearbyList.AddItem(item);
			}
			nearbyList.SortByDistance();

			mapView.RemoveAnnotations(mapView.Annotations);
			foreach (WLanHotNearbyListItem item in nearbyList)
				mapView.AddAnnotation(new HotAnnotation(item.Hot));
		}
		/// <summary>
		/// The signature fits EventHandler, so it can be attached to a control event.
		/// </summary>
		private void LongTouchSearchNearbyHall(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// MKMapViewAnnotationEventArgs carries the annotation views just added to the map.
		/// </summary>
		private void HandleMapViewDidAddAnnotationViews(object sender, MKMapViewAnnotationEventArgs e)
		{
			// 详情模式下直接显示热点的名称和地址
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
		/// The signature fits EventHandler, matching UIControl's TouchDragInside event.
		/// </summary>
		private void HandleRigntButtonTouchDragInside(object sender, EventArgs e)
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
		/// The native field is cast to GARRITROMapView; any other object stored there makes the
		/// getter throw.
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
