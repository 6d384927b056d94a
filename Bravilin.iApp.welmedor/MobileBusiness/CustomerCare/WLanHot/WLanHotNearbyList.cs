/*
 * An ArrayList of WLanHotNearbyListItem entries that can be sorted nearest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot
{
    public class WLanHotNearbyList : ArrayList
    {
        public WLanHotNearbyList()
	    {
        }

        public void AddItem(WLanHotNearbyListItem item)
        {
            this.Add(item);
        }

        public void SortByDistance()
        {
            // ArrayList.Sort is not stable, so hotspots at equal distance may change places.
            this.Sort(new CompareDistanceClass());
        }

        private class CompareDistanceClass : IComparer
        {
            public CompareDistanceClass()
            {
            }

            #region IComparer Members

            /// <summary>
            /// Orders by Distance ascending; an element that is not a WLanHotNearbyListItem throws
            /// InvalidCastException.
            /// </summary>
            public int Compare(object x, object y)
            {
                WLanHotNearbyListItem hotX = (WLanHotNearbyListItem)x;
                WLanHotNearbyListItem hotY = (WLanHotNearbyListItem)y;
                if (hotX.Distance > hotY.Distance)
                    return 1;
                else if (hotX.Distance == hotY.Distance)
                    return 0;
                else
                    return -1;
            }

            #endregion
        }
    }
}
