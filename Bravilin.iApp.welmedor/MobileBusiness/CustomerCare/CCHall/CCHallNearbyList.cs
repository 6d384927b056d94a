/*
 * An ArrayList of CCHallNearbyListItem entries that can be sorted nearest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall
{
    public class CCHallNearbyList : ArrayList
    {
        public CCHallNearbyList()
	    {
        }

        public void AddItem(CCHallNearbyListItem item)
        {
            this.Add(item);
        }

        public void SortByDistance()
        {
            // ArrayList.Sort is not stable, so halls at equal distance may change places.
            this.Sort(new CompareDistanceClass());
        }

        private class CompareDistanceClass : IComparer
        {
            public CompareDistanceClass()
            {
            }

            #region IComparer Members

            /// <summary>
            /// Orders by Distance ascending; an element that is not a CCHallNearbyListItem throws
            /// InvalidCastException.
            /// </summary>
            public int Compare(object x, object y)
            {
                CCHallNearbyListItem hallX = (CCHallNearbyListItem)x;
                CCHallNearbyListItem hallY = (CCHallNearbyListItem)y;
                if (hallX.Distance > hallY.Distance)
                    return 1;
                else if (hallX.Distance == hallY.Distance)
                    return 0;
                else
                    return -1;
            }

            #endregion
        }
    }
}
