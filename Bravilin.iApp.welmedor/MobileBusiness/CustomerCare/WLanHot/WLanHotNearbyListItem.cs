/*
 * Pairs a WLAN hotspot with its distance, the value WLanHotNearbyList.SortByDistance orders by.
 */
namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot
{
    public class WLanHotNearbyListItem
    {
        double _distance;    // 距离，单位为米
        WLanHot _hot;

        public WLanHotNearbyListItem()
	    {
        }

        public double Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        public WLanHot Hot
        {
            get { return _hot; }
            set { _hot = value; }
        }
    }
}
