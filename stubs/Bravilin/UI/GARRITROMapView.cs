/*
 * Replacement for the maker's map view GARRITROMapView: the host's map view (stubs/iOS/Map.cs).
 */
using MonoTouch.MapKit;

namespace PublicAnimation
{
	public class GARRITROMapView : MKMapView
	{
	}
}
