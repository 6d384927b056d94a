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

        #endregion

		#region Method
		private void Initialize()
		{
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
			}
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
		/// Runs after the view has left the screen, each time it does.
		/// </summary>
		public override void ViewDidDisappear(bool animated)
		{
		}
		/// <summary>
		/// Runs after each appearance, later than ViewDidLoad.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
		}
		public override void ViewDidLoad()
		{
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// MKMapViewChangeEventArgs carries an Animated flag telling whether the region change was
		/// animated.
		/// </summary>
		private void HandleMapViewRegionChanged(object sender, MKMapViewChangeEventArgs e)
		{
		}
		/// <summary>
		/// The signature fits EventHandler, so it can be attached to a control's event.
		/// </summary>
		private void GotoMyLocationClick(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// MKMapViewAnnotationEventArgs carries the annotation views the map has just added.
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
		/// Updates the hall I.
		/// </summary>
		/// <param name='Coordinate'>
		/// Coordinate.
		/// </param>
		private void UpdateHallInfo(CLLocationCoordinate2D Coordinate)
		{
		}
		/// <summary>
		/// The overload without parameters; the other overload takes a CLLocationCoordinate2D.
		/// </summary>
		private void UpdateHallInfo()
		{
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
		/// The native field is cast to GARRITROMapView, so the interface file must put that class
		/// here or the cast throws.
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
