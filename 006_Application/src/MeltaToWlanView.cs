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
		#endregion
		#region Method
		private void Initialize()
		{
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
			}
		}

		/// <summary>
		/// Runs after the view has left the screen, each time it does.
		/// </summary>
		public override void ViewDidDisappear (bool animated)
		{
		}
		
		/// <summary>
		/// Write-only bool; this property has no getter.
		/// </summary>
		public bool DetailMode
		{
			set
			{
			}
		}
		
		/// <summary>
		/// Runs once for each load of the view from the interface file.
		/// </summary>
		public override void ViewDidLoad()
		{
		}
		#endregion
		#region Event Handler
		/// <summary>
		/// MKMapViewChangeEventArgs carries an Animated flag for the region change.
		/// </summary>
		private void HandleMapViewRegionChanged(object sender, MKMapViewChangeEventArgs e)
		{
		}
		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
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
		}
		#endregion

		/// <summary>
		/// Updates the hot info.
		/// </summary>
		private void UpdateHotInfo()
		{
		}
		/// <summary>
		/// Updates the hot info.
		/// </summary>
		/// <param name='Coordinate'>
		/// Coordinate.
		/// </param>
		private void UpdateHotInfo(CLLocationCoordinate2D Coordinate)
		{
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
