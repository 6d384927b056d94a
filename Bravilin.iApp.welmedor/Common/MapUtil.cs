/*
 * Map helpers: RegionOf gives the map region that holds every given coordinate.
 */
using System;
using Bravilin.Net;
using MonoTouch.CoreLocation;
using MonoTouch.MapKit;

namespace Bravilin.iApp.welmedor.Common
{
    public class MapUtil
    {
        public MapUtil()
	    {
        }

        /// <summary>
        /// 包含所有坐标的区域
        /// </summary>
        public static MKCoordinateRegion RegionOf(CLLocationCoordinate2D[] points)
        {
            // Both bounds start inverted, so the first point sets all four. An empty array leaves
            // them inverted: the centre becomes (0, 0) and both negative spans are raised to 0.01.
            // A null array throws NullReferenceException in the foreach.
            double minLat = 90, maxLat = -90, minLon = 180, maxLon = -180;
            foreach (CLLocationCoordinate2D point in points)
            {
                minLat = Math.Min(minLat, point.Latitude);
                maxLat = Math.Max(maxLat, point.Latitude);
                minLon = Math.Min(minLon, point.Longitude);
                maxLon = Math.Max(maxLon, point.Longitude);
            }
            CLLocationCoordinate2D center = new CLLocationCoordinate2D((minLat + maxLat) / 2, (minLon + maxLon) / 2);
            // Each span is 1.2 times the extent, with a 0.01-degree floor so a single point still
            // gets a region. Example: latitudes 30 and 31 give centre 30.5 and span 1.2.
            return new MKCoordinateRegion(center, new MKCoordinateSpan(Math.Max(0.01, (maxLat - minLat) * 1.2), Math.Max(0.01, (maxLon - minLon) * 1.2)));
        }
    }
}
