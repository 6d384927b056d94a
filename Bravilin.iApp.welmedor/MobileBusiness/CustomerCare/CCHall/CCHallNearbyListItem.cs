/*
 * Pairs a service hall with its distance, the value CCHallNearbyList.SortByDistance orders by.
 */
namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall
{
    public class CCHallNearbyListItem
    {
        double _distance;    // 距离，单位为米
        CCHall _hall;

        public CCHallNearbyListItem()
	    {
        }

        public double Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        public CCHall Hall
        {
            get { return _hall; }
            set { _hall = value; }
        }

    }
}
