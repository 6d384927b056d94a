/*
 * Stand-in for the iOS host: MonoTouch.CoreLocation and MonoTouch.MapKit.
 * The location manager reports a fixed stand-in position from the HTCC_LOCATION setting
 * ("lat,lon"); map views keep their annotations and region.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace MonoTouch.CoreLocation
{
	public struct CLLocationCoordinate2D
	{
		public double Latitude;
		public double Longitude;
		public CLLocationCoordinate2D(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}
		public bool IsValid()
		{
			return Latitude >= -90 && Latitude <= 90 && Longitude >= -180 && Longitude <= 180;
		}
		public override string ToString()
		{
			return Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture);
		}
	}

	public class CLLocation : NSObject
	{
		public CLLocation(double latitude, double longitude)
		{
			Coordinate = new CLLocationCoordinate2D(latitude, longitude);
		}
		public CLLocationCoordinate2D Coordinate { get; private set; }
		/// <summary>
		/// Accuracy is fixed at 10 metres in this stub, unlike CoreLocation, which reports the
		/// accuracy of each fix.
		/// </summary>
		public double HorizontalAccuracy { get { return 10; } }
		/// <summary>
		/// Each read gives the current time here, whereas a real CoreLocation location keeps the
		/// time of its fix.
		/// </summary>
		public DateTime Timestamp { get { return DateTime.Now; } }

		/// <summary>Great-circle distance in metres.</summary>
		public double Distancefrom(CLLocation other)
		{
			double r = Math.PI / 180, a1 = Coordinate.Latitude * r, a2 = other.Coordinate.Latitude * r;
			double d = Math.Sin(a1) * Math.Sin(a2) + Math.Cos(a1) * Math.Cos(a2) * Math.Cos((Coordinate.Longitude - other.Coordinate.Longitude) * r);
			return 6371000 * Math.Acos(Math.Max(-1, Math.Min(1, d)));
		}
	}

	public class CLLocationUpdatedEventArgs : EventArgs
	{
		public CLLocationUpdatedEventArgs(CLLocation newLocation, CLLocation oldLocation)
		{
			NewLocation = newLocation;
			OldLocation = oldLocation;
		}
		public CLLocation NewLocation { get; private set; }
		public CLLocation OldLocation { get; private set; }
	}

	public class CLLocationManager : NSObject
	{
		/// <summary>The stand-in position: HTCC_LOCATION="lat,lon", default a city centre.</summary>
		public static CLLocationCoordinate2D StandInPosition
		{
			get
			{
				string s = Environment.GetEnvironmentVariable("HTCC_LOCATION");
				if (!string.IsNullOrEmpty(s) && s.Contains(","))
				{
					string[] p = s.Split(',');
					return new CLLocationCoordinate2D(double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[1], CultureInfo.InvariantCulture));
				}
				return new CLLocationCoordinate2D(30.2741, 120.1551);
			}
		}

		/// <summary>
		/// Always true in this stub, while on the device it follows the user's location settings.
		/// </summary>
		public static bool LocationServicesEnabled { get { return true; } }
		public double DesiredAccuracy { get; set; }
		public double DistanceFilter { get; set; }
		public CLLocation Location { get; private set; }
		public event EventHandler<CLLocationUpdatedEventArgs> UpdatedLocation;

		/// <summary>
		/// Raises UpdatedLocation once, at once, with the fixed position and ignores
		/// DesiredAccuracy and DistanceFilter; CoreLocation delivers updates later and repeatedly.
		/// </summary>
		public void StartUpdatingLocation()
		{
			CLLocation old = Location;
			CLLocationCoordinate2D c = StandInPosition;
			Location = new CLLocation(c.Latitude, c.Longitude);
			if (UpdatedLocation != null)
				UpdatedLocation(this, new CLLocationUpdatedEventArgs(Location, old));
		}
		public void StopUpdatingLocation() { }
	}
}

namespace MonoTouch.MapKit
{
	using MonoTouch.CoreLocation;

	public enum MKMapType { Standard, Satellite, Hybrid }

	public struct MKCoordinateSpan
	{
		public double LatitudeDelta;
		public double LongitudeDelta;
		public MKCoordinateSpan(double latitudeDelta, double longitudeDelta)
		{
			LatitudeDelta = latitudeDelta;
			LongitudeDelta = longitudeDelta;
		}
	}

	public struct MKCoordinateRegion
	{
		public CLLocationCoordinate2D Center;
		public MKCoordinateSpan Span;
		public MKCoordinateRegion(CLLocationCoordinate2D center, MKCoordinateSpan span)
		{
			Center = center;
			Span = span;
		}
		public static MKCoordinateRegion FromDistance(CLLocationCoordinate2D center, double latitudinalMeters, double longitudinalMeters)
		{
			return new MKCoordinateRegion(center, new MKCoordinateSpan(latitudinalMeters / 111000.0,
				longitudinalMeters / (111000.0 * Math.Max(0.01, Math.Cos(center.Latitude * Math.PI / 180)))));
		}
	}

	/// <summary>As in MapKit: the coordinate, title and subtitle are read-only; a subclass overrides them.</summary>
	public abstract class MKAnnotation : NSObject
	{
		public abstract CLLocationCoordinate2D Coordinate { get; }
		public virtual string Title { get { return null; } }
		public virtual string Subtitle { get { return null; } }
	}

	public class MKAnnotationView : UIView
	{
		public MKAnnotationView(NSObject annotation, string reuseIdentifier)
		{
			Annotation = annotation;
			ReuseIdentifier = reuseIdentifier;
		}
		public NSObject Annotation { get; set; }
		public string ReuseIdentifier { get; private set; }
		public bool CanShowCallout { get; set; }
		public UIImage Image { get; set; }
		public UIView RightCalloutAccessoryView { get; set; }
		public UIView LeftCalloutAccessoryView { get; set; }
	}

	public class MKPinAnnotationView : MKAnnotationView
	{
		public MKPinAnnotationView(NSObject annotation, string reuseIdentifier) : base(annotation, reuseIdentifier) { }
		public bool AnimatesDrop { get; set; }
	}

	public class MKUserLocation : MKAnnotation
	{
		public override CLLocationCoordinate2D Coordinate { get { return CLLocationManager.StandInPosition; } }
	}

	public class MKMapViewChangeEventArgs : EventArgs
	{
		public MKMapViewChangeEventArgs(bool animated) { Animated = animated; }
		public bool Animated { get; private set; }
	}

	public class MKMapViewAnnotationEventArgs : EventArgs
	{
		public MKMapViewAnnotationEventArgs(MKAnnotationView[] views) { Views = views; }
		public MKAnnotationView[] Views { get; private set; }
	}

	public class MKMapViewAccessoryTappedEventArgs : EventArgs
	{
		public MKMapViewAccessoryTappedEventArgs(MKAnnotationView view, UIControl control) { View = view; Control = control; }
		public MKAnnotationView View { get; private set; }
		public UIControl Control { get; private set; }
	}

	public delegate MKAnnotationView MKMapViewAnnotation(MKMapView mapView, NSObject annotation);

	/// <summary>A map that keeps its annotations and region; the console lists the annotations.</summary>
	public class MKMapView : UIView
	{
		private List<NSObject> _annotations = new List<NSObject>();
		private MKCoordinateRegion _region;

		public MKMapView() { }
		public MKMapView(System.Drawing.RectangleF frame) : base(frame) { }

		public MKMapType MapType { get; set; }
		public bool ShowsUserLocation { get; set; }
		public bool ZoomEnabled { get; set; }
		public bool ScrollEnabled { get; set; }
		public MKMapViewAnnotation GetViewForAnnotation { get; set; }

		public event EventHandler<MKMapViewChangeEventArgs> RegionWillChange;
		public event EventHandler<MKMapViewChangeEventArgs> RegionChanged;
		public event EventHandler<MKMapViewAnnotationEventArgs> DidAddAnnotationViews;
		public event EventHandler<MKMapViewAccessoryTappedEventArgs> CalloutAccessoryControlTapped;

		public MKUserLocation UserLocation
		{
			// A new object on each read, and ShowsUserLocation never puts it into Annotations,
			// unlike MapKit, where the shown user location is one of the annotations.
			get { return new MKUserLocation(); }
		}

		public MKCoordinateRegion Region
		{
			get { return _region; }
			set { SetRegion(value, false); }
		}

		public CLLocationCoordinate2D CenterCoordinate
		{
			get { return _region.Center; }
			set { SetCenterCoordinate(value, false); }
		}

		/// <summary>
		/// The region is stored as given, whereas MapKit adjusts it to fit the view's aspect ratio.
		/// </summary>
		public void SetRegion(MKCoordinateRegion region, bool animated)
		{
			if (RegionWillChange != null) RegionWillChange(this, new MKMapViewChangeEventArgs(animated));
			_region = region;
			if (RegionChanged != null) RegionChanged(this, new MKMapViewChangeEventArgs(animated));
		}

		public void SetCenterCoordinate(CLLocationCoordinate2D center, bool animated)
		{
			SetRegion(new MKCoordinateRegion(center, _region.Span), animated);
		}

		public NSObject[] Annotations { get { return _annotations.ToArray(); } }

		public void AddAnnotation(NSObject annotation) { AddAnnotations(new NSObject[] { annotation }); }

		public void AddAnnotations(params NSObject[] annotations)
		{
			List<MKAnnotationView> views = new List<MKAnnotationView>();
			foreach (NSObject a in annotations)
			{
				_annotations.Add(a);
				// Views are asked for at once for every added annotation, not lazily as MapKit
				// does when they come into sight.
				MKAnnotationView v = GetViewForAnnotation != null ? GetViewForAnnotation(this, a) : null;
				if (v != null) views.Add(v);
			}
			if (DidAddAnnotationViews != null) DidAddAnnotationViews(this, new MKMapViewAnnotationEventArgs(views.ToArray()));
		}

		public void RemoveAnnotation(NSObject annotation) { _annotations.Remove(annotation); }

		public void RemoveAnnotations(params NSObject[] annotations)
		{
			foreach (NSObject a in annotations) _annotations.Remove(a);
		}

		/// <summary>
		/// Always null in this stub, so no annotation view is ever reused as it can be in MapKit.
		/// </summary>
		public MKAnnotationView DequeueReusableAnnotation(string identifier) { return null; }

		public void SelectAnnotation(NSObject annotation, bool animated) { SelectedAnnotation = annotation; }
		public NSObject SelectedAnnotation { get; private set; }

		/// <summary>Fires the callout accessory tap for an annotation (console "tap" on a map row).</summary>
		public void TapAnnotation(int index)
		{
			NSObject a = _annotations[index];
			SelectAnnotation(a, false);
			MKAnnotationView v = GetViewForAnnotation != null ? GetViewForAnnotation(this, a) : new MKAnnotationView(a, null);
			if (CalloutAccessoryControlTapped != null)
				CalloutAccessoryControlTapped(this, new MKMapViewAccessoryTappedEventArgs(v, v == null ? null : v.RightCalloutAccessoryView as UIControl));
		}
	}
}
